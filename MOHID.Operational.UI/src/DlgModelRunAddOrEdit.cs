/*
 * Shows one model run in a dialog: its start and end instants and cold-start flag are edited
 * through data binding, and a read-only rich text box shows a single error message. The
 * constructor builds the layout, keeps the session scope and wraps the run in an object view. The
 * Load handler then points the binding source at the wrapped object and picks the error text to
 * show. The base form's default Ok and Cancel buttons are hidden.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using MOHID.Operational.Domain;
using PT.FrameworkIntegration.DAL;
using MOHID.Operational.DAL;
using MOHID.Operational.UI.Properties;
using CalviNor.Generic.UI.Controls;
using CalviNor.Shared.DAL;
using CalviNor.Utils;

namespace MOHID.Operational.UI
{
    /// <summary>
    /// Dialog to add or edit model
    /// </summary>
    public class DlgModelRunAddOrEdit : GenericDetailForm
    {
        ISharedDAL SharedDAL;
        IOperationalDAL OperationalDAL;
        /// <summary>
        /// Holds the model run given to the constructor. Its BusinessObject feeds both the binding
        /// source and the error box, so it must be set before Load fires.
        /// </summary>
        GenericObjectView<ModelRun> domainObjectOV;

        private KryptonHeaderGroup kryptonHeaderGroup1;
        private KryptonCheckBox coldStartKryptonCheckBox;
        /// <summary>
        /// The designer sets this to the ModelRun type, so the bindings on the pickers and check
        /// box can resolve property names such as StartInstant. The Load handler swaps in the real
        /// instance.
        /// </summary>
        private BindingSource modelRunBindingSource;
        private KryptonLabel kryptonLabel4;
        private KryptonLabel kryptonLabel3;
        private DateTimePicker endInstantDateTimePicker;
        private DateTimePicker startInstantDateTimePicker;
        private KryptonHeaderGroup kryptonHeaderGroup2;
        private TextBox textBox1;
        private TextBox textBox3;
        private KryptonRadioButton kryptonRadioButtonDataStorage;
        private KryptonRadioButton kryptonRadioButtonModelExecution;
        private KryptonRadioButton kryptonRadioButtonDataPreparation;
        private KryptonRadioButton kryptonRadioButtonNone;
        /// <summary>
        /// Read-only, and filled only in the Load handler with one error text or the no-errors
        /// resource string.
        /// </summary>
        private KryptonRichTextBox kryptonRichTextBox1;
        private IContainer components = null;

        /// <summary>
        /// Create a new instance of the user view class, based on the specified session scope.
        /// </summary>
        /// <param name="scope">The current session scope to be used to create this instance.</param>
        /// <param name="modelRun">The model run shown by this view.</param>
        public DlgModelRunAddOrEdit(ISessionScope scope, ModelRun modelRun)
            : base()
        {
            // Creates the controls, the bindings and the Load hook. At this point the binding
            // source holds only a type, so no values reach the controls yet.
            InitializeComponent();

            // Kept on the form, and also passed to the object view below, so both use the same
            // session scope.
            this.scope = scope;

            // The model run is wrapped in an object view tied to the session scope; the load
            // handler reads it through BusinessObject rather than the constructor argument.
            domainObjectOV = new GenericObjectView<ModelRun>(scope, modelRun, null, null);

            // Don't show the default Ok and Cancel buttons
            this.ShowBtnOkCancel = false;
        }

        #region Event Handlers

        /// <summary>
        /// Fires when the form is first shown, after the constructor has built domainObjectOV, so
        /// BusinessObject is available here.
        /// </summary>
        private void DlgModelRunAddOrEdit_Load(object sender, EventArgs e)
        {
            // The binding source is typed in the designer but only gets the actual object here, so
            // the pickers and check box stay unbound to data until the form loads.
            modelRunBindingSource.DataSource = domainObjectOV.BusinessObject;

            // Only the first non-null error is shown, checked in the order preparation, execution,
            // storage; an empty string still counts as an error and hides later ones.
            if (domainObjectOV.BusinessObject.DataPreparationError != null)
            {
                kryptonRichTextBox1.Text = domainObjectOV.BusinessObject.DataPreparationError;
            }
            else if (domainObjectOV.BusinessObject.ModelExecutionError != null)
            {
                kryptonRichTextBox1.Text = domainObjectOV.BusinessObject.ModelExecutionError;
            }
            else if (domainObjectOV.BusinessObject.DataStorageError != null)
            {
                kryptonRichTextBox1.Text = domainObjectOV.BusinessObject.DataStorageError;
            }
            else
            {
                // Reached only when all three error properties are null.
                kryptonRichTextBox1.Text = MOHID.Operational.UI.Properties.Resources.DlgModelRunAddOrEdit_DlgModelRunAddOrEdit_Load_No_Errors;
            }
        }

        #endregion

        #region Designer

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is null if InitializeComponent never ran, so it is checked before
            // disposing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Called whether disposing is true or false, so the base form always gets its own
            // cleanup after this form's components.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout: each control is created, then the header groups and binding
        /// source are suspended, configured and resumed in reverse order.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DlgModelRunAddOrEdit));
            this.kryptonHeaderGroup1 = new KryptonHeaderGroup();
            this.kryptonLabel4 = new KryptonLabel();
            this.kryptonLabel3 = new KryptonLabel();
            this.endInstantDateTimePicker = new DateTimePicker();
            this.modelRunBindingSource = new BindingSource(this.components);
            this.startInstantDateTimePicker = new DateTimePicker();
            this.coldStartKryptonCheckBox = new KryptonCheckBox();
            this.kryptonHeaderGroup2 = new KryptonHeaderGroup();
            this.kryptonRichTextBox1 = new KryptonRichTextBox();
            this.kryptonRadioButtonDataStorage = new KryptonRadioButton();
            this.kryptonRadioButtonModelExecution = new KryptonRadioButton();
            this.kryptonRadioButtonDataPreparation = new KryptonRadioButton();
            this.kryptonRadioButtonNone = new KryptonRadioButton();
            this.textBox1 = new TextBox();
            this.textBox3 = new TextBox();
            ((ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.pictureBoxTitleLogo)).BeginInit();
            ((ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((ISupportInitialize)(this.modelRunBindingSource)).BeginInit();
            ((ISupportInitialize)(this.kryptonHeaderGroup2)).BeginInit();
            ((ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).BeginInit();
            this.kryptonHeaderGroup2.Panel.SuspendLayout();
            this.kryptonHeaderGroup2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.kryptonHeaderGroup2);
            this.panel1.Controls.Add(this.kryptonHeaderGroup1);
            resources.ApplyResources(this.panel1, "panel1");
            // 
            // pictureBoxTitleLogo
            // 
            this.pictureBoxTitleLogo.Image = MOHID.Operational.UI.Properties.Resources.Model;
            // 
            // kryptonHeaderGroup1
            // 
            this.kryptonHeaderGroup1.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            resources.ApplyResources(this.kryptonHeaderGroup1, "kryptonHeaderGroup1");
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            // 
            // kryptonHeaderGroup1.Panel
            // 
            resources.ApplyResources(this.kryptonHeaderGroup1.Panel, "kryptonHeaderGroup1.Panel");
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel4);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel3);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.endInstantDateTimePicker);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.startInstantDateTimePicker);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.coldStartKryptonCheckBox);
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup1.ValuesPrimary.Heading");
            this.kryptonHeaderGroup1.ValuesPrimary.Image = MOHID.Operational.UI.Properties.Resources.clock;
            // 
            // kryptonLabel4
            // 
            resources.ApplyResources(this.kryptonLabel4, "kryptonLabel4");
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Values.Text = resources.GetString("kryptonLabel4.Values.Text");
            // 
            // kryptonLabel3
            // 
            resources.ApplyResources(this.kryptonLabel3, "kryptonLabel3");
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Values.Text = resources.GetString("kryptonLabel3.Values.Text");
            // 
            // endInstantDateTimePicker
            // 
            resources.ApplyResources(this.endInstantDateTimePicker, "endInstantDateTimePicker");
            this.endInstantDateTimePicker.DataBindings.Add(new Binding("Value", this.modelRunBindingSource, "EndInstant", true));
            this.endInstantDateTimePicker.Format = DateTimePickerFormat.Custom;
            this.endInstantDateTimePicker.Name = "endInstantDateTimePicker";
            this.endInstantDateTimePicker.ShowUpDown = true;
            // 
            // modelRunBindingSource
            // 
            this.modelRunBindingSource.DataSource = typeof(MOHID.Operational.Domain.ModelRun);
            // 
            // startInstantDateTimePicker
            // 
            resources.ApplyResources(this.startInstantDateTimePicker, "startInstantDateTimePicker");
            this.startInstantDateTimePicker.DataBindings.Add(new Binding("Value", this.modelRunBindingSource, "StartInstant", true));
            this.startInstantDateTimePicker.Format = DateTimePickerFormat.Custom;
            this.startInstantDateTimePicker.Name = "startInstantDateTimePicker";
            this.startInstantDateTimePicker.ShowUpDown = true;
            // 
            // coldStartKryptonCheckBox
            // 
            this.coldStartKryptonCheckBox.DataBindings.Add(new Binding("CheckState", this.modelRunBindingSource, "ColdStart", true));
            this.coldStartKryptonCheckBox.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            resources.ApplyResources(this.coldStartKryptonCheckBox, "coldStartKryptonCheckBox");
            this.coldStartKryptonCheckBox.Name = "coldStartKryptonCheckBox";
            this.coldStartKryptonCheckBox.Values.Text = resources.GetString("coldStartKryptonCheckBox.Values.Text");
            // 
            // kryptonHeaderGroup2
            // 
            this.kryptonHeaderGroup2.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup2.HeaderVisibleSecondary = false;
            resources.ApplyResources(this.kryptonHeaderGroup2, "kryptonHeaderGroup2");
            this.kryptonHeaderGroup2.Name = "kryptonHeaderGroup2";
            // 
            // kryptonHeaderGroup2.Panel
            // 
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonRichTextBox1);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonRadioButtonDataStorage);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonRadioButtonModelExecution);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonRadioButtonDataPreparation);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonRadioButtonNone);
            this.kryptonHeaderGroup2.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup2.ValuesPrimary.Heading");
            this.kryptonHeaderGroup2.ValuesPrimary.Image = MOHID.Operational.UI.Properties.Resources.error;
            // 
            // kryptonRichTextBox1
            // 
            resources.ApplyResources(this.kryptonRichTextBox1, "kryptonRichTextBox1");
            this.kryptonRichTextBox1.Name = "kryptonRichTextBox1";
            this.kryptonRichTextBox1.ReadOnly = true;
            this.kryptonRichTextBox1.StateCommon.Content.Font = new Font("Lucida Console", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.kryptonRichTextBox1.StateNormal.Content.Font = new Font("Lucida Console", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            // 
            // kryptonRadioButtonDataStorage
            // 
            resources.ApplyResources(this.kryptonRadioButtonDataStorage, "kryptonRadioButtonDataStorage");
            this.kryptonRadioButtonDataStorage.Name = "kryptonRadioButtonDataStorage";
            this.kryptonRadioButtonDataStorage.Values.Text = resources.GetString("kryptonRadioButtonDataStorage.Values.Text");
            // 
            // kryptonRadioButtonModelExecution
            // 
            resources.ApplyResources(this.kryptonRadioButtonModelExecution, "kryptonRadioButtonModelExecution");
            this.kryptonRadioButtonModelExecution.Name = "kryptonRadioButtonModelExecution";
            this.kryptonRadioButtonModelExecution.Values.Text = resources.GetString("kryptonRadioButtonModelExecution.Values.Text");
            // 
            // kryptonRadioButtonDataPreparation
            // 
            resources.ApplyResources(this.kryptonRadioButtonDataPreparation, "kryptonRadioButtonDataPreparation");
            this.kryptonRadioButtonDataPreparation.Name = "kryptonRadioButtonDataPreparation";
            this.kryptonRadioButtonDataPreparation.Values.Text = resources.GetString("kryptonRadioButtonDataPreparation.Values.Text");
            // 
            // kryptonRadioButtonNone
            // 
            this.kryptonRadioButtonNone.Checked = true;
            resources.ApplyResources(this.kryptonRadioButtonNone, "kryptonRadioButtonNone");
            this.kryptonRadioButtonNone.Name = "kryptonRadioButtonNone";
            this.kryptonRadioButtonNone.Values.Text = resources.GetString("kryptonRadioButtonNone.Values.Text");
            // 
            // textBox1
            // 
            this.textBox1.DataBindings.Add(new Binding("Text", this.modelRunBindingSource, "DataPreparationError", true));
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            // 
            // textBox3
            // 
            this.textBox3.DataBindings.Add(new Binding("Text", this.modelRunBindingSource, "ModelExecutionError", true));
            resources.ApplyResources(this.textBox3, "textBox3");
            this.textBox3.Name = "textBox3";
            // 
            // DlgModelRunAddOrEdit
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "DlgModelRunAddOrEdit";
            this.Load += new EventHandler(this.DlgModelRunAddOrEdit_Load);
            ((ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize)(this.pictureBoxTitleLogo)).EndInit();
            ((ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup1.Panel.PerformLayout();
            ((ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((ISupportInitialize)(this.modelRunBindingSource)).EndInit();
            ((ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).EndInit();
            this.kryptonHeaderGroup2.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup2.Panel.PerformLayout();
            ((ISupportInitialize)(this.kryptonHeaderGroup2)).EndInit();
            this.kryptonHeaderGroup2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
