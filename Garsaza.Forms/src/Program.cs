using System;
using System.Windows.Forms;
using PT.FrameworkIntegration.DAL;

namespace Garsaza.Forms
{
    /// <summary>
    /// CompanyType is set first so the shared data layer knows the client edition before MainForm
    /// uses it.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            //--> Set Company type
            BDManagerBaseClass.CompanyType = BDManagerBaseClass.CompanyTypes.Garsaza;

            //--> MainForm Loading
            Application.EnableVisualStyles();
            // Must run before any window or control is created, otherwise WinForms throws; Run
            // blocks until MainForm closes.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
