/*
 * Adds this form's designer-built ribbon tab to a host application's ribbon and opens a modal
 * dialog for each of its buttons. The host calls InitializeModule with its dock panel, ribbon,
 * insertion index and application kind. The tab is inserted at that index, and one configuration
 * button may be removed depending on the kind. Each click handler creates its dialog in a using
 * block, so the dialog is disposed as soon as ShowDialog returns. RefreshModule and SaveModule
 * have empty bodies, and GetReportPanel returns null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using MOHID.Operational.Business;

using WeifenLuo.WinFormsUI.Docking;

using DotSpatial.Controls.RibbonControls;

using CalviNor.Generic.UI.Controls;
using CalviNor.Utils;

namespace MOHID.Operational.UI
{
    using CalviNor.Generic.UI.Controls;
    using DotSpatial.Controls.RibbonControls;
    using WeifenLuo.WinFormsUI.Docking;
    public partial class OperationalModule : Form, IPlugInModule
    {
        public DockPanel DockPanel { get; set; }

        public Ribbon Ribbon { get; set; }

        public int RibbonIndex { get; set; }

        public CalviNorApplications CalviNorAplication { get; set; }

        public OperationalModule()
        {
            // InitializeComponent builds ribbonTab1 with its panels and buttons and wires the
            // click handlers, so it must run before InitializeModule inserts that tab into the
            // host ribbon.
            InitializeComponent();
        }

        public void InitializeModule(SplashScreenHandler splash,
                            DockPanel dockPanelMain, Ribbon ribbonMain,
                            int index, CalviNorApplications application)
        {
            DockPanel = dockPanelMain;
            Ribbon = ribbonMain;
            RibbonIndex = index;
            CalviNorAplication = application;

            splash.SetNewMessage("Starting Operational Models");

            // The host ribbon receives ribbonTab1 itself, so removing items from this form's
            // panels afterwards changes what the host ribbon shows.
            Ribbon.Tabs.Insert(RibbonIndex, ribbonTab1);
            // HydroDynamic removes the Hydrodynamic button and HydroLogic removes the Hydrological
            // button. The two Meteo kinds, and any value not listed here, keep every configuration
            // item.
            switch (CalviNorAplication)
            {
                case CalviNorApplications.HydroDynamic:
                    ribbonPanelConfiguration.Items.Remove(ribbonButtonHydrodynamic);
                    break;
                case CalviNorApplications.HydroLogic:
                    ribbonPanelConfiguration.Items.Remove(ribbonButtonHydrological);
                    break;
                case CalviNorApplications.MeteoDynamic:
                    break;
                case CalviNorApplications.MeteoStatistical:
                    break;
            }
        }

        public void RefreshModule()
        {
        }

        public void SaveModule()
        {
        }

        private void ribbonButtonConfigureMeteoModel_Click(object sender, EventArgs e)
        {
            using (DlgModelDomainRemote dlg = new DlgModelDomainRemote())
            {
                dlg.ShowDialog();
            }
        }

        private void ribbonButtonConfigHydroModels_Click(object sender, EventArgs e)
        {
            using (DlgModelDomainLocal dlg = new DlgModelDomainLocal())
            {
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the same local-domain dialog type as the Hydrological button.
        /// </summary>
        private void ribbonButtonHydrodynamic_Click(object sender, EventArgs e)
        {
            using (DlgModelDomainLocal dlg = new DlgModelDomainLocal())
            {
                dlg.ShowDialog();
            }
        }

        private void ribbonButtonOperationalConfig_Click(object sender, EventArgs e)
        {
            using (DlgOperationalConfiguration dlg = new DlgOperationalConfiguration())
            {
                dlg.ShowDialog();
            }
        }

        private void ribbonButtonImportResults_Click(object sender, EventArgs e)
        {
            using (DlgImportHDFFile dlg = new DlgImportHDFFile())
            {
                dlg.ShowDialog();
            }
        }

        private void ribbonButtonInitialConditions_Click(object sender, EventArgs e)
        {
            MessageBox.Show("We are working on it!", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void ribbonButtonAddFileWatcherTS_Click(object sender, EventArgs e)
        {
            using (DlgImportFileFromDrive dlg = new DlgImportFileFromDrive())
            {
                // One dialog type serves both watcher buttons. Setting this flag to true selects
                // time series, while the HDF watcher handler sets it to false. The flag is set
                // before ShowDialog because the modal call returns only after the dialog closes.
                dlg.IsTheFileTypeTimeSeries = true;
                dlg.ShowDialog();
            }
        }

        private void ribbonButtonAddFileWatcherHDF_Click(object sender, EventArgs e)
        {
            using (DlgImportFileFromDrive dlg = new DlgImportFileFromDrive())
            {
                dlg.IsTheFileTypeTimeSeries = false;
                dlg.ShowDialog();
            }
        }

        private void ribbonButtonModelRuns_Click(object sender, EventArgs e)
        {
            using (DlgModelRun dlg = new DlgModelRun())
            {
                dlg.ShowDialog();
            }
        }

        private void ribbonButtonRestartFiles_Click(object sender, EventArgs e)
        {
            using (DlgRestartFiles dlg = new DlgRestartFiles())
            {
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// The designer wires this handler to the Result Files button.
        /// </summary>
        private void ribbonButtonHDFFiles_Click(object sender, EventArgs e)
        {
            using (DlgHDFFileInModelRun dlg = new DlgHDFFileInModelRun())
            {
                dlg.ShowDialog();
            }
        }

        private void ribbonButtonResultDataSets_Click(object sender, EventArgs e)
        {
            using (DlgHDFDataSetInModelRun dlg = new DlgHDFDataSetInModelRun())
            {
                dlg.ShowDialog();
            }
        }

        public RibbonPanel GetReportPanel()
        {
            return null;
        }
    }
}
