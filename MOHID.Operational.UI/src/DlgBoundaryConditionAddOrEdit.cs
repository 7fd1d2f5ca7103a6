/*
 * Edits one BoundaryCondition object in memory. Load fills the type, parameter, target-file and
 * provider controls from the condition and from the database. The provider buttons change the
 * condition's Providers collection directly. OK validates the form, then copies the type,
 * parameter and target file back before the base OK handling runs. Priorities are kept as 1..n in
 * list order: every add, remove or move renumbers them, and RefreshProviders rebinds the list box
 * to OrderedProviders.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalviNor.Shared.DAL;
using CalviNor.Shared.Domain;
using ComponentFactory.Krypton.Toolkit;
using MOHID.Operational.Business;
using MOHID.Operational.DAL;
using MOHID.Operational.Domain;
using PT.FrameworkIntegration.DAL;

namespace MOHID.Operational.UI
{
    /// <summary>
    /// Detail dialog of one boundary condition of a local model domain (opened by
    /// DlgModelDomainLocalAddOrEdit): its type, parameter and target file (the model input file the run
    /// writes), and its data providers in priority order (a constant value, the last value held for some
    /// hours, the results of another model domain, or their field forms). The condition is edited in place;
    /// the domain dialog adds it to the domain and saves it.
    /// </summary>
    public class DlgBoundaryConditionAddOrEdit : CalviNor.Generic.UI.Controls.GenericDetailForm
    {
        /// <summary>
        /// Provider changes go straight into this object, so adds, removals and moves made before
        /// Cancel remain in it.
        /// </summary>
        private readonly BoundaryCondition boundaryCondition;
        private KryptonHeaderGroup kryptonHeaderGroupCondition;
        private KryptonHeaderGroup kryptonHeaderGroupProviders;
        private KryptonLabel kryptonLabelType, kryptonLabelParameter, kryptonLabelTargetFile, kryptonLabelProvider, kryptonLabelValue, kryptonLabelDomain;
        private KryptonComboBox typeKryptonComboBox, parameterKryptonComboBox, providerKryptonComboBox, domainKryptonComboBox;
        private KryptonTextBox targetFileKryptonTextBox;
        private KryptonButton kryptonButtonBrowse, kryptonButtonAddProvider, kryptonButtonRemoveProvider, kryptonButtonUp, kryptonButtonDown;
        private KryptonNumericUpDown valueKryptonNumericUpDown;
        private ListBox providersListBox;
        private SaveFileDialog saveFileDialogTarget;

        /// <summary>
        /// Each entry's index is the case number in kryptonButtonAddProvider_Click, so reordering
        /// these entries changes which provider each choice builds.
        /// </summary>
        private static readonly string[] ProviderKinds =
        {
            "Constant value", "Remain last value (hours)", "Data from model domain", "Constant field", "Remain last field (hours)"
        };

        /// <summary>True when an existing condition is edited: its type is then kept.</summary>
        public bool Editing { get; set; }

        /// <summary>
        /// scope belongs to the base form. It must be set here, before Load, because Load queries
        /// through it.
        /// </summary>
        public DlgBoundaryConditionAddOrEdit(ISessionScope scope, BoundaryCondition boundaryCondition)
        {
            InitializeComponent();
            this.scope = scope;
            this.boundaryCondition = boundaryCondition;
        }

        private void DlgBoundaryConditionAddOrEdit_Load(object sender, EventArgs e)
        {
            typeKryptonComboBox.DataSource = Enum.GetValues(typeof(BoundaryCondition.BoundaryConditionTypes));
            typeKryptonComboBox.SelectedItem = boundaryCondition.BcType;
            // The type can be picked for a new condition but is locked while Editing.
            typeKryptonComboBox.Enabled = !Editing;

            var parameters = new SharedDAL(scope).Parameter.GetAll().OrderBy(p => p.Name).ToList();
            parameterKryptonComboBox.DataSource = parameters;
            // The match is by ID, so the right entry is selected whether or not the condition's
            // Parameter is the same instance as the list entry.
            parameterKryptonComboBox.SelectedItem = boundaryCondition.Parameter == null ? null : parameters.FirstOrDefault(p => p.ID == boundaryCondition.Parameter.ID);
            // Binding the DataSource selects the first parameter. This clears that selection, so a
            // condition without a parameter shows none and OK rejects it.
            if (boundaryCondition.Parameter == null) parameterKryptonComboBox.SelectedIndex = -1;

            targetFileKryptonTextBox.Text = boundaryCondition.TargetFile;
            providerKryptonComboBox.DataSource = ProviderKinds;
            // The condition's own domain is left out of the list, so it cannot be chosen as a data
            // source for itself.
            domainKryptonComboBox.DataSource = new OperationalDAL(scope).ModelDomain.GetAll().Where(d => !d.Equals(boundaryCondition.Domain)).OrderBy(d => d.Name).ToList();
            HeaderText = Editing ? "Edit Boundary Condition" : "New Boundary Condition";
            RefreshProviders();
        }

        private void RefreshProviders()
        {
            // Setting null first forces the list box to rebind. Assigning the same list object
            // again would not refresh the items.
            providersListBox.DataSource = null;
            providersListBox.DataSource = boundaryCondition.OrderedProviders;
            providersListBox.DisplayMember = "Description";
        }

        private void kryptonButtonBrowse_Click(object sender, EventArgs e)
        {
            // The dialog starts in the domain's working directory only when there is a domain and
            // it has a directory.
            if (boundaryCondition.Domain != null && !string.IsNullOrEmpty(boundaryCondition.Domain.WorkingDirectory))
                saveFileDialogTarget.InitialDirectory = boundaryCondition.Domain.WorkingDirectory;
            if (saveFileDialogTarget.ShowDialog() == DialogResult.OK)
                targetFileKryptonTextBox.Text = saveFileDialogTarget.FileName;
        }

        private void kryptonButtonAddProvider_Click(object sender, EventArgs e)
        {
            // The value is read for every kind but only used by the constant and remain-last
            // kinds. For the remain-last kinds it is the number of hours.
            double value = (double)valueKryptonNumericUpDown.Value;
            var domain = domainKryptonComboBox.SelectedItem as ModelDomain;
            BoundaryConditionProvider provider;
            switch (providerKryptonComboBox.SelectedIndex)
            {
                case 0: provider = new ConstantValueProvider(value); break;
                case 1: provider = new RemainLastValueProvider(value); break;
                case 2:
                    // A model-domain provider needs a chosen domain. Without one, nothing is
                    // added.
                    if (domain == null) return;
                    provider = new FieldBoundaryCondition(domain);
                    break;
                case 3: provider = new ConstantValueFieldProvider(value); break;
                case 4: provider = new RemainLastValueFieldProvider(value); break;
                // No kind chosen (index -1): nothing is added.
                default: return;
            }
            // Added last; the priorities are numbered again 1..n in the list's order.
            ModelHandler.AddBoundaryConditionProvider(null, boundaryCondition, provider);
            RefreshProviders();
            // Keeps the new provider selected so it can be moved straight away.
            providersListBox.SelectedItem = provider;
        }

        private void kryptonButtonRemoveProvider_Click(object sender, EventArgs e)
        {
            var provider = providersListBox.SelectedItem as BoundaryConditionProvider;
            if (provider == null) return;
            boundaryCondition.Providers.Remove(provider);
            // Removing one leaves a gap, for example 1,2,3 without 2 leaves 1,3. Renumbering
            // restores 1,2.
            Renumber(boundaryCondition.OrderedProviders);
            RefreshProviders();
        }

        /// <summary>Moves the selected provider one place up (-1) or down (+1) in priority.</summary>
        private void Move(int step)
        {
            var provider = providersListBox.SelectedItem as BoundaryConditionProvider;
            if (provider == null) return;
            var ordered = boundaryCondition.OrderedProviders;
            int index = ordered.IndexOf(provider);
            // Stops at the ends: Up on the first provider or Down on the last does nothing.
            if (index + step < 0 || index + step >= ordered.Count) return;
            ordered.RemoveAt(index);
            ordered.Insert(index + step, provider);
            // The new order takes effect through PriorityNumber. For example, moving c up from
            // [a,b,c] gives [a,c,b], numbered 1,2,3, so c now has priority 2.
            Renumber(ordered);
            RefreshProviders();
            providersListBox.SelectedItem = provider;
        }

        private static void Renumber(System.Collections.Generic.IList<BoundaryConditionProvider> ordered)
        {
            // Priorities start at 1, not 0.
            for (int i = 0; i < ordered.Count; i++)
                ordered[i].PriorityNumber = i + 1;
        }

        protected override void btnOK_Click(object sender, EventArgs e)
        {
            var parameter = parameterKryptonComboBox.SelectedItem as Parameter;
            // On invalid input, DialogResult None keeps the dialog open, and the type, parameter
            // and target file are not written to the condition.
            if (parameter == null || string.IsNullOrEmpty(targetFileKryptonTextBox.Text) || boundaryCondition.Providers.Count == 0)
            {
                MessageBox.Show("A parameter, a target file and at least one provider are needed.",
                    Properties.Resources.DlgBoundaryConditionAddOrEdit_btnOK_Click_Invalid_Boundary_Condition, MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.None;
                return;
            }
            // The values are written only after validation has passed, immediately before the base
            // OK handling.
            boundaryCondition.BcType = (BoundaryCondition.BoundaryConditionTypes)typeKryptonComboBox.SelectedItem;
            boundaryCondition.Parameter = parameter;
            boundaryCondition.TargetFile = targetFileKryptonTextBox.Text;
            base.btnOK_Click(sender, e);
        }

        /// <summary>
        /// Builds two header groups: the condition fields docked at the top, and below them the
        /// providers list with its buttons filling the rest. Up and Down call Move with -1 and +1.
        /// </summary>
        private void InitializeComponent()
        {
            this.kryptonHeaderGroupCondition = new KryptonHeaderGroup();
            this.kryptonHeaderGroupProviders = new KryptonHeaderGroup();
            this.kryptonLabelType = new KryptonLabel();
            this.kryptonLabelParameter = new KryptonLabel();
            this.kryptonLabelTargetFile = new KryptonLabel();
            this.kryptonLabelProvider = new KryptonLabel();
            this.kryptonLabelValue = new KryptonLabel();
            this.kryptonLabelDomain = new KryptonLabel();
            this.typeKryptonComboBox = new KryptonComboBox();
            this.parameterKryptonComboBox = new KryptonComboBox();
            this.providerKryptonComboBox = new KryptonComboBox();
            this.domainKryptonComboBox = new KryptonComboBox();
            this.targetFileKryptonTextBox = new KryptonTextBox();
            this.kryptonButtonBrowse = new KryptonButton();
            this.kryptonButtonAddProvider = new KryptonButton();
            this.kryptonButtonRemoveProvider = new KryptonButton();
            this.kryptonButtonUp = new KryptonButton();
            this.kryptonButtonDown = new KryptonButton();
            this.valueKryptonNumericUpDown = new KryptonNumericUpDown();
            this.providersListBox = new ListBox();
            this.saveFileDialogTarget = new SaveFileDialog();
            this.SuspendLayout();

            // The condition: type, parameter, target file.
            this.kryptonHeaderGroupCondition.Dock = DockStyle.Top;
            this.kryptonHeaderGroupCondition.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroupCondition.Size = new Size(520, 140);
            this.kryptonHeaderGroupCondition.ValuesPrimary.Heading = "Boundary Condition";
            this.kryptonHeaderGroupCondition.ValuesPrimary.Image = Properties.Resources.BoundaryConditions;
            Place(this.kryptonHeaderGroupCondition, this.kryptonLabelType, "Type", this.typeKryptonComboBox, 8);
            Place(this.kryptonHeaderGroupCondition, this.kryptonLabelParameter, "Parameter", this.parameterKryptonComboBox, 38);
            Place(this.kryptonHeaderGroupCondition, this.kryptonLabelTargetFile, "Target file", this.targetFileKryptonTextBox, 68);
            this.typeKryptonComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.parameterKryptonComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.parameterKryptonComboBox.DisplayMember = "Name";
            this.targetFileKryptonTextBox.Width = 300;
            this.kryptonButtonBrowse.Location = new Point(430, 66);
            this.kryptonButtonBrowse.Size = new Size(30, 24);
            this.kryptonButtonBrowse.Values.Image = Properties.Resources.btn_browse;
            this.kryptonButtonBrowse.Click += new EventHandler(this.kryptonButtonBrowse_Click);
            this.kryptonHeaderGroupCondition.Panel.Controls.Add(this.kryptonButtonBrowse);
            this.saveFileDialogTarget.OverwritePrompt = false;

            // The providers in priority order, and a new one's kind, value and source domain.
            this.kryptonHeaderGroupProviders.Dock = DockStyle.Fill;
            this.kryptonHeaderGroupProviders.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroupProviders.ValuesPrimary.Heading = "Data Providers (by priority)";
            this.providersListBox.Location = new Point(8, 8);
            this.providersListBox.Size = new Size(250, 150);
            this.providersListBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.kryptonHeaderGroupProviders.Panel.Controls.Add(this.providersListBox);
            this.kryptonButtonUp.Location = new Point(264, 8);
            this.kryptonButtonUp.Size = new Size(50, 26);
            this.kryptonButtonUp.Values.Text = "Up";
            this.kryptonButtonUp.Values.Image = Properties.Resources._1uparrow;
            this.kryptonButtonUp.Click += (s, e) => Move(-1);
            this.kryptonButtonDown.Location = new Point(264, 40);
            this.kryptonButtonDown.Size = new Size(50, 26);
            this.kryptonButtonDown.Values.Text = "Down";
            this.kryptonButtonDown.Values.Image = Properties.Resources._1downarrow;
            this.kryptonButtonDown.Click += (s, e) => Move(1);
            this.kryptonButtonRemoveProvider.Location = new Point(264, 72);
            this.kryptonButtonRemoveProvider.Size = new Size(50, 26);
            this.kryptonButtonRemoveProvider.Values.Text = "Del";
            this.kryptonButtonRemoveProvider.Values.Image = Properties.Resources.btn_remove;
            this.kryptonButtonRemoveProvider.Click += new EventHandler(this.kryptonButtonRemoveProvider_Click);
            this.kryptonHeaderGroupProviders.Panel.Controls.Add(this.kryptonButtonUp);
            this.kryptonHeaderGroupProviders.Panel.Controls.Add(this.kryptonButtonDown);
            this.kryptonHeaderGroupProviders.Panel.Controls.Add(this.kryptonButtonRemoveProvider);
            PlaceRight(this.kryptonLabelProvider, "New provider", this.providerKryptonComboBox, 8);
            PlaceRight(this.kryptonLabelValue, "Value", this.valueKryptonNumericUpDown, 58);
            PlaceRight(this.kryptonLabelDomain, "Model domain", this.domainKryptonComboBox, 108);
            this.providerKryptonComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.domainKryptonComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.domainKryptonComboBox.DisplayMember = "Name";
            this.valueKryptonNumericUpDown.DecimalPlaces = 3;
            this.valueKryptonNumericUpDown.Minimum = -100000;
            this.valueKryptonNumericUpDown.Maximum = 100000;
            this.kryptonButtonAddProvider.Location = new Point(322, 158);
            this.kryptonButtonAddProvider.Size = new Size(120, 26);
            this.kryptonButtonAddProvider.Values.Text = "Add provider";
            this.kryptonButtonAddProvider.Values.Image = Properties.Resources.btn_add;
            this.kryptonButtonAddProvider.Click += new EventHandler(this.kryptonButtonAddProvider_Click);
            this.kryptonHeaderGroupProviders.Panel.Controls.Add(this.kryptonButtonAddProvider);

            this.panel1.Controls.Add(this.kryptonHeaderGroupProviders);
            this.panel1.Controls.Add(this.kryptonHeaderGroupCondition);
            this.pictureBoxTitleLogo.Image = Properties.Resources.BoundaryConditions;
            this.ClientSize = new Size(520, 470);
            this.Text = "Boundary Condition";
            this.Name = "DlgBoundaryConditionAddOrEdit";
            this.Load += new EventHandler(this.DlgBoundaryConditionAddOrEdit_Load);
            this.ResumeLayout(false);
        }

        /// <summary>A label and its input on one row of a group.</summary>
        private static void Place(KryptonHeaderGroup group, KryptonLabel label, string text, Control input, int top)
        {
            // Labels sit at x 8, 2 pixels below the row top. Inputs sit at x 120 and are 300 wide.
            // Rows are passed 30 apart (8, 38, 68).
            label.Location = new Point(8, top + 2);
            label.Values.Text = text;
            input.Location = new Point(120, top);
            input.Size = new Size(300, 24);
            group.Panel.Controls.Add(label);
            group.Panel.Controls.Add(input);
        }

        /// <summary>A label above its input, right of the providers list.</summary>
        private void PlaceRight(KryptonLabel label, string text, Control input, int top)
        {
            // Each label sits 22 pixels above its input, both at x 322 beside the list. Rows are
            // passed 50 apart (8, 58, 108).
            label.Location = new Point(322, top);
            label.Values.Text = text;
            input.Location = new Point(322, top + 22);
            input.Size = new Size(190, 24);
            kryptonHeaderGroupProviders.Panel.Controls.Add(label);
            kryptonHeaderGroupProviders.Panel.Controls.Add(input);
        }
    }
}
