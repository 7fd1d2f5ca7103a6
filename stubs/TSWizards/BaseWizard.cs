// Stand-in for TSWizards (not served): the wizard form the licence request (010/011) and the
// Lagrangian simulation wizard (026) derive from. Steps are registered by name; Next/Back move by the
// step's NextStep/PreviousStep names, the last step (IsFinished) turns Next into Finish, and Cancel
// closes the wizard.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TSWizards
{
    public class BaseWizard : Form
    {
        /// <summary>
        /// The direction a step is entered in, as the steps read it. Every spelling they use (Forward,
        /// Forwards, Next, Previous, Backward, Backwards, Back) is the one value given when a step is
        /// entered on the way forward (Next pressed, or the first step shown): the steps fill their fields
        /// from the wizard's settings then. A step entered again from a later one (Back pressed) gets
        /// Returning and keeps its fields as they were left.
        /// </summary>
        public enum StepDirection
        {
            Forward = 0,
            Forwards = Forward,
            Next = Forward,
            Previous = Forward,
            Backward = Forward,
            Backwards = Forward,
            Back = Forward,
            Returning = 1
        }

        /// <summary>NextStep value that marks a step with no step after it.</summary>
        public const string FinishedStepName = "FINISHED";

        private readonly Dictionary<string, BaseStep> steps = new Dictionary<string, BaseStep>();
        private BaseStep currentStep;
        private string nextText = "Next";

        protected Panel wizardTop;
        protected Panel panelStep;
        protected Panel panelButtons;
        protected WizardButton cancel;
        protected WizardButton back;
        protected WizardButton next;
        private Label labelTitle;
        private Label labelDescription;
        private PictureBox pictureLogo;

        /// <summary>Raised when the wizard loads, for the derived form to AddStep its steps.</summary>
        public event EventHandler LoadSteps;

        public BaseWizard()
        {
            SuspendLayout();
            wizardTop = new Panel { Name = "wizardTop", Location = new Point(0, 0), Size = new Size(500, 64), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right, BackColor = SystemColors.Window };
            labelTitle = new Label { Location = new Point(8, 6), AutoSize = true, Font = new Font(Font, FontStyle.Bold) };
            labelDescription = new Label { Location = new Point(16, 26), AutoSize = true };
            pictureLogo = new PictureBox { Dock = DockStyle.Right, Width = 64, SizeMode = PictureBoxSizeMode.Zoom };
            wizardTop.Controls.Add(labelTitle);
            wizardTop.Controls.Add(labelDescription);
            wizardTop.Controls.Add(pictureLogo);

            panelStep = new Panel { Name = "panelStep", Location = new Point(0, 64), Size = new Size(500, 260), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };

            // The buttons flow from the right end of the strip, whatever width the derived form gives the wizard
            // and wherever its designer places them (positions set for another base size fell outside the form).
            panelButtons = new FlowLayoutPanel { Name = "panelButtons", Dock = DockStyle.Bottom, Size = new Size(500, 44), FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(0, 5, 5, 0) };
            back = new WizardButton { Name = "back", Text = "Back", Size = new Size(90, 25), Location = new Point(210, 8), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            next = new WizardButton { Name = "next", Text = "Next", Size = new Size(90, 25), Location = new Point(306, 8), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            cancel = new WizardButton { Name = "cancel", Text = "Cancel", Size = new Size(90, 25), Location = new Point(402, 8), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            back.Click += (s, e) => OnBackClicked(e);
            next.Click += (s, e) => OnNextClicked(e);
            cancel.Click += (s, e) => OnCancelClicked(e);
            panelButtons.Controls.Add(cancel);
            panelButtons.Controls.Add(next);
            panelButtons.Controls.Add(back);

            ClientSize = new Size(500, 368);
            Controls.Add(panelStep);
            Controls.Add(wizardTop);
            Controls.Add(panelButtons);
            ResumeLayout(false);
        }

        /// <summary>Name of the step shown first.</summary>
        [DefaultValue(null)]
        public string FirstStepName { get; set; }

        public Image Logo
        {
            get { return pictureLogo.Image; }
            set { pictureLogo.Image = value; }
        }

        public Image SideBarImage { get; set; }

        public Image SideBarLogo { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool NextEnabled
        {
            get { return next.Enabled; }
            set { next.Enabled = value; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool BackEnabled
        {
            get { return back.Enabled; }
            set { back.Enabled = value; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool CancelEnabled
        {
            get { return cancel.Enabled; }
            set { cancel.Enabled = value; }
        }

        /// <summary>The step on show (null before the first one is shown).</summary>
        [Browsable(false)]
        public BaseStep GetCurrentStep
        {
            get { return currentStep; }
        }

        public void AddStep(string name, BaseStep step)
        {
            steps.Add(name, step);
            step.Wizard = this;
        }

        /// <summary>The step added under the name, or null.</summary>
        public BaseStep GetStep(string name)
        {
            BaseStep step;
            return name != null && steps.TryGetValue(name, out step) ? step : null;
        }

        /// <summary>Shows the named step; an unknown name is an error.</summary>
        public void MoveTo(string stepName, StepDirection direction)
        {
            BaseStep step = GetStep(stepName);
            if (step == null)
                throw new InvalidOperationException("The wizard has no step named '" + stepName + "'.");
            ShowStep(step, direction);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (LoadSteps != null)
                LoadSteps(this, EventArgs.Empty);
            if (IsDisposed || Disposing)
                return;
            nextText = next.Text;
            if (!string.IsNullOrEmpty(FirstStepName))
                MoveTo(FirstStepName, StepDirection.Forward);
        }

        /// <summary>Next pressed: the current step's OnFinish on the last step, else its OnNext.</summary>
        protected virtual void OnNextClicked(EventArgs e)
        {
            if (currentStep == null)
                return;
            if (currentStep.IsFinished)
                currentStep.InvokeFinish();
            else
                currentStep.InvokeNext();
        }

        /// <summary>Back pressed: the current step's OnBack.</summary>
        protected virtual void OnBackClicked(EventArgs e)
        {
            if (currentStep != null)
                currentStep.InvokeBack();
        }

        /// <summary>Cancel pressed: the wizard closes with DialogResult.Cancel.</summary>
        protected virtual void OnCancelClicked(EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>Called by the last step's OnFinish: the wizard closes with DialogResult.OK.</summary>
        internal void Finish()
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void ShowStep(BaseStep step, StepDirection direction)
        {
            panelStep.SuspendLayout();
            if (currentStep != null && currentStep != step)
                currentStep.Visible = false;
            if (!panelStep.Controls.Contains(step))
            {
                step.Dock = DockStyle.Fill;
                panelStep.Controls.Add(step);
                // Controls the derived form put on panelStep stay above the step.
                step.SendToBack();
            }
            step.Visible = true;
            currentStep = step;
            panelStep.ResumeLayout(true);

            labelTitle.Text = step.StepTitle ?? string.Empty;
            labelDescription.Text = step.StepDescription ?? string.Empty;
            back.Enabled = GetStep(step.PreviousStep) != null;
            next.Enabled = true;
            next.Text = step.IsFinished ? "Finish" : nextText;

            step.InvokeShowStep(new ShowStepEventArgs(direction));
        }
    }

    public class ShowStepEventArgs : EventArgs
    {
        public ShowStepEventArgs(BaseWizard.StepDirection direction)
        {
            Direction = direction;
        }

        public BaseWizard.StepDirection Direction { get; private set; }
    }

    /// <summary>The wizard's Back/Next/Cancel buttons; Values.Text and Values.Image set the button's own.</summary>
    public class WizardButton : Button
    {
        public WizardButton()
        {
            Values = new WizardButtonValues(this);
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public WizardButtonValues Values { get; private set; }
    }

    public class WizardButtonValues
    {
        private readonly Button owner;

        internal WizardButtonValues(Button owner)
        {
            this.owner = owner;
        }

        public string Text
        {
            get { return owner.Text; }
            set { owner.Text = value; }
        }

        public Image Image
        {
            get { return owner.Image; }
            set { owner.Image = value; }
        }
    }
}
