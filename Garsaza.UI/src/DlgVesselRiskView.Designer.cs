using System;
using System.ComponentModel;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Garsaza.UI
{
    partial class DlgVesselRiskView
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonDataGridView1 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.vesselRiskViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dateTimeOfRiskDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mMSIDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vesselNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.latitudeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.longitudeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vehiclePositionStatusTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.riskValueDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.riskValueCollisionShipToShipDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.riskValuePortCollisionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.riskValueGroundingDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.riskValueFounderingDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.riskValueDriftGroundingDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.riskValueGroundingDuringNavigationDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitleLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vesselRiskViewBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.kryptonHeaderGroup1);
            this.panel1.Size = new System.Drawing.Size(885, 343);
            // 
            // pictureBoxTitleLogo
            // 
            this.pictureBoxTitleLogo.Image = global::Garsaza.UI.Properties.Resources.VesselRisk;
            // 
            // kryptonHeaderGroup1
            // 
            this.kryptonHeaderGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonHeaderGroup1.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup1.Location = new System.Drawing.Point(0, 0);
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            // 
            // kryptonHeaderGroup1.Panel
            // 
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonDataGridView1);
            this.kryptonHeaderGroup1.Size = new System.Drawing.Size(885, 343);
            this.kryptonHeaderGroup1.TabIndex = 0;
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = "List";
            this.kryptonHeaderGroup1.ValuesPrimary.Image = null;
            // 
            // kryptonDataGridView1
            // 
            this.kryptonDataGridView1.AllowUserToAddRows = false;
            this.kryptonDataGridView1.AllowUserToDeleteRows = false;
            this.kryptonDataGridView1.AutoGenerateColumns = false;
            this.kryptonDataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dateTimeOfRiskDataGridViewTextBoxColumn,
            this.mMSIDataGridViewTextBoxColumn,
            this.vesselNameDataGridViewTextBoxColumn,
            this.latitudeDataGridViewTextBoxColumn,
            this.longitudeDataGridViewTextBoxColumn,
            this.vehiclePositionStatusTypeDataGridViewTextBoxColumn,
            this.riskValueDataGridViewTextBoxColumn,
            this.riskValueCollisionShipToShipDataGridViewTextBoxColumn,
            this.riskValuePortCollisionDataGridViewTextBoxColumn,
            this.riskValueGroundingDataGridViewTextBoxColumn,
            this.riskValueFounderingDataGridViewTextBoxColumn,
            this.riskValueDriftGroundingDataGridViewTextBoxColumn,
            this.riskValueGroundingDuringNavigationDataGridViewTextBoxColumn});
            this.kryptonDataGridView1.DataSource = this.vesselRiskViewBindingSource;
            this.kryptonDataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonDataGridView1.Location = new System.Drawing.Point(0, 0);
            this.kryptonDataGridView1.Name = "kryptonDataGridView1";
            this.kryptonDataGridView1.ReadOnly = true;
            this.kryptonDataGridView1.RowHeadersVisible = false;
            this.kryptonDataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.kryptonDataGridView1.Size = new System.Drawing.Size(883, 320);
            this.kryptonDataGridView1.TabIndex = 0;
            // 
            // vesselRiskViewBindingSource
            // 
            this.vesselRiskViewBindingSource.DataSource = typeof(Garsaza.Business.VesselRiskView);
            // 
            // dateTimeOfRiskDataGridViewTextBoxColumn
            // 
            this.dateTimeOfRiskDataGridViewTextBoxColumn.DataPropertyName = "DateTimeOfRisk";
            this.dateTimeOfRiskDataGridViewTextBoxColumn.HeaderText = "DateTimeOfRisk";
            this.dateTimeOfRiskDataGridViewTextBoxColumn.Name = "dateTimeOfRiskDataGridViewTextBoxColumn";
            this.dateTimeOfRiskDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // mMSIDataGridViewTextBoxColumn
            // 
            this.mMSIDataGridViewTextBoxColumn.DataPropertyName = "MMSI";
            this.mMSIDataGridViewTextBoxColumn.HeaderText = "MMSI";
            this.mMSIDataGridViewTextBoxColumn.Name = "mMSIDataGridViewTextBoxColumn";
            this.mMSIDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // vesselNameDataGridViewTextBoxColumn
            // 
            this.vesselNameDataGridViewTextBoxColumn.DataPropertyName = "VesselName";
            this.vesselNameDataGridViewTextBoxColumn.HeaderText = "VesselName";
            this.vesselNameDataGridViewTextBoxColumn.Name = "vesselNameDataGridViewTextBoxColumn";
            this.vesselNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // latitudeDataGridViewTextBoxColumn
            // 
            this.latitudeDataGridViewTextBoxColumn.DataPropertyName = "Latitude";
            this.latitudeDataGridViewTextBoxColumn.HeaderText = "Latitude";
            this.latitudeDataGridViewTextBoxColumn.Name = "latitudeDataGridViewTextBoxColumn";
            this.latitudeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // longitudeDataGridViewTextBoxColumn
            // 
            this.longitudeDataGridViewTextBoxColumn.DataPropertyName = "Longitude";
            this.longitudeDataGridViewTextBoxColumn.HeaderText = "Longitude";
            this.longitudeDataGridViewTextBoxColumn.Name = "longitudeDataGridViewTextBoxColumn";
            this.longitudeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // vehiclePositionStatusTypeDataGridViewTextBoxColumn
            // 
            this.vehiclePositionStatusTypeDataGridViewTextBoxColumn.DataPropertyName = "VehiclePositionStatusType";
            this.vehiclePositionStatusTypeDataGridViewTextBoxColumn.HeaderText = "VehiclePositionStatusType";
            this.vehiclePositionStatusTypeDataGridViewTextBoxColumn.Name = "vehiclePositionStatusTypeDataGridViewTextBoxColumn";
            this.vehiclePositionStatusTypeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // riskValueDataGridViewTextBoxColumn
            // 
            this.riskValueDataGridViewTextBoxColumn.DataPropertyName = "RiskValue";
            this.riskValueDataGridViewTextBoxColumn.HeaderText = "RiskValue";
            this.riskValueDataGridViewTextBoxColumn.Name = "riskValueDataGridViewTextBoxColumn";
            this.riskValueDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // riskValueCollisionShipToShipDataGridViewTextBoxColumn
            // 
            this.riskValueCollisionShipToShipDataGridViewTextBoxColumn.DataPropertyName = "RiskValueCollisionShipToShip";
            this.riskValueCollisionShipToShipDataGridViewTextBoxColumn.HeaderText = "RiskValueCollisionShipToShip";
            this.riskValueCollisionShipToShipDataGridViewTextBoxColumn.Name = "riskValueCollisionShipToShipDataGridViewTextBoxColumn";
            this.riskValueCollisionShipToShipDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // riskValuePortCollisionDataGridViewTextBoxColumn
            // 
            this.riskValuePortCollisionDataGridViewTextBoxColumn.DataPropertyName = "RiskValuePortCollision";
            this.riskValuePortCollisionDataGridViewTextBoxColumn.HeaderText = "RiskValuePortCollision";
            this.riskValuePortCollisionDataGridViewTextBoxColumn.Name = "riskValuePortCollisionDataGridViewTextBoxColumn";
            this.riskValuePortCollisionDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // riskValueGroundingDataGridViewTextBoxColumn
            // 
            this.riskValueGroundingDataGridViewTextBoxColumn.DataPropertyName = "RiskValueGrounding";
            this.riskValueGroundingDataGridViewTextBoxColumn.HeaderText = "RiskValueGrounding";
            this.riskValueGroundingDataGridViewTextBoxColumn.Name = "riskValueGroundingDataGridViewTextBoxColumn";
            this.riskValueGroundingDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // riskValueFounderingDataGridViewTextBoxColumn
            // 
            this.riskValueFounderingDataGridViewTextBoxColumn.DataPropertyName = "RiskValueFoundering";
            this.riskValueFounderingDataGridViewTextBoxColumn.HeaderText = "RiskValueFoundering";
            this.riskValueFounderingDataGridViewTextBoxColumn.Name = "riskValueFounderingDataGridViewTextBoxColumn";
            this.riskValueFounderingDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // riskValueDriftGroundingDataGridViewTextBoxColumn
            // 
            this.riskValueDriftGroundingDataGridViewTextBoxColumn.DataPropertyName = "RiskValueDriftGrounding";
            this.riskValueDriftGroundingDataGridViewTextBoxColumn.HeaderText = "RiskValueDriftGrounding";
            this.riskValueDriftGroundingDataGridViewTextBoxColumn.Name = "riskValueDriftGroundingDataGridViewTextBoxColumn";
            this.riskValueDriftGroundingDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // riskValueGroundingDuringNavigationDataGridViewTextBoxColumn
            // 
            this.riskValueGroundingDuringNavigationDataGridViewTextBoxColumn.DataPropertyName = "RiskValueGroundingDuringNavigation";
            this.riskValueGroundingDuringNavigationDataGridViewTextBoxColumn.HeaderText = "RiskValueGroundingDuringNavigation";
            this.riskValueGroundingDuringNavigationDataGridViewTextBoxColumn.Name = "riskValueGroundingDuringNavigationDataGridViewTextBoxColumn";
            this.riskValueGroundingDuringNavigationDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // DlgVesselRiskView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(885, 413);
            this.HeaderText = "Vessel Risk";
            this.KeyPreview = true;
            this.Name = "DlgVesselRiskView";
            this.Text = "Vessel Risk";
            this.Load += new System.EventHandler(this.DlgVesselRiskView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitleLogo)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vesselRiskViewBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DataGridViewTextBoxColumn vesselRiskTypeDataGridViewTextBoxColumn;
        private KryptonHeaderGroup kryptonHeaderGroup1;
        private KryptonDataGridView kryptonDataGridView1;
        private BindingSource vesselRiskViewBindingSource;
        private IContainer components = null;
        private DataGridViewTextBoxColumn dateTimeOfRiskDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn mMSIDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn vesselNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn latitudeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn longitudeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn vehiclePositionStatusTypeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn riskValueDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn riskValueCollisionShipToShipDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn riskValuePortCollisionDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn riskValueGroundingDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn riskValueFounderingDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn riskValueDriftGroundingDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn riskValueGroundingDuringNavigationDataGridViewTextBoxColumn;
    }
}
