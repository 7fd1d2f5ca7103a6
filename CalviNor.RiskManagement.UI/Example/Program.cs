using System;
using System.Windows.Forms;
using CalviNor.BDManager;
using CalviNor.RiskManagement.Business;

namespace CalviNor.RiskManagement.Example
{
    /// <summary>
    /// The example host of the risk management screens: gives the program database the tables it lacks, sets
    /// up the flood risk type and its levels (067 RiskManagementDeploy) and shows the main window.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            bool created;
            string error = BDManagerBaseClassNH.SetupDataBasePgSQLServer(false, out created);
            if (error != "")
            {
                MessageBox.Show(error, "Database");
                return;
            }
            RiskManagementDeploy.SetUpFloodRisk();
            Application.Run(new MainForm());
        }
    }
}
