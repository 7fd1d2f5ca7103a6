/*
 * Base dialog for Krypton forms that can open its own database session scope on load and end it
 * through the OK, Cancel and closing handlers. Load fills the right title, turns on key preview,
 * creates a scope only outside design mode when CreateScope is set and no scope was assigned, then
 * refreshes the buttons. A scope the form created is committed, rolled back or closed and then
 * disposed; an assigned scope is only committed or rolled back. Derived forms drive the progress
 * bar and status label through StartProgress, ReportProgressUpdate and EndProgress, and can block
 * closing with cancelClose.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using PT.FrameworkIntegration.DAL;
using ComponentFactory.Krypton.Toolkit;


namespace CalviNor.Generic.UI.Controls
{
  public partial class GenericForm : KryptonForm
  {
    /// <summary>
    /// The session scope for this form
    /// </summary>
    public ISessionScope scope;

    /// <summary>
    /// Flag to show or not the ok and cancel buttons
    /// </summary>
    bool showBtnOkCancel = true;

    /// <summary>
    /// Flag to create or not a session scope
    /// </summary>
    bool createScope = true;

    /// <summary>
    /// Flag to indicade if a scope was created
    /// </summary>
    bool scopeCreated = false;

    /// <summary>
    /// Flag to show the close button behaving like the OK button
    /// </summary>
    bool showBtnCloseAsOkBtn = false;

    /// <summary>
    /// When true, FormClosing cancels every close, including Escape and the buttons' DialogResult.
    /// </summary>
    protected bool cancelClose = false;

    /// <summary>
    /// Set by StartProgress and cleared by EndProgress.
    /// </summary>
    protected bool runningBackgroundTask = false;

    /// <summary>
    /// When true, a non-empty progress message is appended after the percentage in the status
    /// label.
    /// </summary>
    protected bool showWholeProgressInformationInStatusLabel = true;

    /// <summary>
    /// The setter re-applies the button layout at once, so it can change after Load.
    /// </summary>
    public Boolean ShowBtnOkCancel
    {
      get
      {
        return showBtnOkCancel;
      }
      set
      {
        showBtnOkCancel = value;

        UpdateCloseOkCancelButtons();

      }
    }

    public Boolean ShowBtnCloseAsOkBtn
    {
      get
      {
        return showBtnCloseAsOkBtn;
      }
      set
      {
        showBtnCloseAsOkBtn = value;

        UpdateCloseOkCancelButtons();

      }
    }

    /// <summary>
    /// Read only in Load, so setting it later does not create or drop a scope.
    /// </summary>
    public bool CreateScope
    {
      get { return createScope; }
      set { createScope = value; }
    }

    [Localizable(true)]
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

    public GenericForm()
    {
      InitializeComponent();           
    }

    private void GenericForm_Load(object sender, EventArgs e)
    {
      this.kryptonLabelTitleRight.Text = Utils.ApplicationDetails.ProductTitle;

      //Needed to cancel escape keyboard events
      KeyPreview = true;

      // A scope assigned before Load is kept and scopeCreated stays false, so this form never
      // closes or disposes it.
      if (!DesignMode && createScope && scope == null)
      {
        this.scope = BDManagerBaseClass.GetInstance().NewISessionScope(false);

        scopeCreated = true;
      }

      // Forces the buttons content to be updated
      UpdateCloseOkCancelButtons();
    }
    
    /// <summary>
    /// Three states: both buttons shows Cancel with the cancel image; OK hidden with close-as-OK
    /// gives Cancel the StrCancelOk text; OK hidden otherwise gives StrCancelClose.
    /// </summary>
    private void UpdateCloseOkCancelButtons()
    {
      if (!ShowBtnOkCancel)
      {
        this.btnOK.Visible = false;

        if (showBtnCloseAsOkBtn)
        {
          this.btnCancel.Text = Properties.Resources.StrCancelOk;
                    this.btnCancel.Values.Image = Properties.Resources.fileclose1;
        }
        else
        {
          this.btnCancel.Text = Properties.Resources.StrCancelClose;
                    this.btnCancel.Values.Image = Properties.Resources.fileclose1;
        }
      }
      else
      {
        this.btnOK.Visible = true;
        this.btnCancel.Text = "Cancel";
                this.btnCancel.Values.Image = Properties.Resources.cancel;
      }
    }

    /// <summary>
    /// Runs before the Cancel DialogResult closes the form; an owned scope is nulled after disposal
    /// so FormClosing does not close it again. An assigned scope is rolled back with both buttons,
    /// committed when Cancel acts as OK, and left untouched otherwise.
    /// </summary>
    protected virtual void btnCancel_Click(object sender, EventArgs e)
    {
      if (scope!=null)
      {
        if (this.scopeCreated)
        {
          if (ShowBtnOkCancel)
          {
            scope.RollbackAndClose();

            scope.Dispose();

            this.scope = null;
          }
          else
          {
            // With OK hidden, Cancel is the only exit. It commits the owned session when it acts
            // as OK, and otherwise closes it without rolling back.
            if (showBtnCloseAsOkBtn)
              scope.CommitAndClose();
            else
              scope.CloseSession();

            scope.Dispose();

            this.scope = null;
          }
        }
        else
        {
          if (ShowBtnOkCancel)
          {
            scope.RollbackWithoutClose();
          }
          else if (showBtnCloseAsOkBtn)
          {
            scope.CommitWithoutClose();
          }
        }
      }
    }

    /// <summary>
    /// An owned scope is committed, closed, disposed and nulled; an assigned scope is only
    /// committed and stays open for its owner.
    /// </summary>
    protected virtual void btnOK_Click(object sender, EventArgs e)
    {
      if (scope!=null)
      {
        if (this.scopeCreated)
        {
          scope.CommitAndClose();

          scope.Dispose();

          this.scope = null;
        }
        else
        {
          scope.CommitWithoutClose();
        }        
      }
    }

    /// <summary>
    /// Replaced with a new instance on every StartProgress.
    /// </summary>
    protected System.Threading.CancellationTokenSource cts;
    /// <summary>
    /// Progress captures the synchronization context where it is created, so StartProgress should
    /// run on the UI thread for reports to arrive there.
    /// </summary>
    protected System.Progress<Tuple<int, string>> progressIndicator;

    /// <summary>
    /// The label prints the reported value as a percent whatever max is: with max 200, a report of
    /// 50 shows 50% while the bar is a quarter full.
    /// </summary>
    protected virtual void StartProgress(int max)
    {
      progressBar1.Style = ProgressBarStyle.Continuous;

      progressBar1.Maximum = max;
      progressBar1.Value = 0;

      kryptonLabelGenericFormBar1.Text = "0%";

      progressBar1.Visible = true;

      kryptonLabelGenericFormBar1.Visible = true;

      this.runningBackgroundTask = true;

      cts = new System.Threading.CancellationTokenSource();

      progressIndicator = new System.Progress<Tuple<int, string>>(ReportProgressUpdate);
    }

    protected virtual void ReportProgressUpdate(int progress, string message)
    { 
      ReportProgressUpdate(new Tuple<int, string>(progress, message));
    }

    protected virtual void ReportProgressUpdate(Tuple<int, string> update)
    {
      // Invoke blocks the calling thread until the UI thread has applied the update.
      if (this.InvokeRequired)
      {
        this.Invoke((MethodInvoker)delegate { this.ReportProgressUpdate(update); });
      }
      else
      {
        SetProgessValue(update.Item1);

        // For (40, "Loading") the label ends as "40% - Loading"; a null or empty message leaves
        // "40%".
        this.kryptonLabelGenericFormBar1.Text = update.Item1 + "%";

        if (this.showWholeProgressInformationInStatusLabel && !string.IsNullOrEmpty(update.Item2))
        {
          this.kryptonLabelGenericFormBar1.Text = this.kryptonLabelGenericFormBar1.Text + " - " + update.Item2;
        }
      }
    }

    /// <summary>
    /// A value outside 0 to Maximum makes ProgressBar throw ArgumentOutOfRangeException.
    /// </summary>
    protected virtual void SetProgessValue(int value)
    {
      progressBar1.Value = value;

      progressBar1.Invalidate();
    }

    /// <summary>
    /// Adds one step; going past Maximum throws like SetProgessValue.
    /// </summary>
    protected virtual void PerformProgress()
    {
      progressBar1.Value += 1;

      progressBar1.Invalidate();
    }

    protected virtual void EndProgress()
    {
      progressBar1.Visible = false;

      this.kryptonLabelGenericFormBar1.Visible = false;

      this.runningBackgroundTask = false;
    }

    /// <summary>
    /// Unlike StartProgress, this shows neither the status label nor sets runningBackgroundTask or
    /// creates cts.
    /// </summary>
    protected virtual void StartProgressWithoutMax()
    {
      progressBar1.Style = ProgressBarStyle.Marquee;

      progressBar1.Visible = true;
    }

    protected virtual void GenericForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (this.cancelClose==true)
      {
        e.Cancel = true;
      }
      else
      {
        // Only a scope this form created is closed here; OK and Cancel already nulled it when they
        // handled it.
        if (this.scope!=null && scopeCreated)
          this.scope.CloseSession();
      }
    }

    /// <summary>
    /// Remembers the BindingSource's current item, re-applies the grid's sort, then moves the
    /// position back to that item; nothing happens when no column is sorted.
    /// </summary>
    protected void ReSort(KryptonDataGridView dataGridView)
    {
      Object current = null;

      if (dataGridView.DataSource !=null && dataGridView.DataSource is BindingSource)
          current = ((BindingSource)dataGridView.DataSource).Current;

      DataGridViewColumn col = dataGridView.SortedColumn;

      if (col!=null)
      {
        System.ComponentModel.ListSortDirection direction;

        if (dataGridView.SortOrder == SortOrder.Descending)
          direction = System.ComponentModel.ListSortDirection.Descending;
        else
          direction = System.ComponentModel.ListSortDirection.Ascending;

        dataGridView.Sort(col, direction);

        if (current != null)
          ((BindingSource)dataGridView.DataSource).Position = ((BindingSource)dataGridView.DataSource).IndexOf(current);
      }    
    }

    /// <summary>
    /// Same re-sort, but selects newObject afterwards; the DataSource must then be a BindingSource
    /// or the cast throws.
    /// </summary>
    protected void ReSort(KryptonDataGridView dataGridView, Object newObject)
    {
      DataGridViewColumn col = dataGridView.SortedColumn;

      if (col != null)
      {
        System.ComponentModel.ListSortDirection direction;

        if (dataGridView.SortOrder == SortOrder.Descending)
          direction = System.ComponentModel.ListSortDirection.Descending;
        else
          direction = System.ComponentModel.ListSortDirection.Ascending;

        dataGridView.Sort(col, direction);

        if (newObject != null)
          ((BindingSource)dataGridView.DataSource).Position = ((BindingSource)dataGridView.DataSource).IndexOf(newObject);
      }
    }

    protected virtual void GenericForm_KeyDown(object sender, KeyEventArgs e)
    {
       // Reached before child controls because Load sets KeyPreview.
       if (e.KeyCode == Keys.Escape)
         Close();
    }

    void GenericForm_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      // Help is looked up by the form's Name, so each derived form's Name selects its page.
      Utils.WikiHelpRequestManager.Instance.RequestHelp(Name);
    }
    
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
