/*
 * Stacks every CollapsingHeaderGroup inside the inherited main panel from top to bottom with a
 * 3-pixel gap, and lays them out again whenever any of them collapses or expands. The Load handler
 * first puts each group in its starting state and subscribes to its CollapsedChanged event. It
 * then runs the layout pass once, so the first layout already uses the collapsed or expanded
 * heights. Controls that are not CollapsingHeaderGroup instances are neither moved nor counted.
 */
namespace PT.FrameworkIntegration.UI.Forms
{
    using System;
    using System.Drawing;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Security.Permissions;
    using System.Windows.Forms;

    using PT.FrameworkIntegration.UI.Controls;

    using ComponentFactory.Krypton.Toolkit;

    public class CollapsablePanelToolWindow : GenericDockableToolWindow
    {
        private System.ComponentModel.IContainer components = null;
        
        public CollapsablePanelToolWindow()
        {
        	this.InitializeComponent();
        }

        /// <summary>
        /// The groups must be initialised before the first layout pass, because the layout reads
        /// each group's current Height.
        /// </summary>
        private void CollapsablePanelToolWindow_Load(object sender, EventArgs e)
        {
            CollapsingHeaderGroup headerGroup;
            foreach (Control control in this.kryptonPanelMain.Controls)
            {
                if (control is CollapsingHeaderGroup)
                {
                    headerGroup = control as CollapsingHeaderGroup;
                    headerGroup.SetInitialState();
                    headerGroup.CollapsedChanged += new EventHandler(this.chg_CollapsingChanged);
                }
            }

            // Runs the layout once now; later passes are triggered only by CollapsedChanged.
            this.chg_CollapsingChanged(sender, e);
        }

        private void chg_CollapsingChanged(object sender, EventArgs e)
        {
            this.kryptonPanelMain.SuspendLayout();
            // Groups are placed in the panel's Controls collection order, not by their designer
            // positions. For example, heights 100 and 40 put the first group at y=3 and the second
            // at 3+100+3=106.
            int newY = 3;
            foreach (Control control in this.kryptonPanelMain.Controls)
            {
                if (control is CollapsingHeaderGroup)
                {
                    control.Location = new Point(3, newY);
                    newY += 3 + control.Height;
                }
            }

            // Layout is suspended around the moves so the panel recalculates once rather than once
            // per group.
            this.kryptonPanelMain.ResumeLayout();
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollapsablePanelToolWindow));
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelMain)).BeginInit();
            this.SuspendLayout();
			// 
			// kryptonPanelMain
			// 
			resources.ApplyResources(this.kryptonPanelMain, "kryptonPanelMain");
			this.kryptonPanelMain.StateNormal.Color1 = System.Drawing.Color.DarkGray;
			this.kryptonPanelMain.StateNormal.Color2 = System.Drawing.Color.LightGray;
            this.kryptonPanelMain.StateNormal.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.BreadCrumbInactive;
            
			// 
			// CollapsablePanelToolWindow
			// 
			resources.ApplyResources(this, "$this");
			this.Name = "CollapsablePanelToolWindow";
			this.Load += new System.EventHandler(this.CollapsablePanelToolWindow_Load);
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanelMain)).EndInit();
			this.ResumeLayout(false);
		}
    }
}
