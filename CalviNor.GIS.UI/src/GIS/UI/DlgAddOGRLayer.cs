/*
 * A WinForms dialog that lets the user pick one of nine radio-button web tile basemaps and inserts
 * it as the bottom layer of the assigned LayerManager. On load, if the manager's projection is
 * missing or is not Web Mercator, it asks whether to switch. On Yes it reprojects the current map
 * extent and zooms to it. Otherwise it disables the choices and sets the result to Cancel. On OK,
 * the checked button's index selects a LayerFactory call, a duplicate layer name is refused, and a
 * failed insert removes the layer if it was already added.
 */
using CalviNor.Generic.UI.Controls;
using CalviNor.GIS.LayerManager;
using BruTile.Web;
using ComponentFactory.Krypton.Toolkit;
using GeoAPI.Geometries;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CalviNor.GIS.UI
{
    public class DlgAddOGRLayer : GenericForm
    {
        #region Private Members

        private KryptonHeaderGroup kryptonHeaderGroup1;
        private KryptonRadioButton kryptonRadioButton2;
        private KryptonRadioButton kryptonRadioButton1;
        private KryptonRadioButton kryptonRadioButton9;
        private KryptonRadioButton kryptonRadioButton8;
        private KryptonRadioButton kryptonRadioButton7;
        private KryptonRadioButton kryptonRadioButton6;
        private KryptonRadioButton kryptonRadioButton5;
        private KryptonRadioButton kryptonRadioButton4;
        private KryptonRadioButton kryptonRadioButton3;
        private KryptonSeparator kryptonSeparator1;
        private KryptonSeparator kryptonSeparator2;
        private CalviNor.GIS.LayerManager.LayerManager layerManager; 
        #endregion
        #region Private Properties

        /// <summary>
        /// Maps the checked radio button to an index, from button1 giving 0 to button9 giving 8. It
        /// throws when no button is checked, which the initial check on button1 in
        /// InitializeComponent normally prevents.
        /// </summary>
        private int num
        {
            get
            {
                if (this.kryptonRadioButton1.Checked)   return 0;    else if (this.kryptonRadioButton2.Checked)   return 1;
                else if (this.kryptonRadioButton3.Checked)  return 2;    else if (this.kryptonRadioButton4.Checked)   return 3;
                else if (this.kryptonRadioButton5.Checked)  return 4;    else if (this.kryptonRadioButton6.Checked)   return 5;
                else if (this.kryptonRadioButton7.Checked)  return 6;    else if (this.kryptonRadioButton8.Checked)   return 7;
                else if (this.kryptonRadioButton9.Checked)  return 8;    else throw new NotSupportedException("Internal Error");
            }
        } 
        #endregion
        #region Public Properties

        /// <summary>
        /// Must be assigned before the dialog loads, since the Load and OK handlers dereference it
        /// without a null check.
        /// </summary>
        public CalviNor.GIS.LayerManager.LayerManager LayerManager
        {
            get { return this.layerManager; }
            set { this.layerManager = value; }
        } 
        #endregion
        #region Constructor

        public DlgAddOGRLayer()
        {
            InitializeComponent();
            this.CreateScope = false;
        } 
        #endregion
        #region Event Handler

        private void DlgAddOGRLayer_Load(object sender, EventArgs e)
        {
            // The question is asked when no projection is set or when
            // LayerManager.CoordinateSystemsAreEqual reports it differs from Web Mercator.
            if(LayerManager.ProjectionInfo == null|| !CalviNor.GIS.LayerManager.LayerManager.CoordinateSystemsAreEqual(LayerManager.ProjectionInfo, DotSpatial.Projections.KnownCoordinateSystems.Projected.World.WebMercator))
            {
                if (MessageBox.Show(Properties.Resources.DlgAddOGRLayer_DlgAddOGRLayer_Load_1, Properties.Resources.DlgAddOGRLayer_DlgAddOGRLayer_Load_Question, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The extent and old projection are read before the projection is replaced, so
                    // the extent can be transformed from the old system to the new one.
                    Envelope e1 = LayerManager.Map.Envelope;
                    DotSpatial.Projections.ProjectionInfo pinfo = LayerManager.ProjectionInfo;
                    LayerManager.ProjectionInfo = DotSpatial.Projections.KnownCoordinateSystems.Projected.World.WebMercator;
                    LayerManager.TransformMouseCoordinatesToWGS84 = true;
                    // With no previous projection there is nothing to transform from, so the view
                    // is left as it is.
                    if (pinfo != null && LayerManager.ProjectionInfo != null)
                    {
                        e1 = DotSpatial.Projections.GeometryTransform.TransformBox(e1, pinfo, LayerManager.ProjectionInfo);
                        this.LayerManager.Map.ZoomToBox(e1);
                    }
                }
                else
                {
                    // Both the No and Cancel answers land here.
                    this.kryptonHeaderGroup1.Enabled = false;
                    this.DialogResult = DialogResult.Cancel;
                }
            }
        }

        protected override void btnOK_Click(object sender, EventArgs e)
        {
            PresistableLayer presistableLayer = null;
            // For example, checking kryptonRadioButton3 gives num 2, which creates the Bing Aerial
            // layer.
            switch (this.num) 
            {
                case 0: presistableLayer = LayerFactory.InitializeMapOsm(); break;
                case 1: presistableLayer = LayerFactory.InitializeMapBing(BingMapType.Roads); break;
                case 2: presistableLayer = LayerFactory.InitializeMapBing(BingMapType.Aerial); break;
                case 3: presistableLayer = LayerFactory.InitializeMapBing(BingMapType.Hybrid); break;
                case 4: presistableLayer = LayerFactory.InitializeMapGoogle(GoogleMapType.GoogleMap); break;
                case 5: presistableLayer = LayerFactory.InitializeMapGoogle(GoogleMapType.GoogleLabels); break;
                case 7: presistableLayer = LayerFactory.InitializeMapGoogle(GoogleMapType.GoogleHybrid); break;
                case 8: presistableLayer = LayerFactory.InitializeMapGoogle(GoogleMapType.GoogleTerrain); break;
                case 6: break;
            }
            if (presistableLayer == null)     throw new NotImplementedException("Not implementented");            
            bool flag1 = false;
            // Exact string comparison of layer names; the scan stops at the first match.
            foreach (PresistableLayer layer1 in (LayerManager.Layers)) 
            {
                if (layer1.LayerName == presistableLayer.LayerName) 
                {                    
                    flag1 = true;
                    break;
                }
            }
            if (flag1) 
            {
                MessageBox.Show(Properties.Resources.DlgAddOGRLayer_btnOK_Click_Layer_with_this_name_already_exists, Properties.Resources.DlgAddOGRLayer_btnOK_Click_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // Setting None keeps the dialog open, so the user can choose a different source.
                this.DialogResult = DialogResult.None;
                return;
            } 
            try 
            {
                this.LayerManager.InsertBottomLayer(presistableLayer);                
            }
            catch (Exception) 
            {
                // The insert may have added the layer before it threw, so it is removed here to
                // avoid leaving a broken layer in the manager.
                if (this.LayerManager.Layers.Contains(presistableLayer))
                {
                    this.LayerManager.RemoveLayer(presistableLayer, true, true);
                }
                MessageBox.Show(Properties.Resources.DlgAddOGRLayer_btnOK_Click_Failed_to_open_GIS_Data_Item, Properties.Resources.DlgAddOGRLayer_btnOK_Click_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.Close();
            }
            // Reached after a successful insert and also after the failure branch, which has
            // already called Close.
            base.btnOK_Click(sender, e);
        } 
        #endregion

        #region Windows Form Designer Functions

        private IContainer components = null; 

        /// <summary>
        /// Disposes the designer's component container, then lets the base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout that applies the positions and texts from the resx resources.
        /// It checks kryptonRadioButton1 by default and wires the Load handler last.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgAddOGRLayer));
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonSeparator2 = new ComponentFactory.Krypton.Toolkit.KryptonSeparator();
            this.kryptonSeparator1 = new ComponentFactory.Krypton.Toolkit.KryptonSeparator();
            this.kryptonRadioButton9 = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonRadioButton8 = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonRadioButton7 = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonRadioButton6 = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonRadioButton5 = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonRadioButton4 = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonRadioButton3 = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonRadioButton2 = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonRadioButton1 = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSeparator2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSeparator1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.kryptonHeaderGroup1);
            resources.ApplyResources(this.panel1, "panel1");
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
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonSeparator2);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonSeparator1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonRadioButton9);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonRadioButton8);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonRadioButton7);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonRadioButton6);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonRadioButton5);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonRadioButton4);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonRadioButton3);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonRadioButton2);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonRadioButton1);
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup1.ValuesPrimary.Heading");
            this.kryptonHeaderGroup1.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup1.ValuesPrimary.Image")));
            // 
            // kryptonSeparator2
            // 
            resources.ApplyResources(this.kryptonSeparator2, "kryptonSeparator2");
            this.kryptonSeparator2.Name = "kryptonSeparator2";
            // 
            // kryptonSeparator1
            // 
            resources.ApplyResources(this.kryptonSeparator1, "kryptonSeparator1");
            this.kryptonSeparator1.Name = "kryptonSeparator1";
            // 
            // kryptonRadioButton9
            // 
            resources.ApplyResources(this.kryptonRadioButton9, "kryptonRadioButton9");
            this.kryptonRadioButton9.Name = "kryptonRadioButton9";
            this.kryptonRadioButton9.Values.Text = resources.GetString("kryptonRadioButton9.Values.Text");
            // 
            // kryptonRadioButton8
            // 
            resources.ApplyResources(this.kryptonRadioButton8, "kryptonRadioButton8");
            this.kryptonRadioButton8.Name = "kryptonRadioButton8";
            this.kryptonRadioButton8.Values.Text = resources.GetString("kryptonRadioButton8.Values.Text");
            // 
            // kryptonRadioButton7
            // 
            resources.ApplyResources(this.kryptonRadioButton7, "kryptonRadioButton7");
            this.kryptonRadioButton7.Name = "kryptonRadioButton7";
            this.kryptonRadioButton7.Values.Text = resources.GetString("kryptonRadioButton7.Values.Text");
            // 
            // kryptonRadioButton6
            // 
            resources.ApplyResources(this.kryptonRadioButton6, "kryptonRadioButton6");
            this.kryptonRadioButton6.Name = "kryptonRadioButton6";
            this.kryptonRadioButton6.Values.Text = resources.GetString("kryptonRadioButton6.Values.Text");
            // 
            // kryptonRadioButton5
            // 
            resources.ApplyResources(this.kryptonRadioButton5, "kryptonRadioButton5");
            this.kryptonRadioButton5.Name = "kryptonRadioButton5";
            this.kryptonRadioButton5.Values.Text = resources.GetString("kryptonRadioButton5.Values.Text");
            // 
            // kryptonRadioButton4
            // 
            resources.ApplyResources(this.kryptonRadioButton4, "kryptonRadioButton4");
            this.kryptonRadioButton4.Name = "kryptonRadioButton4";
            this.kryptonRadioButton4.Values.Text = resources.GetString("kryptonRadioButton4.Values.Text");
            // 
            // kryptonRadioButton3
            // 
            resources.ApplyResources(this.kryptonRadioButton3, "kryptonRadioButton3");
            this.kryptonRadioButton3.Name = "kryptonRadioButton3";
            this.kryptonRadioButton3.Values.Text = resources.GetString("kryptonRadioButton3.Values.Text");
            // 
            // kryptonRadioButton2
            // 
            resources.ApplyResources(this.kryptonRadioButton2, "kryptonRadioButton2");
            this.kryptonRadioButton2.Name = "kryptonRadioButton2";
            this.kryptonRadioButton2.Values.Text = resources.GetString("kryptonRadioButton2.Values.Text");
            // 
            // kryptonRadioButton1
            // 
            this.kryptonRadioButton1.Checked = true;
            resources.ApplyResources(this.kryptonRadioButton1, "kryptonRadioButton1");
            this.kryptonRadioButton1.Name = "kryptonRadioButton1";
            this.kryptonRadioButton1.Values.Text = resources.GetString("kryptonRadioButton1.Values.Text");
            // 
            // DlgAddOGRLayer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.KeyPreview = true;
            this.Name = "DlgAddOGRLayer";
            this.Load += new System.EventHandler(this.DlgAddOGRLayer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSeparator2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSeparator1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
