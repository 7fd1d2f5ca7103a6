/*
 * Serves as a base Krypton dialog with a title bar, an OK/Cancel bar holding a progress bar, and
 * an optional database session scope. On load, if CreateScope is set and no scope was assigned, it
 * opens a new scope and records in scopeCreated that it owns it. OK commits and Cancel rolls back.
 * A scope the form owns is also closed and disposed, while a scope passed in from outside is only
 * committed or rolled back and left open. Progress helpers let background work update the bar on
 * the UI thread through a Progress<Tuple<int,string>>. Escape closes the form, and a help request
 * forwards the form's Name.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using PT.FrameworkIntegration.DAL;

namespace CalviNor.Generic.UI.Controls
{
    public partial class GenericForm : KryptonForm
    {
        /// <summary>
        /// Callers may set this before Load to share an existing session. In that case scopeCreated
        /// stays false, so this form never closes or disposes it.
        /// </summary>
        public ISessionScope scope;

        private bool showBtnOkCancel = true;

        public bool ShowBtnOkCancel
        {
            get { return showBtnOkCancel; }
            // Refreshes the buttons at once, so the flag can be changed before or after the form
            // loads.
            set { showBtnOkCancel = value; UpdateCloseOkCancelButtons(); }
        }

        private bool createScope = true;

        /// <summary>
        /// Read only in GenericForm_Load, so changing it after load has no effect.
        /// </summary>
        public bool CreateScope
        {
            get { return createScope; }
            set { createScope = value; }
        }

        /// <summary>
        /// True only when Load opened the scope. It decides whether OK, Cancel and closing end the
        /// session or only commit or roll back.
        /// </summary>
        private bool scopeCreated = false;

        private bool showBtnCloseAsOkBtn = false;

        /// <summary>
        /// Has a visible effect only while ShowBtnOkCancel is false.
        /// </summary>
        public bool ShowBtnCloseAsOkBtn
        {
            get { return showBtnCloseAsOkBtn; }
            set { showBtnCloseAsOkBtn = value; UpdateCloseOkCancelButtons(); }
        }


        [Localizable(true)]
        public string HeaderText
        {
            get { return kryptonLabelTitleLeft.Text; }
            set
            {
                kryptonLabelTitleLeft.Text = value;
            }
        }

        #region progress report

        protected CancellationTokenSource cts;
        protected Progress<Tuple<int, string>> progressIndicator;
        /// <summary>
        /// While true, FormClosing vetoes every close, including Escape and the dialog-result
        /// buttons.
        /// </summary>
        protected bool cancelClose = false;
        /// <summary>
        /// Set true by StartProgress and false by EndProgress.
        /// </summary>
        protected bool runningBackgroundTask = false;

        #endregion

        /// <summary>
        /// When false, the status label shows only the number followed by "%".
        /// </summary>
        protected bool showWholeProgressInformationInStatusLabel = true;

        public GenericForm()
        {
            InitializeComponent();
        }

        #region EventHandlers

        void GenericForm_Load(object sender, EventArgs e)
        {
            kryptonLabelTitleRight.Text = CalviNor.Utils.ApplicationDetails.ProductTitle;
            
            // Lets the form's KeyDown see Escape before the focused control does.
            KeyPreview = true;
            // The designer also runs Load, and this check keeps it from opening a database
            // session.
            if (!DesignMode)
            {
                // create new scope if needed
                if (createScope && scope == null)
                {
                    scope = BDManagerBaseClass.GetInstance().NewISessionScope(false);
                    scopeCreated = true;
                }
            }

            UpdateCloseOkCancelButtons();
        }

        private void UpdateCloseOkCancelButtons()
        {
            // Example: with ShowBtnOkCancel false and showBtnCloseAsOkBtn true, OK is hidden and
            // Cancel shows the StrCancelOk text with the Ticket image.
            if (!ShowBtnOkCancel)
            {
                btnOK.Visible = false;
                if (showBtnCloseAsOkBtn)
                {
                    this.btnCancel.Text = CalviNor.Generic.UI.Controls.Properties.Resources.StrCancelOk;
                    this.btnCancel.Values.Image = CalviNor.Generic.UI.Controls.Properties.Resources.Ticket;
                }
                else
                {
                    this.btnCancel.Text = CalviNor.Generic.UI.Controls.Properties.Resources.StrCancelClose;
                    this.btnCancel.Values.Image = CalviNor.Generic.UI.Controls.Properties.Resources.Close;

                }
                
                
            }
            else
            {
                btnOK.Visible = true;
                this.btnCancel.Text = "Cancel";
                this.btnCancel.Values.Image = CalviNor.Generic.UI.Controls.Properties.Resources.Cancel3;
            }
        }

        /// <summary>
        /// btnCancel has DialogResult.Cancel, so with ShowDialog the form closes after this
        /// handler. Setting scope to null stops FormClosing from closing the session a second time.
        /// An owned scope is rolled back if the OK/Cancel pair is shown, and only closed when the
        /// cancel button acts as a close button.
        /// </summary>
        protected virtual void btnCancel_Click(object sender, EventArgs e)
        {
            if (scope != null)
            {
                if (scopeCreated)
                {
                    if (ShowBtnOkCancel)
                    {
                        scope.RollbackAndClose();
                        scope.Dispose();
                        scope = null;
                    }
                    else
                    {
                        scope.CloseSession();
                        scope.Dispose();
                        scope = null;
                        
                    }
                }
                else
                {
                    if (ShowBtnOkCancel)
                    {
                        scope.RollbackWithoutClose();
                    }
                }
            }
        }

        /// <summary>
        /// btnOK has DialogResult.OK. Clearing scope after disposal likewise makes FormClosing skip
        /// it.
        /// </summary>
        protected virtual void btnOK_Click(object sender, EventArgs e)
        {
            if (scope != null)
            {
                if (scopeCreated)
                {
                    scope.CommitAndClose();
                    scope.Dispose();
                    scope = null;
                }
                else
                {
                    scope.CommitWithoutClose();
                }
            }
        }

        /// <summary>
        /// Values passed later must stay between 0 and max, because ProgressBar.Value throws
        /// outside Minimum..Maximum. Example: StartProgress(100), then update (40, "Loading") gives
        /// a bar at 40 and the label "40% - Loading".
        /// </summary>
        protected virtual void StartProgress(int max)
        {
            progressBar1.Style = ProgressBarStyle.Continuous;
            progressBar1.Maximum = max;
            progressBar1.Value = 0;
            kryptonLabelGenericFormBar1.Text = @"0%";
            progressBar1.Visible = true;
            kryptonLabelGenericFormBar1.Visible = true;
            runningBackgroundTask = true;

            cts = new CancellationTokenSource();
            // Progress captures the current synchronization context when it is created, so this
            // must run on the UI thread for Report calls from a worker to reach
            // ReportProgressUpdate there.
            progressIndicator = new Progress<Tuple<int, string>>(ReportProgressUpdate);
        }

        protected virtual void ReportProgressUpdate(int progress, string message)
        {
            ReportProgressUpdate(new Tuple<int, string>(progress, message));
        }

        protected virtual void ReportProgressUpdate(Tuple<int, string> update)
        {
            // Covers direct calls from worker threads. Invoke is synchronous, so the caller waits
            // until the UI has been updated.
            if (InvokeRequired)
                Invoke(new MethodInvoker(() => ReportProgressUpdate(update)));
            else
            {
                SetProgessValue(update.Item1);
                kryptonLabelGenericFormBar1.Text = update.Item1 + "%";
                if (showWholeProgressInformationInStatusLabel && !string.IsNullOrEmpty(update.Item2))
                    kryptonLabelGenericFormBar1.Text += " - " + update.Item2;

            }
        }

        protected virtual void SetProgessValue(int value)
        {
            progressBar1.Value = value;
            progressBar1.Invalidate();
        }

        /// <summary>
        /// Steps by one. Stepping past Maximum makes the setter throw.
        /// </summary>
        protected virtual void PerformProgress()
        {
            progressBar1.Value += 1;
            progressBar1.Invalidate();
        }

        protected virtual void EndProgress()
        {
            progressBar1.Visible = false;
            kryptonLabelGenericFormBar1.Visible = false;
            runningBackgroundTask = false;
        }

        /// <summary>
        /// The marquee animation ignores Value, and the status label stays hidden. EndProgress
        /// hides the bar again.
        /// </summary>
        protected virtual void StartProgressWithoutMax()
        {
            progressBar1.Style = ProgressBarStyle.Marquee;
            progressBar1.Visible = true;
        }

        protected virtual void GenericForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (cancelClose)
            {
                e.Cancel = true;
            }
            else
            {
                // Only an owned scope that OK or Cancel has not already cleared is closed here,
                // and it is not disposed.
                if (scope != null && scopeCreated)
                    scope.CloseSession();
            }
        }

        /// <summary>
        /// Reapplies the grid's current sort after data changes and reselects the record that was
        /// current before. An unsorted grid is left unchanged.
        /// </summary>
        protected void ReSort(KryptonDataGridView dataGridView)
        {
            object ocurrent = null;
            if (dataGridView.DataSource != null && dataGridView.DataSource is BindingSource) ocurrent = ((BindingSource) dataGridView.DataSource).Current;

            DataGridViewColumn sortedColumn = dataGridView.SortedColumn;
            //save sort order
            if (sortedColumn != null)
            {
                System.ComponentModel.ListSortDirection sortDirection;
                if (dataGridView.SortOrder == SortOrder.Descending)
                    sortDirection = System.ComponentModel.ListSortDirection.Descending;
                else
                    sortDirection = System.ComponentModel.ListSortDirection.Ascending;

                // apply sort to dataGridView
                dataGridView.Sort(sortedColumn, sortDirection);

                //jump to the changed record
                if (ocurrent != null) ((BindingSource) dataGridView.DataSource).Position = ((BindingSource) dataGridView.DataSource).IndexOf(ocurrent);
            }
        }

        /// <summary>
        /// Like ReSort above, but selects newObject instead. When newObject is not null, DataSource
        /// must be a BindingSource, since it is cast without a check.
        /// </summary>
        protected void ReSort(KryptonDataGridView dataGridView, object newObject)
        {
            // save sorted order
            DataGridViewColumn sortedColumn = dataGridView.SortedColumn;
            //save sort order
            if (sortedColumn != null)
            {
                System.ComponentModel.ListSortDirection sortDirection;
                if (dataGridView.SortOrder == SortOrder.Descending)
                    sortDirection = System.ComponentModel.ListSortDirection.Descending;
                else
                    sortDirection = System.ComponentModel.ListSortDirection.Ascending;
               
                // apply sort to dataGridView
                dataGridView.Sort(sortedColumn, sortDirection);

                //jump to the changed record
                if (newObject != null) ((BindingSource) dataGridView.DataSource).Position = ((BindingSource) dataGridView.DataSource).IndexOf(newObject);
            }
        }

        /// <summary>
        /// Close runs FormClosing, so cancelClose and the session close apply, but btnCancel_Click
        /// does not run, so no rollback is issued.
        /// </summary>
        protected virtual void GenericForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        void GenericForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // The form's Name is passed as the help key.
            Utils.WikiHelpRequestManager.Instance.RequestHelp(Name);
        }

        #endregion


    }
}
