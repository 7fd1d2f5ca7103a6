namespace CalviNor.GIS.UI
{
    partial class DlgDefineCoordinateSystem
    {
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonPanel2 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonTextBoxName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonTextBoxInverseFlat = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonTextBoxSemiMaior = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonComboBox1 = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonRadioButtonCustom = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonRadioButtonPredDefined = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonHeaderGroup2 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonTextBoxNameHorizontalDatum = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel19 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel12 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonTextBoxPPM = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel9 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel10 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel11 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel8 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonTextBoxEz = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonTextBoxEy = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonTextBoxEx = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonTextBoxDz = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonTextBoxDy = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonTextBoxDx = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonHeaderGroup3 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonTextBoxSRID = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel21 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonPanel4 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonLabel20 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonTextBoxNameProjCS = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonTextBoxFalseNorthing = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel18 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonTextBoxFalseEasting = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel17 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonTextBoxScaleFactor = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel14 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonTextBoxCentralMeridian = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel15 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel16 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonTextBoxLatOfOrigin = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonCheckBoxCreatePROJ = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonLabel13 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonTextBoxNameGCS = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitleLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).BeginInit();
            this.kryptonPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).BeginInit();
            this.kryptonHeaderGroup2.Panel.SuspendLayout();
            this.kryptonHeaderGroup2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3.Panel)).BeginInit();
            this.kryptonHeaderGroup3.Panel.SuspendLayout();
            this.kryptonHeaderGroup3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel4)).BeginInit();
            this.kryptonPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.kryptonHeaderGroup3);
            this.panel1.Controls.Add(this.kryptonHeaderGroup2);
            this.panel1.Controls.Add(this.kryptonHeaderGroup1);
            this.panel1.Size = new System.Drawing.Size(519, 582);
            // 
            // kryptonHeaderGroup1
            // 
            this.kryptonHeaderGroup1.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup1.Location = new System.Drawing.Point(4, 6);
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            // 
            // kryptonHeaderGroup1.Panel
            // 
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonPanel2);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonComboBox1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonRadioButtonCustom);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonRadioButtonPredDefined);
            this.kryptonHeaderGroup1.Size = new System.Drawing.Size(509, 185);
            this.kryptonHeaderGroup1.TabIndex = 0;
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = "Ellipsoid";
            this.kryptonHeaderGroup1.ValuesPrimary.Image = null;
            // 
            // kryptonPanel2
            // 
            this.kryptonPanel2.Controls.Add(this.kryptonTextBoxName);
            this.kryptonPanel2.Controls.Add(this.kryptonTextBoxInverseFlat);
            this.kryptonPanel2.Controls.Add(this.kryptonLabel3);
            this.kryptonPanel2.Controls.Add(this.kryptonLabel5);
            this.kryptonPanel2.Controls.Add(this.kryptonLabel4);
            this.kryptonPanel2.Controls.Add(this.kryptonTextBoxSemiMaior);
            this.kryptonPanel2.Enabled = false;
            this.kryptonPanel2.Location = new System.Drawing.Point(24, 79);
            this.kryptonPanel2.Name = "kryptonPanel2";
            this.kryptonPanel2.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.kryptonPanel2.Size = new System.Drawing.Size(477, 78);
            this.kryptonPanel2.TabIndex = 9;
            // 
            // kryptonTextBoxName
            // 
            this.kryptonTextBoxName.Location = new System.Drawing.Point(129, 3);
            this.kryptonTextBoxName.Name = "kryptonTextBoxName";
            this.kryptonTextBoxName.Size = new System.Drawing.Size(168, 20);
            this.kryptonTextBoxName.TabIndex = 3;
            // 
            // kryptonTextBoxInverseFlat
            // 
            this.kryptonTextBoxInverseFlat.Location = new System.Drawing.Point(129, 55);
            this.kryptonTextBoxInverseFlat.Name = "kryptonTextBoxInverseFlat";
            this.kryptonTextBoxInverseFlat.Size = new System.Drawing.Size(168, 20);
            this.kryptonTextBoxInverseFlat.TabIndex = 8;
            this.kryptonTextBoxInverseFlat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(3, 3);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(46, 20);
            this.kryptonLabel3.TabIndex = 4;
            this.kryptonLabel3.Values.Text = "Name:";
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.Location = new System.Drawing.Point(3, 55);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new System.Drawing.Size(110, 20);
            this.kryptonLabel5.TabIndex = 7;
            this.kryptonLabel5.Values.Text = "Inverse Flattening:";
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new System.Drawing.Point(3, 29);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new System.Drawing.Size(123, 20);
            this.kryptonLabel4.TabIndex = 5;
            this.kryptonLabel4.Values.Text = "Semi-major Axis [m]:";
            // 
            // kryptonTextBoxSemiMaior
            // 
            this.kryptonTextBoxSemiMaior.Location = new System.Drawing.Point(129, 29);
            this.kryptonTextBoxSemiMaior.Name = "kryptonTextBoxSemiMaior";
            this.kryptonTextBoxSemiMaior.Size = new System.Drawing.Size(168, 20);
            this.kryptonTextBoxSemiMaior.TabIndex = 6;
            this.kryptonTextBoxSemiMaior.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // kryptonComboBox1
            // 
            this.kryptonComboBox1.DropDownWidth = 477;
            this.kryptonComboBox1.Items.AddRange(new object[] {
            "WGS 84",
            "Hayford 1924",
            "Clark1 1866"});
            this.kryptonComboBox1.Location = new System.Drawing.Point(24, 29);
            this.kryptonComboBox1.Name = "kryptonComboBox1";
            this.kryptonComboBox1.Size = new System.Drawing.Size(477, 21);
            this.kryptonComboBox1.TabIndex = 2;
            // 
            // kryptonRadioButtonCustom
            // 
            this.kryptonRadioButtonCustom.Location = new System.Drawing.Point(10, 53);
            this.kryptonRadioButtonCustom.Name = "kryptonRadioButtonCustom";
            this.kryptonRadioButtonCustom.Size = new System.Drawing.Size(64, 20);
            this.kryptonRadioButtonCustom.TabIndex = 1;
            this.kryptonRadioButtonCustom.Values.Text = "Custom";
            // 
            // kryptonRadioButtonPredDefined
            // 
            this.kryptonRadioButtonPredDefined.Checked = true;
            this.kryptonRadioButtonPredDefined.Location = new System.Drawing.Point(7, 3);
            this.kryptonRadioButtonPredDefined.Name = "kryptonRadioButtonPredDefined";
            this.kryptonRadioButtonPredDefined.Size = new System.Drawing.Size(82, 20);
            this.kryptonRadioButtonPredDefined.TabIndex = 0;
            this.kryptonRadioButtonPredDefined.Values.Text = "Predefined";
            this.kryptonRadioButtonPredDefined.CheckedChanged += new System.EventHandler(this.kryptonRadioButtonPredDefined_CheckedChanged);
            // 
            // kryptonHeaderGroup2
            // 
            this.kryptonHeaderGroup2.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup2.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup2.Location = new System.Drawing.Point(4, 197);
            this.kryptonHeaderGroup2.Name = "kryptonHeaderGroup2";
            // 
            // kryptonHeaderGroup2.Panel
            // 
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonTextBoxNameHorizontalDatum);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel19);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel12);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonTextBoxPPM);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel9);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel10);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel11);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel8);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel7);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonTextBoxEz);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonTextBoxEy);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonTextBoxEx);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonTextBoxDz);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonTextBoxDy);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel6);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonTextBoxDx);
            this.kryptonHeaderGroup2.Size = new System.Drawing.Size(509, 136);
            this.kryptonHeaderGroup2.TabIndex = 1;
            this.kryptonHeaderGroup2.ValuesPrimary.Heading = "Horizontal Datum (Bursa Wolf Shift)";
            this.kryptonHeaderGroup2.ValuesPrimary.Image = null;
            // 
            // kryptonTextBoxNameHorizontalDatum
            // 
            this.kryptonTextBoxNameHorizontalDatum.Location = new System.Drawing.Point(220, 8);
            this.kryptonTextBoxNameHorizontalDatum.Name = "kryptonTextBoxNameHorizontalDatum";
            this.kryptonTextBoxNameHorizontalDatum.Size = new System.Drawing.Size(281, 20);
            this.kryptonTextBoxNameHorizontalDatum.TabIndex = 9;
            this.kryptonTextBoxNameHorizontalDatum.Text = "<Name of the Horizontal Datum>";
            // 
            // kryptonLabel19
            // 
            this.kryptonLabel19.Location = new System.Drawing.Point(7, 8);
            this.kryptonLabel19.Name = "kryptonLabel19";
            this.kryptonLabel19.Size = new System.Drawing.Size(110, 20);
            this.kryptonLabel19.TabIndex = 10;
            this.kryptonLabel19.Values.Text = "Horizontal Datum:";
            // 
            // kryptonLabel12
            // 
            this.kryptonLabel12.Location = new System.Drawing.Point(351, 34);
            this.kryptonLabel12.Name = "kryptonLabel12";
            this.kryptonLabel12.Size = new System.Drawing.Size(38, 20);
            this.kryptonLabel12.TabIndex = 21;
            this.kryptonLabel12.Values.Text = "ppm:";
            // 
            // kryptonTextBoxPPM
            // 
            this.kryptonTextBoxPPM.Location = new System.Drawing.Point(401, 34);
            this.kryptonTextBoxPPM.Name = "kryptonTextBoxPPM";
            this.kryptonTextBoxPPM.Size = new System.Drawing.Size(100, 20);
            this.kryptonTextBoxPPM.TabIndex = 20;
            this.kryptonTextBoxPPM.Text = "0";
            this.kryptonTextBoxPPM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // kryptonLabel9
            // 
            this.kryptonLabel9.Location = new System.Drawing.Point(191, 60);
            this.kryptonLabel9.Name = "kryptonLabel9";
            this.kryptonLabel9.Size = new System.Drawing.Size(26, 20);
            this.kryptonLabel9.TabIndex = 19;
            this.kryptonLabel9.Values.Text = "ey:";
            // 
            // kryptonLabel10
            // 
            this.kryptonLabel10.Location = new System.Drawing.Point(191, 86);
            this.kryptonLabel10.Name = "kryptonLabel10";
            this.kryptonLabel10.Size = new System.Drawing.Size(25, 20);
            this.kryptonLabel10.TabIndex = 18;
            this.kryptonLabel10.Values.Text = "ez:";
            // 
            // kryptonLabel11
            // 
            this.kryptonLabel11.Location = new System.Drawing.Point(191, 34);
            this.kryptonLabel11.Name = "kryptonLabel11";
            this.kryptonLabel11.Size = new System.Drawing.Size(25, 20);
            this.kryptonLabel11.TabIndex = 17;
            this.kryptonLabel11.Values.Text = "ex:";
            // 
            // kryptonLabel8
            // 
            this.kryptonLabel8.Location = new System.Drawing.Point(10, 60);
            this.kryptonLabel8.Name = "kryptonLabel8";
            this.kryptonLabel8.Size = new System.Drawing.Size(26, 20);
            this.kryptonLabel8.TabIndex = 16;
            this.kryptonLabel8.Values.Text = "dy:";
            // 
            // kryptonLabel7
            // 
            this.kryptonLabel7.Location = new System.Drawing.Point(10, 86);
            this.kryptonLabel7.Name = "kryptonLabel7";
            this.kryptonLabel7.Size = new System.Drawing.Size(26, 20);
            this.kryptonLabel7.TabIndex = 15;
            this.kryptonLabel7.Values.Text = "dz:";
            // 
            // kryptonTextBoxEz
            // 
            this.kryptonTextBoxEz.Location = new System.Drawing.Point(220, 86);
            this.kryptonTextBoxEz.Name = "kryptonTextBoxEz";
            this.kryptonTextBoxEz.Size = new System.Drawing.Size(100, 20);
            this.kryptonTextBoxEz.TabIndex = 14;
            this.kryptonTextBoxEz.Text = "0";
            this.kryptonTextBoxEz.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // kryptonTextBoxEy
            // 
            this.kryptonTextBoxEy.Location = new System.Drawing.Point(220, 60);
            this.kryptonTextBoxEy.Name = "kryptonTextBoxEy";
            this.kryptonTextBoxEy.Size = new System.Drawing.Size(100, 20);
            this.kryptonTextBoxEy.TabIndex = 13;
            this.kryptonTextBoxEy.Text = "0";
            this.kryptonTextBoxEy.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // kryptonTextBoxEx
            // 
            this.kryptonTextBoxEx.Location = new System.Drawing.Point(220, 34);
            this.kryptonTextBoxEx.Name = "kryptonTextBoxEx";
            this.kryptonTextBoxEx.Size = new System.Drawing.Size(100, 20);
            this.kryptonTextBoxEx.TabIndex = 12;
            this.kryptonTextBoxEx.Text = "0";
            this.kryptonTextBoxEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // kryptonTextBoxDz
            // 
            this.kryptonTextBoxDz.Location = new System.Drawing.Point(39, 86);
            this.kryptonTextBoxDz.Name = "kryptonTextBoxDz";
            this.kryptonTextBoxDz.Size = new System.Drawing.Size(100, 20);
            this.kryptonTextBoxDz.TabIndex = 11;
            this.kryptonTextBoxDz.Text = "0";
            this.kryptonTextBoxDz.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // kryptonTextBoxDy
            // 
            this.kryptonTextBoxDy.Location = new System.Drawing.Point(39, 60);
            this.kryptonTextBoxDy.Name = "kryptonTextBoxDy";
            this.kryptonTextBoxDy.Size = new System.Drawing.Size(100, 20);
            this.kryptonTextBoxDy.TabIndex = 10;
            this.kryptonTextBoxDy.Text = "0";
            this.kryptonTextBoxDy.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // kryptonLabel6
            // 
            this.kryptonLabel6.Location = new System.Drawing.Point(10, 34);
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Size = new System.Drawing.Size(26, 20);
            this.kryptonLabel6.TabIndex = 9;
            this.kryptonLabel6.Values.Text = "dx:";
            // 
            // kryptonTextBoxDx
            // 
            this.kryptonTextBoxDx.Location = new System.Drawing.Point(39, 34);
            this.kryptonTextBoxDx.Name = "kryptonTextBoxDx";
            this.kryptonTextBoxDx.Size = new System.Drawing.Size(100, 20);
            this.kryptonTextBoxDx.TabIndex = 0;
            this.kryptonTextBoxDx.Text = "0";
            this.kryptonTextBoxDx.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // kryptonHeaderGroup3
            // 
            this.kryptonHeaderGroup3.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup3.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup3.Location = new System.Drawing.Point(4, 339);
            this.kryptonHeaderGroup3.Name = "kryptonHeaderGroup3";
            // 
            // kryptonHeaderGroup3.Panel
            // 
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonTextBoxSRID);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel21);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonPanel4);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonCheckBoxCreatePROJ);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel13);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonTextBoxNameGCS);
            this.kryptonHeaderGroup3.Size = new System.Drawing.Size(509, 237);
            this.kryptonHeaderGroup3.TabIndex = 2;
            this.kryptonHeaderGroup3.ValuesPrimary.Heading = "Coordinate System";
            this.kryptonHeaderGroup3.ValuesPrimary.Image = null;
            // 
            // kryptonTextBoxSRID
            // 
            this.kryptonTextBoxSRID.Location = new System.Drawing.Point(220, 10);
            this.kryptonTextBoxSRID.Name = "kryptonTextBoxSRID";
            this.kryptonTextBoxSRID.Size = new System.Drawing.Size(100, 20);
            this.kryptonTextBoxSRID.TabIndex = 26;
            this.kryptonTextBoxSRID.Text = "0";
            this.kryptonTextBoxSRID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // kryptonLabel21
            // 
            this.kryptonLabel21.Location = new System.Drawing.Point(7, 10);
            this.kryptonLabel21.Name = "kryptonLabel21";
            this.kryptonLabel21.Size = new System.Drawing.Size(39, 20);
            this.kryptonLabel21.TabIndex = 25;
            this.kryptonLabel21.Values.Text = "SRID:";
            // 
            // kryptonPanel4
            // 
            this.kryptonPanel4.Controls.Add(this.kryptonLabel20);
            this.kryptonPanel4.Controls.Add(this.kryptonTextBoxNameProjCS);
            this.kryptonPanel4.Controls.Add(this.kryptonTextBoxFalseNorthing);
            this.kryptonPanel4.Controls.Add(this.kryptonLabel18);
            this.kryptonPanel4.Controls.Add(this.kryptonTextBoxFalseEasting);
            this.kryptonPanel4.Controls.Add(this.kryptonLabel17);
            this.kryptonPanel4.Controls.Add(this.kryptonTextBoxScaleFactor);
            this.kryptonPanel4.Controls.Add(this.kryptonLabel14);
            this.kryptonPanel4.Controls.Add(this.kryptonTextBoxCentralMeridian);
            this.kryptonPanel4.Controls.Add(this.kryptonLabel15);
            this.kryptonPanel4.Controls.Add(this.kryptonLabel16);
            this.kryptonPanel4.Controls.Add(this.kryptonTextBoxLatOfOrigin);
            this.kryptonPanel4.Enabled = false;
            this.kryptonPanel4.Location = new System.Drawing.Point(24, 88);
            this.kryptonPanel4.Name = "kryptonPanel4";
            this.kryptonPanel4.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.kryptonPanel4.Size = new System.Drawing.Size(477, 109);
            this.kryptonPanel4.TabIndex = 10;
            // 
            // kryptonLabel20
            // 
            this.kryptonLabel20.Location = new System.Drawing.Point(8, 3);
            this.kryptonLabel20.Name = "kryptonLabel20";
            this.kryptonLabel20.Size = new System.Drawing.Size(46, 20);
            this.kryptonLabel20.TabIndex = 15;
            this.kryptonLabel20.Values.Text = "Name:";
            // 
            // kryptonTextBoxNameProjCS
            // 
            this.kryptonTextBoxNameProjCS.Location = new System.Drawing.Point(129, 3);
            this.kryptonTextBoxNameProjCS.Name = "kryptonTextBoxNameProjCS";
            this.kryptonTextBoxNameProjCS.Size = new System.Drawing.Size(344, 20);
            this.kryptonTextBoxNameProjCS.TabIndex = 16;
            this.kryptonTextBoxNameProjCS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // kryptonTextBoxFalseNorthing
            // 
            this.kryptonTextBoxFalseNorthing.Location = new System.Drawing.Point(373, 55);
            this.kryptonTextBoxFalseNorthing.Name = "kryptonTextBoxFalseNorthing";
            this.kryptonTextBoxFalseNorthing.Size = new System.Drawing.Size(100, 20);
            this.kryptonTextBoxFalseNorthing.TabIndex = 14;
            this.kryptonTextBoxFalseNorthing.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // kryptonLabel18
            // 
            this.kryptonLabel18.Location = new System.Drawing.Point(253, 55);
            this.kryptonLabel18.Name = "kryptonLabel18";
            this.kryptonLabel18.Size = new System.Drawing.Size(93, 20);
            this.kryptonLabel18.TabIndex = 13;
            this.kryptonLabel18.Values.Text = "False Northing:";
            // 
            // kryptonTextBoxFalseEasting
            // 
            this.kryptonTextBoxFalseEasting.Location = new System.Drawing.Point(373, 29);
            this.kryptonTextBoxFalseEasting.Name = "kryptonTextBoxFalseEasting";
            this.kryptonTextBoxFalseEasting.Size = new System.Drawing.Size(100, 20);
            this.kryptonTextBoxFalseEasting.TabIndex = 12;
            this.kryptonTextBoxFalseEasting.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // kryptonLabel17
            // 
            this.kryptonLabel17.Location = new System.Drawing.Point(253, 29);
            this.kryptonLabel17.Name = "kryptonLabel17";
            this.kryptonLabel17.Size = new System.Drawing.Size(83, 20);
            this.kryptonLabel17.TabIndex = 11;
            this.kryptonLabel17.Values.Text = "False Easting:";
            // 
            // kryptonTextBoxScaleFactor
            // 
            this.kryptonTextBoxScaleFactor.Location = new System.Drawing.Point(129, 81);
            this.kryptonTextBoxScaleFactor.Name = "kryptonTextBoxScaleFactor";
            this.kryptonTextBoxScaleFactor.Size = new System.Drawing.Size(100, 20);
            this.kryptonTextBoxScaleFactor.TabIndex = 10;
            this.kryptonTextBoxScaleFactor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // kryptonLabel14
            // 
            this.kryptonLabel14.Location = new System.Drawing.Point(9, 81);
            this.kryptonLabel14.Name = "kryptonLabel14";
            this.kryptonLabel14.Size = new System.Drawing.Size(78, 20);
            this.kryptonLabel14.TabIndex = 9;
            this.kryptonLabel14.Values.Text = "Scale Factor:";
            // 
            // kryptonTextBoxCentralMeridian
            // 
            this.kryptonTextBoxCentralMeridian.Location = new System.Drawing.Point(129, 55);
            this.kryptonTextBoxCentralMeridian.Name = "kryptonTextBoxCentralMeridian";
            this.kryptonTextBoxCentralMeridian.Size = new System.Drawing.Size(100, 20);
            this.kryptonTextBoxCentralMeridian.TabIndex = 8;
            this.kryptonTextBoxCentralMeridian.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // kryptonLabel15
            // 
            this.kryptonLabel15.Location = new System.Drawing.Point(9, 55);
            this.kryptonLabel15.Name = "kryptonLabel15";
            this.kryptonLabel15.Size = new System.Drawing.Size(104, 20);
            this.kryptonLabel15.TabIndex = 7;
            this.kryptonLabel15.Values.Text = "Central Meridian:";
            // 
            // kryptonLabel16
            // 
            this.kryptonLabel16.Location = new System.Drawing.Point(8, 29);
            this.kryptonLabel16.Name = "kryptonLabel16";
            this.kryptonLabel16.Size = new System.Drawing.Size(109, 20);
            this.kryptonLabel16.TabIndex = 5;
            this.kryptonLabel16.Values.Text = "Latitude of Origin:";
            // 
            // kryptonTextBoxLatOfOrigin
            // 
            this.kryptonTextBoxLatOfOrigin.Location = new System.Drawing.Point(129, 29);
            this.kryptonTextBoxLatOfOrigin.Name = "kryptonTextBoxLatOfOrigin";
            this.kryptonTextBoxLatOfOrigin.Size = new System.Drawing.Size(100, 20);
            this.kryptonTextBoxLatOfOrigin.TabIndex = 6;
            this.kryptonTextBoxLatOfOrigin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // kryptonCheckBoxCreatePROJ
            // 
            this.kryptonCheckBoxCreatePROJ.Location = new System.Drawing.Point(10, 62);
            this.kryptonCheckBoxCreatePROJ.Name = "kryptonCheckBoxCreatePROJ";
            this.kryptonCheckBoxCreatePROJ.Size = new System.Drawing.Size(220, 20);
            this.kryptonCheckBoxCreatePROJ.TabIndex = 24;
            this.kryptonCheckBoxCreatePROJ.Values.Text = "Create Projected Coordinate System";
            this.kryptonCheckBoxCreatePROJ.CheckedChanged += new System.EventHandler(this.kryptonCheckBoxCreatePROJ_CheckedChanged);
            // 
            // kryptonLabel13
            // 
            this.kryptonLabel13.Location = new System.Drawing.Point(7, 36);
            this.kryptonLabel13.Name = "kryptonLabel13";
            this.kryptonLabel13.Size = new System.Drawing.Size(183, 20);
            this.kryptonLabel13.TabIndex = 23;
            this.kryptonLabel13.Values.Text = "GeographicUnprojected Coordinate System:";
            // 
            // kryptonTextBoxNameGCS
            // 
            this.kryptonTextBoxNameGCS.Location = new System.Drawing.Point(220, 36);
            this.kryptonTextBoxNameGCS.Name = "kryptonTextBoxNameGCS";
            this.kryptonTextBoxNameGCS.Size = new System.Drawing.Size(281, 20);
            this.kryptonTextBoxNameGCS.TabIndex = 22;
            this.kryptonTextBoxNameGCS.Text = "<Name of the GeographicUnprojected Coordinate System>";
            // 
            // DlgDefineCoordinateSystem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(519, 652);
            this.HeaderText = "Define Coordinate System";
            this.KeyPreview = true;
            this.Name = "DlgDefineCoordinateSystem";
            this.Text = "Define Coordinate System";
            this.Load += new System.EventHandler(this.DlgDefineCoordinateSystem_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitleLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).EndInit();
            this.kryptonPanel2.ResumeLayout(false);
            this.kryptonPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).EndInit();
            this.kryptonHeaderGroup2.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup2.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).EndInit();
            this.kryptonHeaderGroup2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3.Panel)).EndInit();
            this.kryptonHeaderGroup3.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup3.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).EndInit();
            this.kryptonHeaderGroup3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel4)).EndInit();
            this.kryptonPanel4.ResumeLayout(false);
            this.kryptonPanel4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButtonCustom;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButtonPredDefined;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxInverseFlat;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxSemiMaior;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxName;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel2;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel8;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel7;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxEz;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxEy;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxEx;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxDz;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxDy;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel6;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxDx;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel12;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxPPM;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel9;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel10;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel11;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel13;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxNameGCS;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel4;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxCentralMeridian;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel15;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel16;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxLatOfOrigin;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxCreatePROJ;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxScaleFactor;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel14;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxFalseNorthing;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel18;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxFalseEasting;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel17;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxNameHorizontalDatum;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel19;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel20;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxNameProjCS;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel21;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxSRID;

    }
}
