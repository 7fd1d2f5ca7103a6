/*
 * Base dialog with OK, Cancel, a header and a progress bar that also manages an ISessionScope. On
 * Load it opens its own scope when CreateScope is true and no scope was assigned beforehand, and
 * it records that it owns it. OK commits and Cancel rolls back. An owned scope is then closed,
 * disposed and cleared, while a scope assigned from outside is only committed or rolled back and
 * stays open. Hiding OK/Cancel turns Cancel into a plain close button that does not roll back.
 */
namespace PT.FrameworkIntegration.UI.Forms
{
    using System;
    using System.Windows.Forms;

    using PT.FrameworkIntegration.DAL;
    using PT.FrameworkIntegration.UI.Properties;
    using PT.FrameworkIntegration.Utils;

    using Qios.DevSuite.Components;
    using Qios.DevSuite.Components.Ribbon;

    /// <summary>
    /// Dialog Base Class containing standard controls: ok, cancel, header and progress bar.
    /// </summary>
    public partial class GenericDialog : QRibbonForm
    {
        private bool showBtnOkCancel = true;

        public bool ShowBtnOkCancel
        {
            get
            {
                return this.showBtnOkCancel;
            }

            set
            {
                this.showBtnOkCancel = value;
            }
        }

        /// <summary>
        /// Read only in the Load handler, so it must be set before the form loads.
        /// </summary>
        private bool createScope = true;

        public bool CreateScope
        {
            get
            {
                return this.createScope;
            }

            set
            {
                this.createScope = value;
            }
        }

        /// <summary>
        /// True only when this form opened the scope. It decides whether button clicks and closing
        /// also close and dispose the scope.
        /// </summary>
        private bool scopeCreated = false;
        private bool showBtnCloseAsOkBtn = false;

        public bool ShowBtnCloseAsOkBtn
        {
            get
            {
                return this.showBtnCloseAsOkBtn;
            }

            set
            {
                this.showBtnCloseAsOkBtn = value;
            }
        }

        public string HeaderText
        {
            get
            {
                return this.kryptonLabelTitleLeft.Text;
            }

            set
            {
                this.kryptonLabelTitleLeft.Text = value;
            }
        }

        /// <summary>
        /// A subclass or caller may assign a scope before Load. In that case no new scope is
        /// opened, and this form never closes that scope.
        /// </summary>
        protected ISessionScope scope = null;

        public GenericDialog()
        {
            this.InitializeComponent();
        }

        private void GenericForm_Load(object sender, EventArgs e)
        {
            kryptonLabelTitleRight.Text = ApplicationDetails.ProductTitle;
            // KeyPreview lets the form's KeyDown handler see Escape even when a child control has
            // focus.
            this.KeyPreview = true;

            // The DesignMode check stops the designer from opening a database session.
            if (!this.DesignMode && this.createScope && (this.scope == null))
            {
                this.scope = BDManagerBaseClass.GetInstance().NewISessionScope(false);
                this.scopeCreated = true;
            }

            if (!this.ShowBtnOkCancel)
            {
                this.btnOK.Visible = false;
                // Both branches use the same image and differ only in the button text.
                if (this.showBtnCloseAsOkBtn)
                {
                    this.btnCancel.Text = Resources.StrCancelOk;
                    this.btnCancel.Values.Image = Resources.fileclose1;
                }
                else
                {
                    this.btnCancel.Text = Resources.StrCancelClose;
                    this.btnCancel.Values.Image = Resources.fileclose1;
                }
            }
        }

        protected virtual void btnCancel_Click(object sender, EventArgs e)
        {
            if (this.scope != null)
            {
                if (this.scopeCreated)
                {
                    if (this.ShowBtnOkCancel)
                    {
                        this.scope.RollbackAndClose();
                        this.scope.Dispose();
                        this.scope = null;
                    }
                    else
                    {
                        this.scope.CloseSession();
                        this.scope.Dispose();
                        this.scope = null;
                    }
                }
                else
                {
                    // A borrowed scope stays open. It is rolled back only in OK/Cancel mode.
                    if (this.ShowBtnOkCancel)
                    {
                        this.scope.RollbackWithoutClose();
                    }
                }
            }
        }

        protected virtual void btnOK_Click(object sender, EventArgs e)
        {
            if (this.scope != null)
            {
                if (this.scopeCreated)
                {
                    this.scope.CommitAndClose();
                    this.scope.Dispose();
                    // Clearing the field stops FormClosing from closing the session a second time.
                    this.scope = null;
                }
                else
                {
                    this.scope.CommitWithoutClose();
                }
            }
        }

        /// <param name="max"></param>
        protected virtual void StartProgress(int max)
        {
            // PerformProgress adds 1 per call, so with max=4 four calls fill the bar. A fifth call
            // would push Value past Maximum, which ProgressBar rejects.
            this.progressBar1.Style = ProgressBarStyle.Continuous;
            this.progressBar1.Maximum = max;
            this.progressBar1.Value = 0;
            this.progressBar1.Visible = true;
        }

        protected virtual void PerformProgress()
        {
            this.progressBar1.Value += 1;
            this.progressBar1.Invalidate();
        }

        protected virtual void EndProgress()
        {
            this.progressBar1.Visible = false;
        }

        protected virtual void StartProgressWithoutMax()
        {
            // Marquee ignores Value. StartProgress sets the style back to Continuous.
            this.progressBar1.Style = ProgressBarStyle.Marquee;
            this.progressBar1.Visible = true;
        }

        /// <summary>
        /// Escape reaches this point without passing through btnCancel_Click, so an owned scope
        /// that is still open is closed here with no explicit rollback.
        /// </summary>
        protected virtual void GenericForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if ((this.scope != null) && this.scopeCreated)
                this.scope.CloseSession();
        }

        protected virtual void GenericForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }
    }
}
