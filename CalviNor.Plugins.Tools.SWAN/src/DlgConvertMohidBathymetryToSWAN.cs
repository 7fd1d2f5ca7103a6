/*
 * Converts a bathymetry grid layer chosen from the layer manager into a SWAN .bty file. On load it
 * fills the layer list with FastGridDataLayer layers, follows the explorer's selected simulation,
 * and sets which destination controls are enabled. The convert handler checks the input for the
 * chosen mode. In update mode it builds the destination inside the selected SWAN project's digital
 * terrain directory and reads the path of that simulation's SWAN data file. In file-only mode it
 * writes to the path the user picked. Both modes end in one call to
 * SWANUtils.ConvertMOHIDBathymToSWAN.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalviNor.GIS.LayerManager;
using MOHID.Studio.DAL;
using MOHID.Studio.UI.Tools;
using PT.FrameworkIntegration.DAL;
using PT.FrameworkIntegration.UI;

namespace CalviNor.Plugins.Tools.SWAN
{
	public partial class DlgConvertMohidBathymetryToSWAN : GenericMapToolWindow
	{
		public DlgConvertMohidBathymetryToSWAN()
		{
			this.InitializeComponent();
		}

		private void DlgConvertMohidBathymetryToSWAN_Load(object sender, EventArgs e)
		{
			this.Text = "Convert MOHID To SWAN";

			// The designer sets Checked before it attaches this handler, so the enable states are
			// applied here once. The null event argument is not read by the handler.
			this.kryptonRadioButton1_CheckedChanged(this, null);

			//Get the grid layers that can be converted to SWAN bathymetry
			this.presistableLayerBindingSource.DataSource =
				this.LayerManager.GetLayerByType(typeof(SharpMap.Layers.FastGridDataLayer));
			// Subscribing and then calling the handler once shows a simulation that was already
			// selected before the dialog opened.
			this.ExplorerWindow.CurrentNodeChanged += _explorerWindow_CurrentNodeChanged;
			_explorerWindow_CurrentNodeChanged(this, null);
		}

		private void kryptonButtonSave_Click(object sender, EventArgs e)
		{
			this.saveFileDialog1.Filter = "SWAN Bathymetry|*.bty|All Files|*.*";
			// Reopens the dialog in the folder of the previous choice. With no earlier path, the
			// dialog's default folder is used.
			if (!String.IsNullOrEmpty(this.kryptonTextBox3.Text))
			{
				this.saveFileDialog1.InitialDirectory = Path.GetDirectoryName(this.kryptonTextBox3.Text);
			}

			this.saveFileDialog1.FileName = this.kryptonTextBox3.Text;
			if (saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				this.kryptonTextBox3.Text = saveFileDialog1.FileName;
			}
		}

		private void kryptonButtonConvert_Click(object sender, EventArgs e)
		{
			//If nothing to convert, return
			if (this.presistableLayerBindingSource.Current == null)
			{
				MessageBox.Show("No import file given", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			
			// Update mode needs only a simulation name, and file-only mode needs only a
			// destination path. Each mode ignores the other mode's field.
			if (this.kryptonRadioButton1.Checked)
			{
				if (String.IsNullOrEmpty(this.kryptonTextBoxSimulation.Text))
				{
					MessageBox.Show("No simulation given", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}
			else
			{
				if (String.IsNullOrEmpty(this.kryptonTextBox3.Text))
				{
					MessageBox.Show("No destination file name given", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}

			try
			{
				PresistableLayer layer = this.presistableLayerBindingSource.Current as PresistableLayer;

				string fileNameSource = "";
				// In file-only mode this typed path is used as is, and fileNameSource stays empty.
				string fileNameDest = this.kryptonTextBox3.Text;

				if (this.kryptonRadioButton1.Checked)
				{
					using (ISessionScope scope = BDManagerBaseClass.Instance.NewISessionScope(false))
					{
						IStudioDAL studioDal = new StudioDAL(scope);

						//Get the simulation selected by the user
						MOHID.Studio.Domain.Simulation sim = studioDal.Simulation.GetByID(this.ExplorerWindow.CurrentSimulation.ID);

						//Get the current project of simulation
						MOHID.Studio.Domain.Project proj = studioDal.Project.GetByID(this.ExplorerWindow.CurrentProject.ID);

						//create dest file path
						fileNameDest = Path.Combine(proj.DigitalTerrainDirectory, Path.GetFileNameWithoutExtension(layer.FileName) + ".bty");

						//Validate that the project is a SWAN project
						if (proj.NumericalModelName != "SWAN")
						{
							MessageBox.Show("The simulation selected is not a SWAN Simulation.", "Error", MessageBoxButtons.OK,
								MessageBoxIcon.Error);

							return;
						}

						//Get the SWAN module
						MOHID.Studio.Domain.ModuleInSimulation module =
							sim.Modules.SingleOrDefault(x => x.ModuleName == "SWAN");

						if (module == null)
						{
							MessageBox.Show("The simulation selected has no SWAN data file.", "Error", MessageBoxButtons.OK,
								MessageBoxIcon.Error);

							return;
						}

						fileNameSource = module.DataFileName;

						if (!File.Exists(fileNameSource))
						{
							MessageBox.Show("The swan data file in simulation selected dos not exist.", "Error",
								MessageBoxButtons.OK,
								MessageBoxIcon.Error);

							return;
						}
					}
				}

				//Convert the bathymetry
				string returnError = global::SWAN.Plugin.Model.SWANUtils.SWANUtils.ConvertMOHIDBathymToSWAN(layer.FileName, true, fileNameDest, fileNameSource);

				if (String.IsNullOrEmpty(returnError))
				{
					MessageBox.Show("File successfully converted.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else
				{
					// A non-empty error string is thrown so it reaches the same catch and failure
					// message as any other exception.
					throw new Exception(returnError);
				}
			}
			catch (Exception er)
			{
				MessageBox.Show("File conversion failed \n" + er.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void _explorerWindow_CurrentNodeChanged(object sender, EventArgs e)
		{
			if (this.ExplorerWindow.CurrentSimulation != null)
			{
				this.kryptonTextBoxSimulation.Text = this.ExplorerWindow.CurrentSimulation.Name;
			}
			else
			{
				this.kryptonTextBoxSimulation.Text = "";
			}
		}

		/// <summary>
		/// Also runs when Create File Only is picked, because that unchecks radio button 1 and
		/// raises this event.
		/// </summary>
		private void kryptonRadioButton1_CheckedChanged(object sender, EventArgs e)
		{
			kryptonLabel8.Enabled = this.kryptonRadioButton1.Checked;
			kryptonTextBoxSimulation.Enabled = this.kryptonRadioButton1.Checked;
			kryptonLabel9.Enabled = !this.kryptonRadioButton1.Checked;
			kryptonTextBox3.Enabled = !this.kryptonRadioButton1.Checked;
			kryptonButtonSave2.Enabled = !this.kryptonRadioButton1.Checked;
			kryptonLabel10.Enabled = !this.kryptonRadioButton1.Checked;
		}

	}
}
