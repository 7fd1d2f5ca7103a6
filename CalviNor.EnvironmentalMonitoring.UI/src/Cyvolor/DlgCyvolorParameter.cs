/*
 * Dialog that edits the CYVOLOR parameters through the shared list base. It defines a grid with
 * the CYVOLOR id, the CYVOLOR name and a choice of product parameter. It refuses to remove a
 * parameter a periodic download uses, and it accepts a row only when the id is positive, the name
 * is not blank and a parameter is chosen.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CalviNor.EnvironmentalMonitoring.DAL;
using CalviNor.EnvironmentalMonitoring.Domain;
using CalviNor.EnvironmentalMonitoring.UI.Properties;
using CalviNor.Shared.DAL;

namespace CalviNor.EnvironmentalMonitoring.UI
{
    /// <summary>The CYVOLOR parameters: their id and name in CYVOLOR and the product's parameter their values are stored under.</summary>
    public class DlgCyvolorParameter : DlgCyvolorListBase<CyvolorParameter>
    {
        public DlgCyvolorParameter() : base("CYVOLOR Parameters") { }

        /// <summary>
        /// Defines the columns before returning the rows. The Parameter choices come from SharedDAL
        /// on the base's scope, sorted and shown by DisplayName.
        /// </summary>
        protected override IList<CyvolorParameter> LoadItems(IEnvironmentalMonitoringDAL dal)
        {
            TextColumn("CYVOLOR ID", "CyvolorID", 90);
            TextColumn("CYVOLOR name", "CyvolorName", 260).AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ChoiceColumn("Parameter", "Parameter", 260, (System.Collections.IList)new SharedDAL(scope).Parameter.GetSortByDisplayName(), "DisplayName");
            return dal.CyvolorParameter.GetAll();
        }

        protected override CyvolorParameter NewItem()
        {
            // Starts with ID 0 and an empty name, so IsValid rejects the row until both are filled
            // in and a parameter is chosen.
            return new CyvolorParameter(0, string.Empty);
        }

        /// <summary>A parameter a periodic download uses cannot be removed.</summary>
        protected override bool CanRemove(CyvolorParameter item)
        {
            // The usage check runs only for items the scope contains. It loads every periodic
            // download and compares each one's parameter with this item.
            if (scope.Contains(item) && new EnvironmentalMonitoringDAL(scope).PeriodicCyvolorDownload.GetAll().Any(d => d.CyvolorParameter == item))
            {
                MessageBox.Show("The parameter '" + item.CyvolorName + "' is used by a periodic download.", Resources.DlgCyvolorParameter_btnRemove_Click_Remove_parameter, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // Otherwise the user confirms; only a Yes answer allows the removal.
            return MessageBox.Show(string.Format(Resources.DlgCyvolorParameter_btnRemove_Click_Do_you_want_to_remove_this_Cyvolor_parameter____0___, item.CyvolorName),
                Resources.DlgCyvolorParameter_btnRemove_Click_Remove_parameter, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        protected override bool IsValid(CyvolorParameter item)
        {
            // Example: ID 12 with the name "Temp" but no parameter chosen is rejected.
            return item.CyvolorID > 0 && !string.IsNullOrWhiteSpace(item.CyvolorName) && item.Parameter != null;
        }

        protected override string InvalidMessage
        {
            get { return Resources.DlgCyvolorParameterAddOrEdit_btnOK_Click_Invalid_Parameter; }
        }
    }
}
