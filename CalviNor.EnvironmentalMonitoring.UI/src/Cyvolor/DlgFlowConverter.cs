/*
 * Dialog that edits flow converters, the rating-curve coefficients A, B and Hmin, through the
 * shared list base. It defines the grid columns, creates new converters with an empty name and
 * fixed default coefficients, and blocks removal of any converter a periodic download uses. A row
 * counts as valid only when it has a name.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CalviNor.EnvironmentalMonitoring.DAL;
using CalviNor.EnvironmentalMonitoring.Domain;
using CalviNor.EnvironmentalMonitoring.UI.Properties;

namespace CalviNor.EnvironmentalMonitoring.UI
{
    /// <summary>The flow converters (rating curves Q = A·(h − Hmin)^B) the periodic downloads may use.</summary>
    public class DlgFlowConverter : DlgCyvolorListBase<FlowConverter>
    {
        public DlgFlowConverter() : base("Flow Converters") { }

        /// <summary>
        /// Defines the columns before returning the rows; the Name column takes the spare width.
        /// </summary>
        protected override IList<FlowConverter> LoadItems(IEnvironmentalMonitoringDAL dal)
        {
            TextColumn("Name", "Name", 260).AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            TextColumn("A", "A", 100);
            TextColumn("B", "B", 100);
            TextColumn("Hmin", "Hmin", 100);
            return dal.FlowConverter.GetAll();
        }

        protected override FlowConverter NewItem()
        {
            // The empty name keeps IsValid failing until the user names the converter.
            return new FlowConverter(string.Empty, 1, 1, 0);
        }

        /// <summary>A converter a periodic download uses cannot be removed.</summary>
        protected override bool CanRemove(FlowConverter item)
        {
            // Checked only for converters the scope contains; every periodic download is loaded
            // and its converter compared with this one.
            if (scope.Contains(item) && new EnvironmentalMonitoringDAL(scope).PeriodicCyvolorDownload.GetAll().Any(d => d.FlowConverter == item))
            {
                MessageBox.Show("The flow converter '" + item.Name + "' is used by a periodic download.", Resources.DlgFlowConverter_btnRemove_Click_Remove_Flow_Converter, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // Otherwise removal goes ahead only on a Yes.
            return MessageBox.Show(string.Format(Resources.DlgFlowConverter_btnRemove_Click_Do_you_want_to_remove_the_Flow_Converter__0__, item.Name),
                Resources.DlgFlowConverter_btnRemove_Click_Remove_Flow_Converter, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        protected override bool IsValid(FlowConverter item)
        {
            // Only the name is checked; A, B and Hmin are accepted as entered.
            return !string.IsNullOrWhiteSpace(item.Name);
        }

        protected override string InvalidMessage
        {
            get { return Resources.DlgFlowConverterAddOrEdit_btnOK_Click_Invalid_Flow_Converter; }
        }
    }
}
