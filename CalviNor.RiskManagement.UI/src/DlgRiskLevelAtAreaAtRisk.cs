/*
 * Edits, for one risk type, which logical test each risk level of each area at risk uses. Three
 * binding sources are chained. Picking an area loads its levels, and picking a level positions the
 * test list. Moving in the test list writes that test onto the current level and saves it through
 * the form's scope. A text filter rebuilds the test list from the cached full list, and level 1
 * rows are held on the "<None>" placeholder that stands for no test.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using CalviNor.RiskManagement.Domain;
using CalviNor.RiskManagement.Business;
using CalviNor.RiskManagement.DAL;
using CalviNor.Generic.UI.Controls;
using CalviNor.LogicalTests.Domain;
using CalviNor.LogicalTests.DAL;
using CalviNor.Shared.DAL;

namespace CalviNor.RiskManagement.UI
{
    /// <summary>
    /// Dialog that lists the areas at risk for one risk type and their risk levels, and links a
    /// logical test to each level above level 1. Every selection is saved as soon as it is made;
    /// there is no separate commit step.
    /// </summary>
    public class DlgRiskLevelAtAreaAtRisk : GenericForm
    {
        /// <summary>
        /// Full test list, loaded once per form load with the "&lt;None&gt;" placeholder at index
        /// 0. The filter builds its subsets from it, and positions set on the unfiltered grid are
        /// indexes into it.
        /// </summary>
        IList<LogicalTest> logicalTests;

        /// <summary>
        /// Enum passed to the constructor; the Load handler turns it into the riskType record.
        /// </summary>
        private RiskType.RiskTypes riskTypes;
        private RiskType riskType;

        /// <summary>
        /// rt selects the title logo only. Drought and WildFires share the generic image. Any other
        /// value also gets the generic image and the title "Not defined".
        /// </summary>
        public DlgRiskLevelAtAreaAtRisk(RiskType.RiskTypes rt)
        {
            // InitializeComponent gives the logo the flood image and applies the form's resource
            // text. The switch must run after it for its image and title to take effect.
            InitializeComponent();
            riskTypes = rt;
            switch (rt)
            {
                case RiskType.RiskTypes.Flood:
                case RiskType.RiskTypes.Rivers:
                    pictureBoxTitleLogo.Image = Properties.Resources.RiskLevelPaintFlood;
                    break;
                case RiskType.RiskTypes.Drought:
                    pictureBoxTitleLogo.Image = Properties.Resources.RiskLevelPaint;
                    break;
                case RiskType.RiskTypes.WildFires:
                    pictureBoxTitleLogo.Image = Properties.Resources.RiskLevelPaint;
                    break;
                case RiskType.RiskTypes.WaterQuality:
                    pictureBoxTitleLogo.Image = Properties.Resources.RiskLevelPaintWaterQuality;
                    break;
                default:
                    this.Text = "Not defined";
                    pictureBoxTitleLogo.Image = Properties.Resources.RiskLevelPaint;
                    break;
            }
            
        }

        /// <summary>
        /// Runs when the form is shown, after the constructor; each DAL here is built on the same
        /// form scope that the save handler writes through.
        /// </summary>
        private void DlgRiskLevel_Load(object sender, EventArgs e)
        {
            var riskManagementDAL = new RiskManagementDAL(scope);
            var sharedDAL = new SharedDAL(scope);
            var logicalTestDAL = new LogicalTestDAL(scope);

            // The RiskType record is looked up from the enum before loading areas, because areas
            // are fetched by that record.
            riskType = riskManagementDAL.RiskType.GetByType(riskTypes);

            logicalTests = new CalviNor.Utils.SortableBindingList<LogicalTest>(logicalTestDAL.GetAll());
            // Placeholder at index 0 so that position 0 means "no test".
            // logicalTestBindingSource_CurrentChanged stores it as null by matching its name. Any
            // real test named "<None>" would also be saved as null.
            var none = new LogicalCombination {Name = "<None>"};
            // Inserting at the front shifts each real test up by one, so a test fetched at index 2
            // is found at 3 by IndexOf.
            logicalTests.Insert(0, none);

            // The level source is still empty here, so the CurrentChanged this may raise finds no
            // current level and saves nothing.
            logicalTestBindingSource.DataSource = logicalTests;
            // The combo and the level handler share one binding source, so picking in the combo
            // moves Current and runs riskLevelAtAreaAtRiskBindingSource_CurrentChanged.
            riskLevelKryptonComboBox.DataSource = riskLevelAtAreaAtRiskBindingSource;
            riskLevelKryptonComboBox.DisplayMember = "RiskLevel";
            // These handlers are attached before areaAtRiskBindingSource gets its data. Setting
            // DataSource on the next line then raises CurrentChanged, which loads the risk levels
            // for the first area. In turn that positions the test list. Moving these lines after
            // the assignment would leave the level list empty until the user picks an area.
            riskLevelAtAreaAtRiskBindingSource.CurrentChanged += riskLevelAtAreaAtRiskBindingSource_CurrentChanged;
            areaAtRiskBindingSource.CurrentChanged += areaAtRiskBindingSource_CurrentChanged;
            areaAtRiskBindingSource.DataSource = riskManagementDAL.AreaAtRisk.GetAllByRiskType(riskType);
            
        }

        /// <summary>
        /// Syncs the test grid to the newly current level. Each Position set here can raise
        /// logicalTestBindingSource_CurrentChanged, which writes that test back to the level and
        /// saves it.
        /// </summary>
        private void riskLevelAtAreaAtRiskBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            // Clearing the filter first restores the full list. That makes the positions set below
            // index into logicalTests and not into a stale filtered list.
            kryptonTextBoxFilter.Text = "";
            // If the filter held text, clearing it has just run kryptonTextBoxFilter_TextChanged,
            // which rebinds the full list.
            if (riskLevelAtAreaAtRiskBindingSource.Current != null)
            {
                var risk = riskLevelAtAreaAtRiskBindingSource.Current as RiskLevelAtAreaAtRisk;
                // Level 1 is the lowest level and never carries a test. Its grid is locked and the
                // selection is forced to the "<None>" entry.
                if (risk.RiskLevel.Level == 1)
                {
                    // Disabling the grid and filter stops the user from picking a test for level
                    // 1; the Position set below still moves the list.
                    logicalTestsKryptonDataGridView.Enabled = false;
                    kryptonTextBoxFilter.Enabled = false;
                    logicalTestBindingSource.Position = 0;
                }
                else
                {
                    logicalTestsKryptonDataGridView.Enabled = true;
                    kryptonTextBoxFilter.Enabled = true;
                    // IndexOf searches the full list, so the placeholder's shift is already
                    // counted.
                    if(risk.LogicalTest != null)
                        logicalTestBindingSource.Position = logicalTests.IndexOf(risk.LogicalTest);
                    else
                        logicalTestBindingSource.Position = 0;
                }
            }
        }

        /// <summary>
        /// Loads the levels of the newly current area. This heads the chain: the level source's
        /// CurrentChanged then positions the test list.
        /// </summary>
        void areaAtRiskBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            if (areaAtRiskBindingSource.Current != null)
            {
                var rmDAL = new RiskManagementDAL(scope);
                var area = areaAtRiskBindingSource.Current as AreaAtRisk;
                // Replacing DataSource resets the level list and raises its CurrentChanged for the
                // new area's levels.
                riskLevelAtAreaAtRiskBindingSource.DataSource = rmDAL.RiskLevelAtAreaAtRisk.GetAllRiskByArea(area);
                // Starts each newly chosen area at its first risk level.
                riskLevelAtAreaAtRiskBindingSource.Position = 0;
            }
            else
            {
                // With no current area, the level list is emptied so no stale levels stay
                // editable.
                riskLevelAtAreaAtRiskBindingSource.Clear();
            }
        }

        /// <summary>
        /// Each test choice has already been saved by logicalTestBindingSource_CurrentChanged, so
        /// OK hands over to the base handler.
        /// </summary>
        protected override void btnOK_Click(object sender, EventArgs e)
        {
            var rmDAL = new RiskManagementDAL(scope);

            base.btnOK_Click(sender, e);
        }

        /// <summary>
        /// Rebuilds the test list for the filter text while trying to keep the current level's test
        /// selected. Every rebind and Position change passes through
        /// logicalTestBindingSource_CurrentChanged and so may save.
        /// </summary>
        private void kryptonTextBoxFilter_TextChanged(object sender, EventArgs e)
        {
            // Blank or whitespace-only filter text shows the full list again, back on the level's
            // test: the new list first shows "<None>", which the handler below saves.
            if (string.IsNullOrWhiteSpace(kryptonTextBoxFilter.Text))
            {
                var level = riskLevelAtAreaAtRiskBindingSource.Current as RiskLevelAtAreaAtRisk;
                var cur = level == null ? null : level.LogicalTest;
                logicalTestBindingSource.DataSource = logicalTests;
                // Example: for a level whose test is at index 3 of logicalTests, the rebind first
                // saves it with no test. Setting Position back to 3 then saves its test again.
                // With no test, the list stays on "<None>", which already matches.
                if (cur != null)
                    logicalTestBindingSource.Position = logicalTests.IndexOf(cur);
            }
            else
            {
                // The level and its test are read before the rebind below, because the rebind
                // overwrites the level's test.
                var logicalTestString = riskLevelAtAreaAtRiskBindingSource.Current as RiskLevelAtAreaAtRisk;
                var cur = logicalTestString == null ? null : logicalTestString.LogicalTest;
                // Case-insensitive substring match on the test name. The "<None>" entry stays only
                // when its name matches the filter text.
                var filtered = new CalviNor.Utils.SortableBindingList<LogicalTest>(logicalTests.Where(x => x.Name.ToLower().Contains(kryptonTextBoxFilter.Text.ToLower())));
                // Mono's grid keeps the old position for the new list and throws when the filtered
                // list is shorter.
                logicalTestBindingSource.Position = 0;
                // The rebind makes the first filtered entry current, and the handler below writes
                // it to the level; an empty result writes a null test.
                logicalTestBindingSource.DataSource = filtered;
                // Keeps the row on the level's current test when that test survives the filter.
                if (filtered.Contains(cur))
                {
                    logicalTestBindingSource.Position = filtered.IndexOf(cur);
                }
                else if (logicalTestString != null)
                {
                    // Puts the previous test back on the level object after the rebind replaced
                    // it; no SaveOrUpdate call follows here.
                    logicalTestString.LogicalTest = cur;
                }

            }
        }   

        /// <summary>
        /// Copies the current grid row onto the current level and saves it. Nothing is written
        /// while no level is current, as during the Load handler's first bind or for an area with
        /// no levels.
        /// </summary>
        private void logicalTestBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            if (riskLevelAtAreaAtRiskBindingSource.Current != null)
            {
                var logicalTestString = logicalTestBindingSource.Current as LogicalTest;
                var riskLevelAtAreaAtRisk = riskLevelAtAreaAtRiskBindingSource.Current as RiskLevelAtAreaAtRisk;
                if (logicalTestString != null && logicalTestString.Name == "<None>")
                {
                    logicalTestString = null;
                }
                riskLevelAtAreaAtRisk.LogicalTest = logicalTestString;
                // Saves on every change of the current test, including positions set by code.
                // Switching area or level therefore writes the level it lands on, and a level 1
                // row is saved with a null test.
                scope.SaveOrUpdate(riskLevelAtAreaAtRisk);
            }
        }

        #region Implementation of Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Clean up any components being used.
            if (disposing)
            {
                // Free the managed components being used
                // Get rid of the embedded controls

                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Designer layout. It wires only the filter's TextChanged, the test source's
        /// CurrentChanged and Load; the area and level handlers are attached in the Load handler.
        /// Each binding source starts bound to a type, so it is empty but exposes that type's
        /// properties to the column and text bindings.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgRiskLevelAtAreaAtRisk));
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.riskLevelKryptonComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonGroupBox1 = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.kryptonTextBoxFilter = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.logicalTestsKryptonDataGridView = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.logicalTestBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.fullTestStringTextBox = new System.Windows.Forms.TextBox();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.areaAtRiskKryptonDataGridView = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.geoReferenceBaseDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.areaAtRiskBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.riskLevelAtAreaAtRiskBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitleLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.riskLevelKryptonComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1.Panel)).BeginInit();
            this.kryptonGroupBox1.Panel.SuspendLayout();
            this.kryptonGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logicalTestsKryptonDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.logicalTestBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.areaAtRiskKryptonDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.areaAtRiskBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riskLevelAtAreaAtRiskBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.kryptonHeaderGroup1);
            resources.ApplyResources(this.panel1, "panel1");
            // 
            // pictureBoxTitleLogo
            // 
            this.pictureBoxTitleLogo.Image = global::CalviNor.RiskManagement.UI.Properties.Resources.RiskLevelPaintFlood;
            // 
            // kryptonHeaderGroup1
            // 
            resources.ApplyResources(this.kryptonHeaderGroup1, "kryptonHeaderGroup1");
            this.kryptonHeaderGroup1.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            // 
            // kryptonHeaderGroup1.Panel
            // 
            resources.ApplyResources(this.kryptonHeaderGroup1.Panel, "kryptonHeaderGroup1.Panel");
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.riskLevelKryptonComboBox);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonGroupBox1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.areaAtRiskKryptonDataGridView);
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup1.ValuesPrimary.Heading");
            this.kryptonHeaderGroup1.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup1.ValuesPrimary.Image")));
            // 
            // riskLevelKryptonComboBox
            // 
            this.riskLevelKryptonComboBox.DropDownWidth = 264;
            resources.ApplyResources(this.riskLevelKryptonComboBox, "riskLevelKryptonComboBox");
            this.riskLevelKryptonComboBox.Name = "riskLevelKryptonComboBox";
            // 
            // kryptonGroupBox1
            // 
            this.kryptonGroupBox1.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelRibbonGalleryGroup;
            this.kryptonGroupBox1.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.HeaderRibbonGalleryGroup;
            resources.ApplyResources(this.kryptonGroupBox1, "kryptonGroupBox1");
            this.kryptonGroupBox1.Name = "kryptonGroupBox1";
            // 
            // kryptonGroupBox1.Panel
            // 
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonTextBoxFilter);
            this.kryptonGroupBox1.Panel.Controls.Add(this.logicalTestsKryptonDataGridView);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonLabel2);
            this.kryptonGroupBox1.Panel.Controls.Add(this.fullTestStringTextBox);
            this.kryptonGroupBox1.Values.Heading = resources.GetString("kryptonGroupBox1.Values.Heading");
            // 
            // kryptonTextBoxFilter
            // 
            resources.ApplyResources(this.kryptonTextBoxFilter, "kryptonTextBoxFilter");
            this.kryptonTextBoxFilter.Name = "kryptonTextBoxFilter";
            this.kryptonTextBoxFilter.TextChanged += new System.EventHandler(this.kryptonTextBoxFilter_TextChanged);
            // 
            // logicalTestsKryptonDataGridView
            // 
            this.logicalTestsKryptonDataGridView.AllowUserToAddRows = false;
            this.logicalTestsKryptonDataGridView.AllowUserToDeleteRows = false;
            this.logicalTestsKryptonDataGridView.AllowUserToResizeRows = false;
            this.logicalTestsKryptonDataGridView.AutoGenerateColumns = false;
            this.logicalTestsKryptonDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.logicalTestsKryptonDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn});
            this.logicalTestsKryptonDataGridView.DataSource = this.logicalTestBindingSource;
            resources.ApplyResources(this.logicalTestsKryptonDataGridView, "logicalTestsKryptonDataGridView");
            this.logicalTestsKryptonDataGridView.MultiSelect = false;
            this.logicalTestsKryptonDataGridView.Name = "logicalTestsKryptonDataGridView";
            this.logicalTestsKryptonDataGridView.ReadOnly = true;
            this.logicalTestsKryptonDataGridView.RowHeadersVisible = false;
            this.logicalTestsKryptonDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.logicalTestsKryptonDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // logicalTestBindingSource
            // 
            this.logicalTestBindingSource.DataSource = typeof(CalviNor.LogicalTests.Domain.LogicalTest);
            this.logicalTestBindingSource.CurrentChanged += new System.EventHandler(this.logicalTestBindingSource_CurrentChanged);
            // 
            // kryptonLabel2
            // 
            resources.ApplyResources(this.kryptonLabel2, "kryptonLabel2");
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Values.Text = resources.GetString("kryptonLabel2.Values.Text");
            // 
            // fullTestStringTextBox
            // 
            this.fullTestStringTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.logicalTestBindingSource, "FullTestString", true));
            resources.ApplyResources(this.fullTestStringTextBox, "fullTestStringTextBox");
            this.fullTestStringTextBox.Name = "fullTestStringTextBox";
            this.fullTestStringTextBox.ReadOnly = true;
            // 
            // kryptonLabel1
            // 
            resources.ApplyResources(this.kryptonLabel1, "kryptonLabel1");
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
            // 
            // areaAtRiskKryptonDataGridView
            // 
            this.areaAtRiskKryptonDataGridView.AllowUserToAddRows = false;
            this.areaAtRiskKryptonDataGridView.AllowUserToDeleteRows = false;
            this.areaAtRiskKryptonDataGridView.AllowUserToResizeRows = false;
            this.areaAtRiskKryptonDataGridView.AutoGenerateColumns = false;
            this.areaAtRiskKryptonDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.areaAtRiskKryptonDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.geoReferenceBaseDataGridViewTextBoxColumn});
            this.areaAtRiskKryptonDataGridView.DataSource = this.areaAtRiskBindingSource;
            resources.ApplyResources(this.areaAtRiskKryptonDataGridView, "areaAtRiskKryptonDataGridView");
            this.areaAtRiskKryptonDataGridView.MultiSelect = false;
            this.areaAtRiskKryptonDataGridView.Name = "areaAtRiskKryptonDataGridView";
            this.areaAtRiskKryptonDataGridView.ReadOnly = true;
            this.areaAtRiskKryptonDataGridView.RowHeadersVisible = false;
            this.areaAtRiskKryptonDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.areaAtRiskKryptonDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // geoReferenceBaseDataGridViewTextBoxColumn
            // 
            this.geoReferenceBaseDataGridViewTextBoxColumn.DataPropertyName = "GeoReferenceBase";
            resources.ApplyResources(this.geoReferenceBaseDataGridViewTextBoxColumn, "geoReferenceBaseDataGridViewTextBoxColumn");
            this.geoReferenceBaseDataGridViewTextBoxColumn.Name = "geoReferenceBaseDataGridViewTextBoxColumn";
            this.geoReferenceBaseDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // areaAtRiskBindingSource
            // 
            this.areaAtRiskBindingSource.DataSource = typeof(RiskManagement.Domain.AreaAtRisk);
            // 
            // riskLevelAtAreaAtRiskBindingSource
            // 
            this.riskLevelAtAreaAtRiskBindingSource.DataSource = typeof(RiskManagement.Domain.RiskLevelAtAreaAtRisk);
            // 
            // DlgRiskLevelAtAreaAtRisk
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.KeyPreview = true;
            this.Name = "DlgRiskLevelAtAreaAtRisk";
            this.Load += new System.EventHandler(this.DlgRiskLevel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitleLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.riskLevelKryptonComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1.Panel)).EndInit();
            this.kryptonGroupBox1.Panel.ResumeLayout(false);
            this.kryptonGroupBox1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1)).EndInit();
            this.kryptonGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.logicalTestsKryptonDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.logicalTestBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.areaAtRiskKryptonDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.areaAtRiskBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riskLevelAtAreaAtRiskBindingSource)).EndInit();
            this.ResumeLayout(false);

        }
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView areaAtRiskKryptonDataGridView;
        private System.Windows.Forms.BindingSource areaAtRiskBindingSource;
        /// <summary>
        /// The filter handler switches it between logicalTests and filtered subsets;
        /// fullTestStringTextBox shows FullTestString of its current item.
        /// </summary>
        private System.Windows.Forms.BindingSource logicalTestBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.TextBox fullTestStringTextBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn geoReferenceBaseDataGridViewTextBoxColumn;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView logicalTestsKryptonDataGridView;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox kryptonGroupBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxFilter;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox riskLevelKryptonComboBox;
        /// <summary>
        /// Shared by the combo box and riskLevelAtAreaAtRiskBindingSource_CurrentChanged; its
        /// Current is the level that each test choice is saved onto.
        /// </summary>
        private System.Windows.Forms.BindingSource riskLevelAtAreaAtRiskBindingSource;

        /// <summary>
        /// Required designer components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}
