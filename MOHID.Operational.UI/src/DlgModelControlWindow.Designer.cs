namespace MOHID.Operational.UI
{
    partial class DlgModelControlWindow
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
            kryptonSplitContainer1 = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            ucCurrentDateTimeController1 = new CalviNor.Generic.UI.Controls.UCCurrentDateTimeController();
            ((System.ComponentModel.ISupportInitialize)kryptonSplitContainer1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)kryptonSplitContainer1.Panel1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)kryptonSplitContainer1.Panel2).BeginInit();
            kryptonSplitContainer1.Panel2.SuspendLayout();
            kryptonSplitContainer1.SuspendLayout();
            SuspendLayout();
            //
            // kryptonSplitContainer1
            //
            kryptonSplitContainer1.ContainerBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.FormMain;
            kryptonSplitContainer1.Cursor = System.Windows.Forms.Cursors.Default;
            kryptonSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            kryptonSplitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            kryptonSplitContainer1.Location = new System.Drawing.Point(0, 0);
            kryptonSplitContainer1.Name = "kryptonSplitContainer1";
            kryptonSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            kryptonSplitContainer1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            //
            // kryptonSplitContainer1.Panel1
            //
            kryptonSplitContainer1.Panel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            kryptonSplitContainer1.Panel1.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.FormMain;
            //
            // kryptonSplitContainer1.Panel2
            //
            kryptonSplitContainer1.Panel2.Controls.Add(ucCurrentDateTimeController1);
            kryptonSplitContainer1.Panel2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            kryptonSplitContainer1.Panel2.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.FormMain;
            kryptonSplitContainer1.SeparatorStyle = ComponentFactory.Krypton.Toolkit.SeparatorStyle.LowProfile;
            kryptonSplitContainer1.Size = new System.Drawing.Size(353, 436);
            kryptonSplitContainer1.SplitterDistance = 235;
            kryptonSplitContainer1.TabIndex = 0;
            //
            // ucCurrentDateTimeController1
            //
            ucCurrentDateTimeController1.CollapseDirection = CalviNor.Generic.UI.Controls.UCCollapsingPanel.CollapseDirections.None;
            ucCurrentDateTimeController1.Dock = System.Windows.Forms.DockStyle.Fill;
            ucCurrentDateTimeController1.Location = new System.Drawing.Point(0, 0);
            ucCurrentDateTimeController1.Name = "ucCurrentDateTimeController1";
            ucCurrentDateTimeController1.Size = new System.Drawing.Size(353, 196);
            ucCurrentDateTimeController1.TabIndex = 0;
            //
            // DlgModelControlWindow
            //
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(353, 436);
            Controls.Add(kryptonSplitContainer1);
            Name = "DlgModelControlWindow";
            ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.DockLeft;
            TabText = "DlgModelControlWindow";
            Text = "DlgModelControlWindow";
            Load += DlgModelControlWindow_Load;
            ((System.ComponentModel.ISupportInitialize)kryptonSplitContainer1.Panel1).EndInit();
            ((System.ComponentModel.ISupportInitialize)kryptonSplitContainer1.Panel2).EndInit();
            kryptonSplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)kryptonSplitContainer1).EndInit();
            kryptonSplitContainer1.ResumeLayout(false);
            ResumeLayout(false);
        }



        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer kryptonSplitContainer1;
        private CalviNor.Generic.UI.Controls.UCCurrentDateTimeController ucCurrentDateTimeController1;
    }
}
