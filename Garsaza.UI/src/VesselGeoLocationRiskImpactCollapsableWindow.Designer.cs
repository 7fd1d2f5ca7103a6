namespace Garsaza.UI
{
	partial class VesselGeoLocationRiskImpactCollapsableWindow
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.kryptonDataGridViewVesselGeoLocationRisks = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
			this.vesselGeoLocationRiskViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.dateTimeOfRiskDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.latitudeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.longitudeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.geoLocationDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.MMSI = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.geoRiskCollisionShipToShipDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.geoRiskPortCollisionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.geoRiskGroundingDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.geoRiskFounderingDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.geoRiskDriftGroundingDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.geoRiskGroundingDuringNavigationDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.geoRiskDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.fcdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridViewVesselGeoLocationRisks)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.vesselGeoLocationRiskViewBindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// kryptonDataGridViewVesselGeoLocationRisks
			// 
			this.kryptonDataGridViewVesselGeoLocationRisks.AllowUserToAddRows = false;
			this.kryptonDataGridViewVesselGeoLocationRisks.AllowUserToDeleteRows = false;
			this.kryptonDataGridViewVesselGeoLocationRisks.AutoGenerateColumns = false;
			this.kryptonDataGridViewVesselGeoLocationRisks.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.kryptonDataGridViewVesselGeoLocationRisks.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.dateTimeOfRiskDataGridViewTextBoxColumn,
				this.latitudeDataGridViewTextBoxColumn,
				this.longitudeDataGridViewTextBoxColumn,
				this.geoLocationDataGridViewTextBoxColumn,
				this.MMSI,
				this.geoRiskCollisionShipToShipDataGridViewTextBoxColumn,
				this.geoRiskPortCollisionDataGridViewTextBoxColumn,
				this.geoRiskGroundingDataGridViewTextBoxColumn,
				this.geoRiskFounderingDataGridViewTextBoxColumn,
				this.geoRiskDriftGroundingDataGridViewTextBoxColumn,
				this.geoRiskGroundingDuringNavigationDataGridViewTextBoxColumn,
				this.geoRiskDataGridViewTextBoxColumn,
				this.fcdDataGridViewTextBoxColumn});
			this.kryptonDataGridViewVesselGeoLocationRisks.DataSource = this.vesselGeoLocationRiskViewBindingSource;
			this.kryptonDataGridViewVesselGeoLocationRisks.Dock = System.Windows.Forms.DockStyle.Fill;
			this.kryptonDataGridViewVesselGeoLocationRisks.Location = new System.Drawing.Point(0, 0);
			this.kryptonDataGridViewVesselGeoLocationRisks.Name = "kryptonDataGridViewVesselGeoLocationRisks";
			this.kryptonDataGridViewVesselGeoLocationRisks.ReadOnly = true;
			this.kryptonDataGridViewVesselGeoLocationRisks.RowHeadersVisible = false;
			this.kryptonDataGridViewVesselGeoLocationRisks.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.kryptonDataGridViewVesselGeoLocationRisks.Size = new System.Drawing.Size(560, 322);
			this.kryptonDataGridViewVesselGeoLocationRisks.TabIndex = 0;
			// 
			// vesselGeoLocationRiskViewBindingSource
			// 
			this.vesselGeoLocationRiskViewBindingSource.DataSource = typeof(Garsaza.Business.VesselGeoLocationRiskView);
			// 
			// dateTimeOfRiskDataGridViewTextBoxColumn
			// 
			this.dateTimeOfRiskDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.dateTimeOfRiskDataGridViewTextBoxColumn.DataPropertyName = "DateTimeOfRisk";
			this.dateTimeOfRiskDataGridViewTextBoxColumn.HeaderText = "DateTimeOfRisk";
			this.dateTimeOfRiskDataGridViewTextBoxColumn.Name = "dateTimeOfRiskDataGridViewTextBoxColumn";
			this.dateTimeOfRiskDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// latitudeDataGridViewTextBoxColumn
			// 
			this.latitudeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.latitudeDataGridViewTextBoxColumn.DataPropertyName = "Latitude";
			this.latitudeDataGridViewTextBoxColumn.HeaderText = "Latitude";
			this.latitudeDataGridViewTextBoxColumn.Name = "latitudeDataGridViewTextBoxColumn";
			this.latitudeDataGridViewTextBoxColumn.ReadOnly = true;
			this.latitudeDataGridViewTextBoxColumn.Width = 70;
			// 
			// longitudeDataGridViewTextBoxColumn
			// 
			this.longitudeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.longitudeDataGridViewTextBoxColumn.DataPropertyName = "Longitude";
			this.longitudeDataGridViewTextBoxColumn.HeaderText = "Longitude";
			this.longitudeDataGridViewTextBoxColumn.Name = "longitudeDataGridViewTextBoxColumn";
			this.longitudeDataGridViewTextBoxColumn.ReadOnly = true;
			this.longitudeDataGridViewTextBoxColumn.Width = 70;
			// 
			// geoLocationDataGridViewTextBoxColumn
			// 
			this.geoLocationDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.geoLocationDataGridViewTextBoxColumn.DataPropertyName = "GeoLocation";
			this.geoLocationDataGridViewTextBoxColumn.HeaderText = "GeoLocation";
			this.geoLocationDataGridViewTextBoxColumn.MinimumWidth = 50;
			this.geoLocationDataGridViewTextBoxColumn.Name = "geoLocationDataGridViewTextBoxColumn";
			this.geoLocationDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// MMSI
			// 
			this.MMSI.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.MMSI.DataPropertyName = "MMSI";
			this.MMSI.HeaderText = "MMSI";
			this.MMSI.Name = "MMSI";
			this.MMSI.ReadOnly = true;
			this.MMSI.Width = 70;
			// 
			// geoRiskCollisionShipToShipDataGridViewTextBoxColumn
			// 
			this.geoRiskCollisionShipToShipDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.geoRiskCollisionShipToShipDataGridViewTextBoxColumn.DataPropertyName = "GeoRiskCollisionShipToShip";
			this.geoRiskCollisionShipToShipDataGridViewTextBoxColumn.HeaderText = "GeoRiskCollisionShipToShip";
			this.geoRiskCollisionShipToShipDataGridViewTextBoxColumn.Name = "geoRiskCollisionShipToShipDataGridViewTextBoxColumn";
			this.geoRiskCollisionShipToShipDataGridViewTextBoxColumn.ReadOnly = true;
			this.geoRiskCollisionShipToShipDataGridViewTextBoxColumn.Width = 70;
			// 
			// geoRiskPortCollisionDataGridViewTextBoxColumn
			// 
			this.geoRiskPortCollisionDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.geoRiskPortCollisionDataGridViewTextBoxColumn.DataPropertyName = "GeoRiskPortCollision";
			this.geoRiskPortCollisionDataGridViewTextBoxColumn.HeaderText = "GeoRiskPortCollision";
			this.geoRiskPortCollisionDataGridViewTextBoxColumn.Name = "geoRiskPortCollisionDataGridViewTextBoxColumn";
			this.geoRiskPortCollisionDataGridViewTextBoxColumn.ReadOnly = true;
			this.geoRiskPortCollisionDataGridViewTextBoxColumn.Width = 70;
			// 
			// geoRiskGroundingDataGridViewTextBoxColumn
			// 
			this.geoRiskGroundingDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.geoRiskGroundingDataGridViewTextBoxColumn.DataPropertyName = "GeoRiskGrounding";
			this.geoRiskGroundingDataGridViewTextBoxColumn.HeaderText = "GeoRiskGrounding";
			this.geoRiskGroundingDataGridViewTextBoxColumn.Name = "geoRiskGroundingDataGridViewTextBoxColumn";
			this.geoRiskGroundingDataGridViewTextBoxColumn.ReadOnly = true;
			this.geoRiskGroundingDataGridViewTextBoxColumn.Width = 70;
			// 
			// geoRiskFounderingDataGridViewTextBoxColumn
			// 
			this.geoRiskFounderingDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.geoRiskFounderingDataGridViewTextBoxColumn.DataPropertyName = "GeoRiskFoundering";
			this.geoRiskFounderingDataGridViewTextBoxColumn.HeaderText = "GeoRiskFoundering";
			this.geoRiskFounderingDataGridViewTextBoxColumn.Name = "geoRiskFounderingDataGridViewTextBoxColumn";
			this.geoRiskFounderingDataGridViewTextBoxColumn.ReadOnly = true;
			this.geoRiskFounderingDataGridViewTextBoxColumn.Width = 70;
			// 
			// geoRiskDriftGroundingDataGridViewTextBoxColumn
			// 
			this.geoRiskDriftGroundingDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.geoRiskDriftGroundingDataGridViewTextBoxColumn.DataPropertyName = "GeoRiskDriftGrounding";
			this.geoRiskDriftGroundingDataGridViewTextBoxColumn.HeaderText = "GeoRiskDriftGrounding";
			this.geoRiskDriftGroundingDataGridViewTextBoxColumn.Name = "geoRiskDriftGroundingDataGridViewTextBoxColumn";
			this.geoRiskDriftGroundingDataGridViewTextBoxColumn.ReadOnly = true;
			this.geoRiskDriftGroundingDataGridViewTextBoxColumn.Width = 70;
			// 
			// geoRiskGroundingDuringNavigationDataGridViewTextBoxColumn
			// 
			this.geoRiskGroundingDuringNavigationDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.geoRiskGroundingDuringNavigationDataGridViewTextBoxColumn.DataPropertyName = "GeoRiskGroundingDuringNavigation";
			this.geoRiskGroundingDuringNavigationDataGridViewTextBoxColumn.HeaderText = "GeoRiskGroundingDuringNavigation";
			this.geoRiskGroundingDuringNavigationDataGridViewTextBoxColumn.Name = "geoRiskGroundingDuringNavigationDataGridViewTextBoxColumn";
			this.geoRiskGroundingDuringNavigationDataGridViewTextBoxColumn.ReadOnly = true;
			this.geoRiskGroundingDuringNavigationDataGridViewTextBoxColumn.Width = 70;
			// 
			// geoRiskDataGridViewTextBoxColumn
			// 
			this.geoRiskDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.geoRiskDataGridViewTextBoxColumn.DataPropertyName = "GeoRisk";
			this.geoRiskDataGridViewTextBoxColumn.HeaderText = "GeoRisk";
			this.geoRiskDataGridViewTextBoxColumn.Name = "geoRiskDataGridViewTextBoxColumn";
			this.geoRiskDataGridViewTextBoxColumn.ReadOnly = true;
			this.geoRiskDataGridViewTextBoxColumn.Width = 70;
			// 
			// fcdDataGridViewTextBoxColumn
			// 
			this.fcdDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.fcdDataGridViewTextBoxColumn.DataPropertyName = "Fcd";
			this.fcdDataGridViewTextBoxColumn.HeaderText = "Fcd";
			this.fcdDataGridViewTextBoxColumn.Name = "fcdDataGridViewTextBoxColumn";
			this.fcdDataGridViewTextBoxColumn.ReadOnly = true;
			this.fcdDataGridViewTextBoxColumn.Width = 50;
			// 
			// VesselGeoLocationRiskImpactCollapsableWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(560, 322);
			this.Controls.Add(this.kryptonDataGridViewVesselGeoLocationRisks);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.HideOnClose = true;
			this.Name = "VesselGeoLocationRiskImpactCollapsableWindow";
			this.Text = "Vessel-GeoLocation Risk Impact";
			this.Load += new System.EventHandler(this.VesselGeoLocationRiskImpactCollapsableWindow_Load);
			((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridViewVesselGeoLocationRisks)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.vesselGeoLocationRiskViewBindingSource)).EndInit();
			this.ResumeLayout(false);
		}

		private ComponentFactory.Krypton.Toolkit.KryptonDataGridView kryptonDataGridViewVesselGeoLocationRisks;
		private System.Windows.Forms.BindingSource vesselGeoLocationRiskViewBindingSource;
		private System.Windows.Forms.DataGridViewTextBoxColumn dateTimeOfRiskDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn latitudeDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn longitudeDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn geoLocationDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn MMSI;
		private System.Windows.Forms.DataGridViewTextBoxColumn geoRiskCollisionShipToShipDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn geoRiskPortCollisionDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn geoRiskGroundingDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn geoRiskFounderingDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn geoRiskDriftGroundingDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn geoRiskGroundingDuringNavigationDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn geoRiskDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn fcdDataGridViewTextBoxColumn;
	}
}
