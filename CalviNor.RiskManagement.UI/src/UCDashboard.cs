/*
 * Shows one area at risk as a coloured gauge inside a collapsible panel, with a header button that
 * takes it out of its manager's list. The constructor keeps the area and the manager and sets the
 * header text. When the control loads, it reads the area again and the risk levels of its risk
 * type, and gives the gauge one colour per level. After that, the manager sets the gauge's level
 * through the DashBoard property, or callers pass a level to RefreshDashboard.
 */
using CalviNor.RiskManagement.Domain;

using PT.FrameworkIntegration.DAL;

using System;
using System.Collections.Generic;
using System.Windows.Forms;

using CalviNor.RiskManagement.DAL;
using CalviNor.RiskManagement.Business;

using CalviNor.Utils;
using ComponentFactory.Krypton.Toolkit;

namespace CalviNor.RiskManagement.UI
{           
    public class UCDashBoard : CalviNor.Generic.UI.Controls.UCCollapsingPanel
    {
        /// <summary>
        /// Replaced on load and by the manager's refreshes, each time with an instance read again
        /// by the same ID.
        /// </summary>
        private AreaAtRisk areaAtRisk;
        private CalviNor.Generic.UI.Controls.DashBoard dashBoard1;
        private ButtonSpecHeaderGroup buttonSpecHeaderGroup1;
        /// <summary>
        /// The header button's click handler calls this manager, so it must be set before the
        /// button can be clicked.
        /// </summary>
        private UCDashBoardManager ucManager;

        /// <summary>
        /// The gauge is created in InitializeComponent, so this is set from construction on, which
        /// AddDashboardControl in the manager requires.
        /// </summary>
        public CalviNor.Generic.UI.Controls.DashBoard DashBoard
        {
            get { return dashBoard1; }
        }

        public AreaAtRisk AreaAtRisk
        {
            get { return areaAtRisk; }
            set { areaAtRisk = value; }
        }

        public UCDashBoardManager UCManager
        {
            get { return ucManager; }
            set { ucManager = value; }
        }        

        public UCDashBoard(AreaAtRisk areaAtRisk, UCDashBoardManager manager)
        {
            // areaAtRisk must not be null; its AreaID becomes the header text.
            InitializeComponent();
                        
            // Must be stored before Load, because InitializeDashBoard reads the area again by this
            // object's ID.
            this.areaAtRisk = areaAtRisk;
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = areaAtRisk.AreaID;
            this.UCManager = manager;
            this.CollapseDirection = CollapseDirections.TopToBottom;
        }

        private void UCDashboard_Load(object sender, EventArgs e)
        {
            InitializeDashBoard();
        }

        private void InitializeDashBoard()
        {
            // Runs on Load, so it is skipped if the control is never shown. It replaces the stored
            // area with a freshly read instance.
            using (ISessionScope scope = BDManagerBaseClass.GetInstance().NewISessionScope())
            {
                IRiskManagementDAL rmDAL = new RiskManagementDAL(scope);

                this.areaAtRisk = rmDAL.AreaAtRisk.GetByID(this.areaAtRisk.ID);

                // Colours follow the risk levels of the area's risk type, sorted by name, and are
                // drawn in inverted order.
                IList<RiskLevel> lstRiskLevels = rmDAL.RiskLevel.GetRiskLevelSortByName(this.areaAtRisk.RiskType.TypeOfRisk);                
                // Holds one colour per level in the order the query returns them; for example,
                // three levels give a three-colour gauge.
                IList<System.Drawing.Color> lstRiskLevelColours = new List<System.Drawing.Color>();
                foreach (RiskLevel rl in lstRiskLevels)
                    lstRiskLevelColours.Add(rl.Color.Color);

                this.dashBoard1.OrderInverted = true;
                // Wraps the list in a new collection, which replaces the colours that
                // InitializeComponent loaded from resources.
                this.dashBoard1.DashBoardColors = new System.Collections.ObjectModel.Collection<System.Drawing.Color>(lstRiskLevelColours);
            }
        }

        public void RefreshDashboard(RiskLevel riskLevel)
        {
            // riskLevel must not be null.
            this.dashBoard1.RefreshDashBoard(riskLevel.Level);
        }

        private void buttonSpecHeaderGroup1_Click(object sender, EventArgs e)
        {
            // Takes the gauge out of the manager's list without disposing it.
            ucManager.RemoveDashboardControl(this);
        }

        #region Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCDashBoard));
            this.dashBoard1 = new CalviNor.Generic.UI.Controls.DashBoard();
            this.buttonSpecHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonHeaderGroup1
            // 
            this.kryptonHeaderGroup1.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup1});
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.dashBoard1);
            resources.ApplyResources(this.kryptonHeaderGroup1, "kryptonHeaderGroup1");
            this.kryptonHeaderGroup1.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup1.ValuesPrimary.Image")));
            // 
            // dashBoard1
            // 
            this.dashBoard1.BackColor = System.Drawing.Color.Transparent;
            this.dashBoard1.Caption = "label1";
            this.dashBoard1.CurrentColor = System.Drawing.Color.Empty;
            this.dashBoard1.DashBoardColors = ((System.Collections.ObjectModel.Collection<System.Drawing.Color>)(resources.GetObject("dashBoard1.DashBoardColors")));
            this.dashBoard1.EnableClick = false;
            this.dashBoard1.LegendFont = new System.Drawing.Font("Times New Roman", 12F);
            resources.ApplyResources(this.dashBoard1, "dashBoard1");
            this.dashBoard1.MaximumText = "";
            this.dashBoard1.MinimumText = "";
            this.dashBoard1.Name = "dashBoard1";
            this.dashBoard1.OrderInverted = true;
            this.dashBoard1.PoiterDirectionClockWise = true;
            this.dashBoard1.ShowCaption = true;
            this.dashBoard1.ShowLegend = true;
            this.dashBoard1.Value = 75D;
            // 
            // buttonSpecHeaderGroup1
            // 
            resources.ApplyResources(this.buttonSpecHeaderGroup1, "buttonSpecHeaderGroup1");
            this.buttonSpecHeaderGroup1.UniqueName = "F0B6A8ED24B240A1F0B6A8ED24B240A1";
            this.buttonSpecHeaderGroup1.Click += new System.EventHandler(this.buttonSpecHeaderGroup1_Click);
            // 
            // UCDashboard
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UCDashBoard";
            this.UncollapsedHeight = 150;
            this.Load += new System.EventHandler(this.UCDashboard_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion        
        #endregion
    }
}
