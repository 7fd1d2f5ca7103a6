/*
 * A list dialog that shows logical tests from the data layer in a grid and lets the user add,
 * edit, remove and filter them. On load it builds the DAL objects from the base view's scope,
 * reads every test into a SortableBindingList held in a field, and binds it to the grid through a
 * BindingSource. Each add handler creates an empty domain object, hands it with the scope to a
 * type-specific dialog, and on OK appends it, refreshes the bindings and calls ReSort. ReSort
 * renames duplicate names and reapplies the user's grid sort. The type combo box rebuilds the
 * field list from the DAL and then runs the name filter. That filter binds the grid either to the
 * field list or to a filtered copy, so the grid's source and the field may differ. Every handler
 * after Load relies on the DAL fields that Load sets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using PT.FrameworkIntegration.DAL;
using CalviNor.Generic.UI.Controls;
using CalviNor.Generic.UI.Controls.Properties;
using CalviNor.LogicalTests.DAL;
using CalviNor.LogicalTests.Domain;
using CalviNor.Shared.DAL;
using CalviNor.Utils;
using LogicalTest = CalviNor.LogicalTests.Domain.LogicalTest;

namespace CalviNor.LogicalTests.UI
{
    /// <summary>
    /// List dialog over all logical tests. Every add, edit and delete goes through the shared scope
    /// of the base view, and each test type opens its own add or edit dialog.
    /// </summary>
    public class DlgLogicalTest : GenericListView
    {
        /// <summary>
        /// Holds the full list, or the list for the chosen type. While name text is entered, the
        /// grid shows a separate filtered copy instead of this list.
        /// </summary>
        IList<LogicalTest> logicalTest;
        /// <summary>
        /// Set in Load, together with sharedDAL. Both are null before the form's Load event.
        /// </summary>
        ILogicalTestDAL logicalTestDAL;
        ISharedDAL sharedDAL;
        /// <summary>
        /// Kept only to pass on to the water level dialogs.
        /// </summary>
        IList<string> allReservoirNames;

        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView logicTestKryptonDataGridView;
        private ComponentFactory.Krypton.Toolkit.KryptonDropButton kryptonDropButton1;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenu kryptonContextMenu1;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuCheckButton kryptonContextMenuCheckButton1;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuCheckButton kryptonContextMenuCheckButton2;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems6;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem kryptonContextMenuItem1;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem kryptonContextMenuItem2;
        private System.Windows.Forms.BindingSource logicalTestBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem kryptonContextMenuItemTimeOfDay;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem kryptonContextMenuItemLevelInReservoir;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxLogicTestTypeFilter;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem kryptonContextMenuItemDayOfWeek;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fullTestStringDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn logicalTestTypeDataGridViewTextBoxColumn;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The reservoir names are passed on unchanged to the water level dialogs for both add and
        /// edit.
        /// </summary>
        public DlgLogicalTest(IList<string> reservoirNames)
        {
            // This wires the Load handler and the other handlers. The scope is first used in Load,
            // not here.
            InitializeComponent();
            allReservoirNames = reservoirNames;
        }

        /// <summary>
        /// The DAL objects need the scope, so they are built here and not in the constructor. Every
        /// other handler relies on them being set.
        /// </summary>
        private void DlgLogicalTimeSeriesTest_Load(object sender, EventArgs e)
        {
            logicalTestDAL = new LogicalTestDAL(scope);
            sharedDAL = new SharedDAL(scope);

            // The list is sorted by Name once here. Later order comes from ReSort and the grid's
            // column sort.
            logicalTest = new SortableBindingList<LogicalTest>(
                logicalTestDAL.GetAll().OrderBy(y => y.Name));

            // Fix duplicate names.
            foreach (var duplicate in
                    from i in logicalTest
                    group i by i.Name
                    into g
                    where g.Count() > 1
                    select g.Key)
            {
                // The groups are built when the loop starts, so renames inside the loop do not
                // change which names are visited. Only the first match in list order gets the
                // suffix. For example, three tests named "A" become "A_", "A", "A", and the
                // remaining pair is handled by the next ReSort. A rename can also collide with an
                // existing "A_", which a later pass then handles in the same way.
                var first = logicalTest.First(l => l.Name == duplicate);
                first.Name = first.Name + "_";
                scope.Save(first);
            }

            // The handler is attached before DataSource is set, so binding the list fires it once
            // and sets the Edit and Remove buttons for the first row.
            logicalTestBindingSource.CurrentChanged += logicalTestBindingSource_CurrentChanged;
            logicalTestBindingSource.DataSource = logicalTest;

            // The entries are typed as object because the list mixes one string with enum values.
            IList<object> logicalTestTypesList = new List<object>();
            // The first entry is a text placeholder, not a type. The filter handler tells it apart
            // by its type and shows all tests for it.
            logicalTestTypesList.Add(Resources.DlgLogicalTest_DlgLogicalTimeSeriesTest_Load__Select_Type_);
            foreach (LogicalTest.LogicalTestTypes type in LogicalTestTypesHelper.GetAllValues())
            {
                logicalTestTypesList.Add(type);
            }

            // SelectionChangeCommitted is raised only by a user selection, so binding the list
            // here does not run the filter handler.
            kryptonComboBoxLogicTestTypeFilter.DataSource = logicalTestTypesList;
        }

        /// <summary>
        /// Edit and Remove read Current without a null check. They depend on this handler disabling
        /// them whenever nothing is current.
        /// </summary>
        void logicalTestBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            if (logicalTestBindingSource.Current != null)
            {
                btnEdit.Enabled = true;
                btnRemove.Enabled = true;
            }
            else
            {
                btnEdit.Enabled = false;
                btnRemove.Enabled = false;
            }
        }

        /// <summary>
        /// Used by both btnAdd and the first context menu item.
        /// </summary>
        private void btnAdd_LogicalTimeSeriesTest_Click(object sender, EventArgs e)
        {
            // A time series test cannot be built without at least one stored time series.
            if (sharedDAL.TimeSeries.GetAll().Count > 0)
            {
                LogicalTimeSeriesTest logicalTimeSeriesTest = new LogicalTimeSeriesTest();

                // The dialog gets the new, empty object and fills it in place. It is added to the
                // list only when the dialog returns OK.
                DlgLogicalTimeSeriesTestAddOrEdit dialog = new DlgLogicalTimeSeriesTestAddOrEdit(scope, logicalTimeSeriesTest);

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // The test goes into the field list whatever type or name filter is active.
                    // While name text is entered, the grid shows a separate copy, so the row
                    // appears there only when the filter runs again.
                    logicalTest.Add(logicalTimeSeriesTest);

                    // Passing false re-reads the list items without treating the property schema
                    // as changed.
                    logicalTestBindingSource.ResetBindings(false);
                    ReSort();
                }
            }
            else
                MessageBox.Show(Resources.DlgLogicalTest_btnAdd_LogicalTimeSeriesTest_Click_1);
        }

        /// <summary>
        /// Used by the second context menu item. The count comes from the stored tests, not from
        /// the list shown in the grid.
        /// </summary>
        private void btnAdd_LogicalCombination_Click(object sender, EventArgs e)
        {
            // A combination refers to two other tests, so at least two must already be stored.
            if (logicalTestDAL.GetAllQueryable().Count() >= 2)
            {
                LogicalCombination logicalCombination = new LogicalCombination();

                DlgLogicalCombinationAddOrEdit dialog = new DlgLogicalCombinationAddOrEdit(scope, logicalCombination);

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    logicalTest.Add(logicalCombination);
                    logicalTestBindingSource.ResetBindings(false);
                    ReSort();
                }
            }
            else
                MessageBox.Show(Resources.DlgLogicalTest_btnAdd_LogicalCombination_Click_2);

        }

        private void btnAdd_Nameless_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Not implemented!");
        }

        /// <summary>
        /// Unlike the time series and combination adds, this one has no precondition and always
        /// opens its dialog.
        /// </summary>
        private void kryptonContextMenuItemTimeOfDay_Click(object sender, EventArgs e)
        {
            TimeOfDayTest logicalTimeOfDayTest = new TimeOfDayTest();

            DlgLogicalTimeOfDayAddOrEdit dialog = new DlgLogicalTimeOfDayAddOrEdit(scope, logicalTimeOfDayTest);

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                logicalTest.Add(logicalTimeOfDayTest);
                logicalTestBindingSource.ResetBindings(false);
                ReSort();
            }
        }

        private void kryptonContextMenuItemLevelInReservoir_Click(object sender, EventArgs e)
        {
            WaterLevelInWaterContainer logicalWaterLevelInReservoirTest = new WaterLevelInWaterContainer();

            // The reservoir names from the constructor are given to the dialog as they are.
            DlgLogicalWaterLevelInReservoirAddOrEdit dialog = new DlgLogicalWaterLevelInReservoirAddOrEdit(scope, logicalWaterLevelInReservoirTest, allReservoirNames);

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                logicalTest.Add(logicalWaterLevelInReservoirTest);
                logicalTestBindingSource.ResetBindings(false);
                ReSort();
            }
        }

        private void kryptonContextMenuItemDayOfWeek_Click(object sender, EventArgs e)
        {
            // This local hides the field of the same name, which is why the add below goes through
            // "this.".
            DayOfWeekTest logicalTest = new DayOfWeekTest();

            // The dialog receives the new object, and on OK the same instance is added to the
            // field list.
            DlgLogicalDayOfWeekAddOrEdit dialog = new DlgLogicalDayOfWeekAddOrEdit(scope, logicalTest);

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.logicalTest.Add(logicalTest);
                logicalTestBindingSource.ResetBindings(false);
                ReSort();
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Only reached with a current row, because the button is disabled otherwise.
            LogicalTest test = logicalTestBindingSource.Current as LogicalTest;
            // This stays null only in the LogicalCombination case, which leads to the message at
            // the end.
            Form dialog = null;

            switch (test.LogicalTestType)
            {
                case LogicalTest.LogicalTestTypes.LogicalTimeSeriesTest:
                    {
                        // Each dialog gets the same instance that the list holds, so its changes
                        // show directly in the row.
                        dialog = new DlgLogicalTimeSeriesTestAddOrEdit(scope, test);
                        break;
                    }
                // No dialog is created for this type, so it reaches the "Not implemented!" message
                // below.
                case LogicalTest.LogicalTestTypes.LogicalCombination:
                    {
                        break;
                    }
                case LogicalTest.LogicalTestTypes.WaterLevelInWaterContainer:
                    {
                        dialog = new DlgLogicalWaterLevelInReservoirAddOrEdit(scope, test, allReservoirNames);
                        break;
                    }
                case LogicalTest.LogicalTestTypes.DayOfWeek:
                    {
                        dialog = new DlgLogicalDayOfWeekAddOrEdit(scope, test);
                        break;
                    }
                case LogicalTest.LogicalTestTypes.TimeOfDay:
                    {
                        dialog = new DlgLogicalTimeOfDayAddOrEdit(scope, test);
                        break;
                    }
                case LogicalTest.LogicalTestTypes.LogicalCombination2:
                    {
                        // The LogicalCombination2 type opens the same dialog that adding a
                        // combination uses.
                        dialog = new DlgLogicalCombinationAddOrEdit(scope, test);
                        break;
                    }
                // Any enum value without a case here throws instead of opening the wrong dialog.
                default:
                {
                    throw new ArgumentOutOfRangeException();
                }
            }
                if (dialog != null)
                {
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        // Only the current row is redrawn, because the object was changed in
                        // place.
                        logicalTestBindingSource.ResetCurrentItem();
                    }
                    else
                    {
                        // On cancel, the test is reloaded from the store. This drops any changes
                        // the dialog already made to the shared object.
                        scope.Refresh(test);
                        logicalTestBindingSource.ResetCurrentItem();
                    }

                    // This runs after both OK and cancel, because the name may have changed or
                    // been restored, and ReSort renames duplicates and moves the row.
                    ReSort();
                    // A form shown with ShowDialog is not disposed when it closes, so it is
                    // disposed here after its result has been read.
                    dialog.Dispose();
                }
                else
                {
                    MessageBox.Show("Not implemented!");
                }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // This local hides the list field, which is why the removal below goes through
            // "this.".
            LogicalTest logicalTest = logicalTestBindingSource.Current as LogicalTest;

            // Only Yes continues. No and Cancel both leave everything unchanged.
            DialogResult dr = MessageBox.Show(Resources.DlgLogicalTest_btnRemove_Click_3, Resources.DlgLogicalTest_btnRemove_Click_Remove, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
            if (dr == DialogResult.Yes)
            {
                try
                {
                    bool allow = true;
                    // A new DAL on the same scope is used here. The local hides the field of the
                    // same name.
                    ILogicalTestDAL logicalTestDAL = new LogicalTestDAL(scope);
                    // A test used by any combination, on either side, is left in place without a
                    // message.
                    foreach (LogicalCombination combination in logicalTestDAL.GetAllLogicalCombinations())
                        if (combination.LogicalTest1 == logicalTest || combination.LogicalTest2 == logicalTest)
                            allow = false;

                    if (allow)
                    {
                        // An ID of 0 means the test was never stored, so only the commit and the
                        // list removal apply.
                        if (logicalTest.ID != 0)
                            scope.Delete(logicalTest);
                        // The commit runs even when nothing was deleted. It does not close the
                        // scope, which the other handlers keep using.
                        scope.CommitWithoutClose();
                        // The object is removed from the field list first, so the next filter
                        // change does not bring it back.
                        this.logicalTest.Remove(logicalTest);
                        // When the grid shows the field list itself, the removal above is enough.
                        // When it shows a name-filtered copy, the same object is removed from that
                        // copy through the binding source.
                        if (logicalTestBindingSource.DataSource != this.logicalTest)
                            logicalTestBindingSource.Remove(logicalTest);
                    }
                }
                catch (Exception)
                {
                    // If the delete or the commit throws, the message is shown and the lists keep
                    // the test.
                    MessageBox.Show(Resources.DlgLogicalTest_btnRemove_Click_4);
                }
            }
        }

        /// <summary>
        /// Called after every add, edit or refilter. It renames duplicates first, so the sort sees
        /// the final names.
        /// </summary>
        private void ReSort()
        {
            // Fix duplicate names.
            foreach (var duplicate in
                    from i in logicalTest
                    group i by i.Name
                    into g
                    where g.Count() > 1
                    select g.Key)
            {
                var first = logicalTest.First(l => l.Name == duplicate);
                first.Name = first.Name + "_";
                scope.Save(first);
            }

            // This reapplies the column and direction the user last chose, so new or renamed rows
            // move into sorted position. With no sorted column, the list keeps its current order.
            DataGridViewColumn col1 = logicTestKryptonDataGridView.SortedColumn;
            if (col1 != null)
            {
                ListSortDirection direction;
                // Any order other than Descending counts as ascending. A non-null sorted column
                // normally comes with a set order.
                if (logicTestKryptonDataGridView.SortOrder == SortOrder.Descending)
                    direction = ListSortDirection.Descending;
                else
                    direction = ListSortDirection.Ascending;
                // Sorting a bound grid needs a list that supports sorting. Every list bound here,
                // whether the field or a filtered copy, is a SortableBindingList.
                logicTestKryptonDataGridView.Sort(col1, direction);
            }
        }

        private void kryptonComboBoxLogicTestTypeFilter_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectedItem is either the placeholder string or a LogicalTestTypes value, which is
            // why it is read as object.
            object typeToSelect = kryptonComboBoxLogicTestTypeFilter.SelectedItem;

            // The placeholder entry is a string, so it takes the else branch and reloads every
            // test.
            if (typeToSelect is LogicalTest.LogicalTestTypes)
            {
                LogicalTest.LogicalTestTypes getType = (LogicalTest.LogicalTestTypes)typeToSelect;
                IList<LogicalTest> filtered = new List<LogicalTest>();

                // The list is reloaded from the DAL each time, sorted by name, instead of being
                // filtered from the current list.
                foreach (LogicalTest logicalTest in logicalTestDAL.GetAll().OrderBy(y => y.Name).ToList())
                {
                    // Inside this loop, logicalTest is the loop variable. After the loop, the name
                    // again refers to the field, which is then replaced.
                    if (logicalTest.LogicalTestType == getType)
                        filtered.Add(logicalTest);
                }
                // Only the field is replaced here. The grid is rebound by the name filter call
                // below.
                logicalTest = new SortableBindingList<LogicalTest>(filtered);
            }
            else
            {
                // A fresh read, so tests added or removed since Load are taken from the store and
                // not from the previous list.
                logicalTest = new SortableBindingList<LogicalTest>(logicalTestDAL.GetAll().OrderBy(x => x.Name));
            }
            // The name filter is applied again so that the text box still narrows the newly chosen
            // type.
            kryptonTextBox1_TextChanged(sender, e);
        }

        private void kryptonTextBox1_TextChanged(object sender, EventArgs e)
        {
            // Text that is empty or only whitespace shows the whole list. Any other text keeps the
            // tests whose Name contains it, ignoring case. For example, "lev" matches "Level1".
            if (!string.IsNullOrWhiteSpace(kryptonTextBox1.Text))
            {
                // The grid is bound to a new list here, while the field keeps the unfiltered set
                // that the next filter change starts from.
                logicalTestBindingSource.DataSource = new SortableBindingList<LogicalTest>(logicalTest.Where(x => x.Name.ToLower().Contains(kryptonTextBox1.Text.ToLower())).ToList());
            }
            else
            {
                // Binding back to the field list makes adds and removals on the field show in the
                // grid again.
                logicalTestBindingSource.DataSource = logicalTest;
            }
            // ReSort renames duplicates in the field list, but it sorts whichever list the grid
            // now shows.
            ReSort();
        }

        /// <summary>
        /// The add choices come from the context menu attached to this drop button, so the click
        /// itself has nothing to do.
        /// </summary>
        private void kryptonDropButton1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The components container owns the binding source, so disposing it releases the binding
        /// source too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid with three read-only columns bound to Name, FullTestString and
        /// LogicalTestType, and sets full-row, single selection. It attaches the add menu to the
        /// drop button and wires every handler, including Load. The split container, header groups
        /// and the Add, Edit and Remove buttons come from the base view. This only sets their
        /// resources and handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgLogicalTest));
            this.logicTestKryptonDataGridView = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fullTestStringDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.logicalTestTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.logicalTestBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonDropButton1 = new ComponentFactory.Krypton.Toolkit.KryptonDropButton();
            this.kryptonContextMenu1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuItems6 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.kryptonContextMenuItem1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItem2 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItemTimeOfDay = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItemDayOfWeek = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItemLevelInReservoir = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuCheckButton1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuCheckButton();
            this.kryptonContextMenuCheckButton2 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuCheckButton();
            this.kryptonComboBoxLogicTestTypeFilter = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonTextBox1 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).BeginInit();
            this.kryptonSplitContainer1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).BeginInit();
            this.kryptonSplitContainer1.Panel2.SuspendLayout();
            this.kryptonSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).BeginInit();
            this.kryptonHeaderGroup2.Panel.SuspendLayout();
            this.kryptonHeaderGroup2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitleLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.logicTestKryptonDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.logicalTestBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxLogicTestTypeFilter)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonSplitContainer1
            // 
            resources.ApplyResources(this.kryptonSplitContainer1, "kryptonSplitContainer1");
            // 
            // kryptonHeaderGroup1
            // 
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.logicTestKryptonDataGridView);
            resources.ApplyResources(this.kryptonHeaderGroup1, "kryptonHeaderGroup1");
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup1.ValuesPrimary.Heading");
            this.kryptonHeaderGroup1.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup1.ValuesPrimary.Image")));
            // 
            // kryptonHeaderGroup2
            // 
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonComboBoxLogicTestTypeFilter);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonTextBox1);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel2);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel1);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonDropButton1);
            resources.ApplyResources(this.kryptonHeaderGroup2, "kryptonHeaderGroup2");
            this.kryptonHeaderGroup2.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup2.ValuesPrimary.Heading");
            this.kryptonHeaderGroup2.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup2.ValuesPrimary.Image")));
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Values.Image")));
            this.btnAdd.Values.Text = resources.GetString("btnAdd.Values.Text");
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_LogicalTimeSeriesTest_Click);
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Values.Image")));
            this.btnEdit.Values.Text = resources.GetString("btnEdit.Values.Text");
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnRemove.Values.Image")));
            this.btnRemove.Values.Text = resources.GetString("btnRemove.Values.Text");
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            // 
            // pictureBoxTitleLogo
            // 
            this.pictureBoxTitleLogo.Image = Properties.Resources.LogicalTimeSeriesCombination;
            // 
            // logicTestKryptonDataGridView
            // 
            this.logicTestKryptonDataGridView.AllowUserToAddRows = false;
            this.logicTestKryptonDataGridView.AllowUserToDeleteRows = false;
            this.logicTestKryptonDataGridView.AllowUserToResizeRows = false;
            this.logicTestKryptonDataGridView.AutoGenerateColumns = false;
            this.logicTestKryptonDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.logicTestKryptonDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn,
            this.fullTestStringDataGridViewTextBoxColumn,
            this.logicalTestTypeDataGridViewTextBoxColumn});
            this.logicTestKryptonDataGridView.DataSource = this.logicalTestBindingSource;
            resources.ApplyResources(this.logicTestKryptonDataGridView, "logicTestKryptonDataGridView");
            this.logicTestKryptonDataGridView.MultiSelect = false;
            this.logicTestKryptonDataGridView.Name = "logicTestKryptonDataGridView";
            this.logicTestKryptonDataGridView.ReadOnly = true;
            this.logicTestKryptonDataGridView.RowHeadersVisible = false;
            this.logicTestKryptonDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.logicTestKryptonDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // fullTestStringDataGridViewTextBoxColumn
            // 
            this.fullTestStringDataGridViewTextBoxColumn.DataPropertyName = "FullTestString";
            resources.ApplyResources(this.fullTestStringDataGridViewTextBoxColumn, "fullTestStringDataGridViewTextBoxColumn");
            this.fullTestStringDataGridViewTextBoxColumn.Name = "fullTestStringDataGridViewTextBoxColumn";
            this.fullTestStringDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // logicalTestTypeDataGridViewTextBoxColumn
            // 
            this.logicalTestTypeDataGridViewTextBoxColumn.DataPropertyName = "LogicalTestType";
            this.logicalTestTypeDataGridViewTextBoxColumn.FillWeight = 70F;
            resources.ApplyResources(this.logicalTestTypeDataGridViewTextBoxColumn, "logicalTestTypeDataGridViewTextBoxColumn");
            this.logicalTestTypeDataGridViewTextBoxColumn.Name = "logicalTestTypeDataGridViewTextBoxColumn";
            this.logicalTestTypeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // logicalTestBindingSource
            // 
            this.logicalTestBindingSource.DataSource = typeof(LogicalTest);
            // 
            // kryptonDropButton1
            // 
            this.kryptonDropButton1.KryptonContextMenu = this.kryptonContextMenu1;
            resources.ApplyResources(this.kryptonDropButton1, "kryptonDropButton1");
            this.kryptonDropButton1.Name = "kryptonDropButton1";
            this.kryptonDropButton1.Splitter = false;
            this.kryptonDropButton1.Values.Image = Properties.Resources.edit_add1;
            this.kryptonDropButton1.Values.Text = resources.GetString("kryptonDropButton1.Values.Text");
            this.kryptonDropButton1.Click += new System.EventHandler(this.kryptonDropButton1_Click);
            // 
            // kryptonContextMenu1
            // 
            this.kryptonContextMenu1.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems6});
            // 
            // kryptonContextMenuItems6
            // 
            this.kryptonContextMenuItems6.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItem1,
            this.kryptonContextMenuItem2,
            this.kryptonContextMenuItemTimeOfDay,
            this.kryptonContextMenuItemDayOfWeek,
            this.kryptonContextMenuItemLevelInReservoir});
            // 
            // kryptonContextMenuItem1
            // 
            resources.ApplyResources(this.kryptonContextMenuItem1, "kryptonContextMenuItem1");
            this.kryptonContextMenuItem1.Click += new System.EventHandler(this.btnAdd_LogicalTimeSeriesTest_Click);
            // 
            // kryptonContextMenuItem2
            // 
            resources.ApplyResources(this.kryptonContextMenuItem2, "kryptonContextMenuItem2");
            this.kryptonContextMenuItem2.Click += new System.EventHandler(this.btnAdd_LogicalCombination_Click);
            // 
            // kryptonContextMenuItemTimeOfDay
            // 
            resources.ApplyResources(this.kryptonContextMenuItemTimeOfDay, "kryptonContextMenuItemTimeOfDay");
            this.kryptonContextMenuItemTimeOfDay.Click += new System.EventHandler(this.kryptonContextMenuItemTimeOfDay_Click);
            // 
            // kryptonContextMenuItemDayOfWeek
            // 
            resources.ApplyResources(this.kryptonContextMenuItemDayOfWeek, "kryptonContextMenuItemDayOfWeek");
            this.kryptonContextMenuItemDayOfWeek.Click += new System.EventHandler(this.kryptonContextMenuItemDayOfWeek_Click);
            // 
            // kryptonContextMenuItemLevelInReservoir
            // 
            resources.ApplyResources(this.kryptonContextMenuItemLevelInReservoir, "kryptonContextMenuItemLevelInReservoir");
            this.kryptonContextMenuItemLevelInReservoir.Click += new System.EventHandler(this.kryptonContextMenuItemLevelInReservoir_Click);
            // 
            // kryptonContextMenuCheckButton1
            // 
            resources.ApplyResources(this.kryptonContextMenuCheckButton1, "kryptonContextMenuCheckButton1");
            // 
            // kryptonContextMenuCheckButton2
            // 
            resources.ApplyResources(this.kryptonContextMenuCheckButton2, "kryptonContextMenuCheckButton2");
            // 
            // kryptonComboBoxLogicTestTypeFilter
            // 
            this.kryptonComboBoxLogicTestTypeFilter.DropDownWidth = 88;
            resources.ApplyResources(this.kryptonComboBoxLogicTestTypeFilter, "kryptonComboBoxLogicTestTypeFilter");
            this.kryptonComboBoxLogicTestTypeFilter.Name = "kryptonComboBoxLogicTestTypeFilter";
            this.kryptonComboBoxLogicTestTypeFilter.SelectionChangeCommitted += new System.EventHandler(this.kryptonComboBoxLogicTestTypeFilter_SelectionChangeCommitted);
            // 
            // kryptonLabel1
            // 
            resources.ApplyResources(this.kryptonLabel1, "kryptonLabel1");
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
            // 
            // kryptonLabel2
            // 
            resources.ApplyResources(this.kryptonLabel2, "kryptonLabel2");
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Values.Text = resources.GetString("kryptonLabel2.Values.Text");
            // 
            // kryptonTextBox1
            // 
            resources.ApplyResources(this.kryptonTextBox1, "kryptonTextBox1");
            this.kryptonTextBox1.Name = "kryptonTextBox1";
            this.kryptonTextBox1.TextChanged += new System.EventHandler(this.kryptonTextBox1_TextChanged);
            // 
            // DlgLogicalTest
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DlgLogicalTest";
            this.Load += new System.EventHandler(this.DlgLogicalTimeSeriesTest_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).EndInit();
            this.kryptonSplitContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).EndInit();
            this.kryptonSplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).EndInit();
            this.kryptonSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).EndInit();
            this.kryptonHeaderGroup2.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup2.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).EndInit();
            this.kryptonHeaderGroup2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitleLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.logicTestKryptonDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.logicalTestBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxLogicTestTypeFilter)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
