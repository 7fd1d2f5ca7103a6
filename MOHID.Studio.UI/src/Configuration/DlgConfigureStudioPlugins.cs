/*
 * Lists the studio plugins in a grid bound through pluginBindingSource and lets the user choose
 * which installed plugins load. On Load the binding source is filled from StudioPluginManager, and
 * if that throws, the full plugin list is used instead. CheckPluginLoadConsistency then forces and
 * locks the Load cell for uninstalled plugins and for plugins whose id is in
 * LicenseHelper.ModelPlugins. Check All and Uncheck All edit the bound objects, rebind, and rerun
 * that pass so the locks come back. OK writes the bound list through the manager.
 */
namespace MOHID.Studio.UI.Configuration
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using CalviNor.Generic.UI.Controls;
    using CalviNor.LicenseManager;

    /// <summary>
    /// The DlgConfigureStudioPlugins.
    /// </summary>
    public partial class DlgConfigureStudioPlugins : GenericForm
    {
        public DlgConfigureStudioPlugins()
        {
            InitializeComponent();
            CreateScope = false;
        }

        #region Events
        private void DlgConfigureStudioPlugins_Load(object sender, EventArgs e)
        {
            try
            {
                // GetStudioPlugins reads the configured plugins file, and any exception it raises
                // goes to the catch below.
                pluginBindingSource.DataSource = StudioPluginManager.Instance.GetStudioPlugins();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Could not load file to configure plugin load/unload \n" + StudioPluginManager.Instance.PluginsFile + "\n" + ex.Message + "\nLoading all plugins", "Plugin Configuration", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // Uses the full plugin list when the configured list cannot be read, so the dialog
                // still opens with data.
                pluginBindingSource.DataSource = StudioPluginManager.Instance.GetAllStudioPlugins();
            }
            // Runs after either branch, so the forced values apply to whichever list ended up
            // bound.
            CheckPluginLoadConsistency();
        }

        /// <summary>
        /// Pairs each grid row with the binding source item at the same index, so it relies on row
        /// order matching the list order. Cells[3] is the fourth column added to the grid, the Load
        /// Plugin? column.
        /// </summary>
        private void CheckPluginLoadConsistency()
        {
            int index = 0;

            foreach (DataGridViewRow row in this.kryptonDataGridView1.Rows)
            {
                StudioPlugin plugin = pluginBindingSource[index] as StudioPlugin;
                // An uninstalled plugin always gets an unchecked, greyed, read-only Load cell.
                if (plugin.InstalledPlugin == false)
                {
                    var cell = row.Cells[3] as DataGridViewCheckBoxCell;
                    cell.Value = false;
                    cell.FlatStyle = FlatStyle.Flat;
                    cell.Style.ForeColor = Color.DarkGray;
                    cell.ReadOnly = true;
                }
                else
                {
                    // An installed plugin whose id, converted to Int64, equals any ModelPlugins
                    // entry is forced on and locked. For example, an id of 12 matches an entry of
                    // 12. Installed plugins with no match stay editable.
                    foreach (var i in LicenseHelper.ModelPlugins)
                    {
                        if (Convert.ToInt64(plugin.PluginId) == (long)i)
                        {
                            var cell = row.Cells[3] as DataGridViewCheckBoxCell;
                            cell.Value = true;
                            cell.FlatStyle = FlatStyle.Flat;
                            cell.Style.ForeColor = Color.DarkGray;
                            cell.ReadOnly = true;
                        }
                    }
                }

                index++;
            }
            // Ends the current cell edit after the cell values have been set directly.
            this.kryptonDataGridView1.EndEdit();
        }

        protected override void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Sends the whole bound list, including user choices and forced values, to the
                // plugins file.
                StudioPluginManager.Instance.WriteStudioPlugins(pluginBindingSource.DataSource as IList<StudioPlugin>);
                MessageBox.Show("Successfully written file with configured plugin to load.\nPlugin configurations will be updated when MOHID Studio restarts.", "Plugin Configuration", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Could not write file with configured plugin load/unload \n" + StudioPluginManager.Instance.PluginsFile + "\n" + ex.Message + "\nPlease verify if the file is not open in other Program + \nOr check Permissions on file folder", "Plugin Configuration", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            // Runs after both success and failure, so a failed write does not stop the base OK
            // handling.
            base.btnOK_Click(sender, e);
        }
        #endregion

        /// <summary>
        /// Changes LoadPlugin only on installed plugins. ResetBindings then rebuilds the rows from
        /// the objects, which is why the consistency pass runs again to restore forced values and
        /// locks.
        /// </summary>
        private void kryptonButtonCheck_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < pluginBindingSource.Count; i++)
            {
                StudioPlugin plugin = pluginBindingSource[i] as StudioPlugin;

                if (plugin.InstalledPlugin)
                    plugin.LoadPlugin = true;
            }

            pluginBindingSource.ResetBindings(false);
            CheckPluginLoadConsistency();
        }

        /// <summary>
        /// Mirrors the Check All handler but clears LoadPlugin. Licensed model plugins are shown
        /// checked again by the consistency pass.
        /// </summary>
        private void kryptonButtonUncheck_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < pluginBindingSource.Count; i++)
            {
                StudioPlugin plugin = pluginBindingSource[i] as StudioPlugin;

                if (plugin.InstalledPlugin)
                    plugin.LoadPlugin = false;
            }

            pluginBindingSource.ResetBindings(false);
            CheckPluginLoadConsistency();
        }
    }
}
