// Stand-in for TSWizards (not served): one page of a BaseWizard. The base OnNext/OnBack move the
// wizard to the NextStep/PreviousStep names; a step overrides them and calls base only when it may
// move on. The base OnFinish closes the wizard with DialogResult.OK.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TSWizards
{
    public class BaseStep : UserControl
    {
        /// <summary>The heading label at the top of the page.</summary>
        protected Label Description;

        public BaseStep()
        {
            Description = new Label { Name = "Description", Dock = DockStyle.Top, Height = 33, Font = new Font(Font, FontStyle.Bold), TextAlign = ContentAlignment.MiddleLeft };
            Controls.Add(Description);
        }

        /// <summary>Raised when the wizard shows this step.</summary>
        public event EventHandler<ShowStepEventArgs> ShowStep;

        /// <summary>The wizard the step was added to.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BaseWizard Wizard { get; internal set; }

        /// <summary>Name of the step Next goes to.</summary>
        [DefaultValue(null)]
        public string NextStep { get; set; }

        /// <summary>Name of the step Back goes to.</summary>
        [DefaultValue(null)]
        public string PreviousStep { get; set; }

        public string StepTitle { get; set; }

        public string StepDescription { get; set; }

        /// <summary>True on the last step: Next becomes Finish.</summary>
        [DefaultValue(false)]
        public bool IsFinished { get; set; }

        protected virtual void OnShowStep(ShowStepEventArgs e)
        {
            if (ShowStep != null)
                ShowStep(this, e);
        }

        protected virtual void OnNext()
        {
            if (Wizard != null)
                Wizard.MoveTo(NextStep, BaseWizard.StepDirection.Forward);
        }

        protected virtual void OnBack()
        {
            if (Wizard != null)
                Wizard.MoveTo(PreviousStep, BaseWizard.StepDirection.Returning);
        }

        protected virtual void OnFinish()
        {
            if (Wizard != null)
                Wizard.Finish();
        }

        internal void InvokeShowStep(ShowStepEventArgs e) { OnShowStep(e); }
        internal void InvokeNext() { OnNext(); }
        internal void InvokeBack() { OnBack(); }
        internal void InvokeFinish() { OnFinish(); }
    }
}
