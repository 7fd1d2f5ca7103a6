using System;
using System.Drawing;
using System.Windows.Forms;
using CalviNor.LicenseManager.Forms;
using CalviNor.Utils;

namespace CalviNor.LicenseManager.UI.Forms.Wizzard
{
    /// <summary>
    /// The licence request wizard: contact details and licence type (LicenseRequestStep1), the request text
    /// (Step2), how to send it (Step3), and a last page that closes the wizard. The request code of this
    /// machine is attached when the first step is left.
    /// </summary>
    public class DlgGenerateLicenseRequestWizzard : TSWizards.BaseWizard
    {
        private readonly LicenseRequestStep1 step1;
        private readonly TSWizards.BaseStep[] steps;

        public DlgGenerateLicenseRequestWizzard()
        {
            Text = ApplicationDetails.ProductTitle + " License Request";
            ClientSize = new Size(540, 600);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;

            step1 = new LicenseRequestStep1 { NextStep = "Step2" };
            var step4 = new TSWizards.BaseStep
            {
                Name = "Step4",
                PreviousStep = "Step3",
                IsFinished = true,
                StepTitle = "License request",
                StepDescription = "Your license request is ready. Press Finish to close this wizard."
            };
            steps = new TSWizards.BaseStep[] { step1, new Step2(), new Step3(), step4 };
            AddStep("Step1", steps[0]);
            AddStep("Step2", steps[1]);
            AddStep("Step3", steps[2]);
            AddStep("Step4", steps[3]);
            FirstStepName = "Step1";
        }

        protected override void OnNextClicked(EventArgs e)
        {
            if (GetCurrentStep == step1)
                step1.LicenseRequestCode = LicenseHelper.GetLicenseRequestKey(LicenseHelper.CurrentProduct, step1.LicenseType, ApplicationDetails.ProductVersionAux);
            base.OnNextClicked(e);
        }

        protected override void Dispose(bool disposing)
        {
            // Steps never shown are not among the wizard's controls.
            if (disposing)
                foreach (var step in steps)
                    if (step.Parent == null)
                        step.Dispose();
            base.Dispose(disposing);
        }
    }
}
