/*
 * Lets the user choose a geographic box, an ETOPO input file and an XYZ output path, then runs
 * GlobalDataSetHandler.ExtractDataFromETOPO_v1 on a background task and adds the result to the map
 * as a new top layer. The box can be typed in, copied from a layer's envelope through the layer
 * binding source, or drawn on the map. To draw it, the query button saves the active tool and
 * extent, a check-state handler attaches the zoom handler, and that handler reads the drawn box
 * and restores the map. The generate button both starts a run and, while one is running, cancels
 * it through cts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GeoAPI.Geometries;
using CalviNor.GIS.LayerManager;
using System.Threading.Tasks;
using SharpMap.Layers;
using System.IO;
using System.Diagnostics;
using CalviNor.Shared.Business;
using CalviNor.Utils.NetCDF;
using CalviNor.Utils;
using MOHID.Studio.UI.Tools;

namespace CalviNor.Plugins.Tools.FileConversion
{
	public partial class DlgExtractXYZFromETOPO : GenericMapToolWindow
	{
		/// <summary>
		/// Map extent saved when the query button is clicked, so MapBox_MapZoomChanged can zoom
		/// back to it once the drawn box has been read.
		/// </summary>
		private Envelope prevEnveloppe;

		public DlgExtractXYZFromETOPO()
		{
			InitializeComponent();
		}

		private void DlgExtractXYZFromETOPO_Load(object sender, EventArgs e)
		{
			// The DesignMode check keeps the designer from reaching LayerManager. The defaults
			// cover the whole globe and are read back through NumberConverter.ConvertToDouble when
			// a run starts.
			if (!DesignMode)
			{
				kryptonTextBoxW.Text = (-180).ToString("N2");
				kryptonTextBoxE.Text = 180.ToString("N2");
				kryptonTextBoxS.Text = (-90.0).ToString("N2");
				kryptonTextBoxN.Text = 90.0.ToString("N2");

				// Binding to LayerManager.Layers fills the layer combo box, and CurrentChanged
				// copies the selected layer's envelope into the four boxes.
				presistableLayerBindingSourcePolys.DataSource = LayerManager.Layers;
				presistableLayerBindingSourcePolys.CurrentChanged += new EventHandler(presistableLayerBindingSourcePolys_CurrentChanged);
				LayerManager.LayerListChanged += new EventHandler<LayerManagerEvent>(LayerManager_LayerListChanged);
			}
		}

		/// <summary>
		/// Rebinds after any change to the layer list. With no layers there is no envelope to take,
		/// so the area option is forced and layer selection is disabled.
		/// </summary>
		private void LayerManager_LayerListChanged(object sender, LayerManagerEvent e)
		{
			presistableLayerBindingSourcePolys.DataSource = LayerManager.Layers;
			presistableLayerBindingSourcePolys.ResetBindings(false);
			if (presistableLayerBindingSourcePolys.List.Count == 0)
			{
				this.kryptonRadioSelectArea.Checked = true;
				kryptonRadioButtonLayerBoundary.Enabled = false;
				presistableLayerKryptonComboBox.Enabled = false;
			}
			else
			{
				kryptonRadioButtonLayerBoundary.Enabled = true;
				presistableLayerKryptonComboBox.Enabled = true;
			}
		}

		private void presistableLayerBindingSourcePolys_CurrentChanged(object sender, EventArgs e)
		{
			// Current is null when the list is empty. The radio handler also calls this with null
			// arguments to refresh the boxes at once.
			if (this.presistableLayerBindingSourcePolys.Current != null)
			{
				ILayer layer = (this.presistableLayerBindingSourcePolys.Current as PresistableLayer).Layer;

				updateTextBoxes(layer.Envelope);
			}
		}

		/// <summary>
		/// The envelope goes through LayerManager.GetTransformedEnvelope before display. Top fills
		/// N, Bottom fills S, Right fills E and Left fills W, each with four decimals, so 12.5 is
		/// shown as 12.5000.
		/// </summary>
		private void updateTextBoxes(Envelope envelope)
		{
			Envelope transformedEnvelope = LayerManager.GetTransformedEnvelope(envelope);

			kryptonTextBoxN.Text = transformedEnvelope.Top().ToString("F04");
			kryptonTextBoxS.Text = transformedEnvelope.Bottom().ToString("F04");
			kryptonTextBoxE.Text = transformedEnvelope.Right().ToString("F04");
			kryptonTextBoxW.Text = transformedEnvelope.Left().ToString("F04");
		}

		/// <summary>
		/// Switches to ZoomWindow so the next rectangle the user draws zooms the map. That zoom
		/// reaches MapBox_MapZoomChanged while the check button is checked.
		/// </summary>
		private void kryptonButtonQuery_Click(object sender, EventArgs e)
		{
			previousTool = MapBox.ActiveTool;
			prevEnveloppe = MapBox.Map.Envelope; 

			MapBox.ActiveTool = SharpMap.Forms.MapBox.Tools.ZoomWindow;
		}

		/// <summary>
		/// Runs after the user's zoom, when the map envelope is the drawn box. It restores the
		/// earlier tool and copies that envelope into the text boxes.
		/// </summary>
		void MapBox_MapZoomChanged(double zoom)
		{
			MapBox.ActiveTool = previousTool;

			updateTextBoxes(MapBox.Map.Envelope);

			// Unchecking the button fires kryptonButtonQuery_CheckedChanged, which detaches this
			// handler before the zoom back below raises MapZoomChanged again, so one drawn box
			// gives exactly one update.
			this.kryptonButtonQuery.Checked = false;

			// Returns the map to the extent it had before the query, so drawing a box does not
			// leave the view zoomed.
			MapBox.Map.ZoomToBox(prevEnveloppe);
		}

		private void kryptonButton3_Click(object sender, EventArgs e)
		{
			if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				this.kryptonTextBoxETOPO.Text = this.openFileDialog1.FileName;
			}
		}

		private void kryptonLinkLabel1_LinkClicked(object sender, EventArgs e)
		{
			// Starts a process whose file name is the link label's text, in a maximized window.
			ProcessStartInfo sInfo = new System.Diagnostics.ProcessStartInfo();
			sInfo.FileName = this.kryptonLinkLabel1.Text;
			sInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Maximized;
			System.Diagnostics.Process fileopener = new System.Diagnostics.Process();
			fileopener.StartInfo = sInfo;
			fileopener.Start();
		}

		private async void kryptonButtonStartProcess_Click(object sender, EventArgs e)
		{
			// A second click while a run is active only requests cancellation. The rest of the
			// cleanup happens after the awaited task returns.
			if (runningBackgroundTask)
			{
				cts.Cancel();
				this.kryptonButtonGenerate.Values.Image = Properties.Resources.Execute;
			}
			else
			{
				if (String.IsNullOrEmpty(this.kryptonTextBoxETOPO.Text))
				{
					MessageBox.Show(Properties.Resources.DlgConstructXYZFromETOPO_kryptonButtonGenerate_Click_Please_choose_the_ETOPO_input_file, Properties.Resources.DlgConstructXYZFromETOPO_kryptonButtonGenerate_Click_No_file_name, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				else if (!File.Exists(this.kryptonTextBoxETOPO.Text))
				{
					MessageBox.Show(Properties.Resources.DlgConstructXYZFromETOPO_kryptonButtonGenerate_Click_The_ETOPO_input_file_does_not_exist_, Properties.Resources.DlgConstructXYZFromETOPO_kryptonButtonGenerate_Click_File_not_found, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				if (File.Exists(this.kryptonTextBoxXYZ.Text))
				{
					// Overwriting needs an explicit Yes. No and Cancel both abort the run.
					if (MessageBox.Show(Properties.Resources.DlgConstructXYZFromETOPO_kryptonButtonGenerate_Click_1, Properties.Resources.DlgConstructXYZFromETOPO_kryptonButtonGenerate_Click_Replace_File, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) != DialogResult.Yes)
						return;
				}

				// Input groups are locked during the run. Group 3 stays enabled so the same button
				// can cancel.
				kryptonHeaderGroup1.Enabled = false;
				kryptonHeaderGroup2.Enabled = false;
				kryptonHeaderGroup4.Enabled = false;

				// Envelope arguments are minX, maxX, minY, maxY, so W/E give the longitude range
				// and S/N give the latitude range.
				Envelope env = new Envelope(NumberConverter.ConvertToDouble(kryptonTextBoxW.Text), NumberConverter.ConvertToDouble(kryptonTextBoxE.Text), 
					NumberConverter.ConvertToDouble(kryptonTextBoxS.Text), NumberConverter.ConvertToDouble(kryptonTextBoxN.Text));

				this.kryptonButtonGenerate.Values.Image = Properties.Resources.Cancel;
				StartProgress(100);

				this.progressIndicator.ProgressChanged += new EventHandler<Tuple<int, string>>(progressIndicator_ProgressChanged);

				try
				{
					// The extraction runs on a pool thread. The await resumes on the UI thread, so
					// the code after it can update controls.
					await Task.Factory.StartNew(() => GlobalDataSetHandler.ExtractDataFromETOPO_v1(this.kryptonTextBoxETOPO.Text, this.kryptonTextBoxXYZ.Text, env, this.kryptonCheckBox1.Checked, progressIndicator, cts.Token));

					// A layer is added only for a run that was not cancelled and produced the
					// output file.
					if (!cts.IsCancellationRequested && File.Exists(this.kryptonTextBoxXYZ.Text))
					{
						//bindingSource layers
						presistableLayerBindingSourcePolys.CurrentChanged -= new EventHandler(presistableLayerBindingSourcePolys_CurrentChanged);
						// Handlers are detached and binding is suspended so removing and inserting
						// layers does not reset the boxes or rebind part way. Rebinding happens
						// once, at the end.
						LayerManager.LayerListChanged -= new EventHandler<LayerManagerEvent>(LayerManager_LayerListChanged);
						presistableLayerBindingSourcePolys.SuspendBinding();

						// A layer named after the output file's base name is replaced, so writing
						// C:\data\gulf.xyz removes an existing layer "gulf" first.
						if (LayerManager.GetLayerByName(Path.GetFileNameWithoutExtension(this.kryptonTextBoxXYZ.Text)) != null)
						{
							LayerManager.RemoveLayer(LayerManager.GetLayerByName(Path.GetFileNameWithoutExtension(this.kryptonTextBoxXYZ.Text)), true, true);
						}

						LayerManager.InsertTopLayer(LayerFactory.XYZLayer(this.kryptonTextBoxXYZ.Text, LayerManager.WGS84Proj4String()));
						MessageBox.Show(Properties.Resources.DlgConstructXYZFromHGT_bw_RunWorkerCompleted_XYZ_file_created, Properties.Resources.DlgConstructXYZFromHGT_bw_RunWorkerCompleted_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);

						presistableLayerBindingSourcePolys.CurrentChanged += new EventHandler(presistableLayerBindingSourcePolys_CurrentChanged);
						LayerManager.LayerListChanged += new EventHandler<LayerManagerEvent>(LayerManager_LayerListChanged);
						presistableLayerBindingSourcePolys.ResumeBinding();
						presistableLayerBindingSourcePolys.DataSource = LayerManager.Layers;
						presistableLayerBindingSourcePolys.ResetBindings(false);
					}
				}
				catch (Exception ex)
				{
					// Any failure in the run or in adding the layer is reported here. The controls
					// are then restored as after a normal run.
					MessageBox.Show("Error ocurred!\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}

				this.EndProgress();
				this.kryptonButtonGenerate.Values.Image = Properties.Resources.Execute;

				kryptonHeaderGroup1.Enabled = true;
				kryptonHeaderGroup2.Enabled = true;
				kryptonHeaderGroup4.Enabled = true;
			}
		}

		private void progressIndicator_ProgressChanged(object sender, Tuple<int, string> value)
		{
			ReportProgressUpdate(value);
		}

		private void kryptonButtonBrowse_Click(object sender, EventArgs e)
		{
			if (this.saveFileDialog2.ShowDialog() == DialogResult.OK)
			{
				this.kryptonTextBoxXYZ.Text = this.saveFileDialog2.FileName;
			}
		}

		private void kryptonRadioSelectArea_CheckedChanged(object sender, EventArgs e)
		{
			// Both radio buttons share one panel, so this handler sees both switches. Choosing the
			// layer boundary disables map drawing and fills the boxes from the selected layer.
			presistableLayerKryptonComboBox.Enabled = kryptonRadioButtonLayerBoundary.Checked;
			kryptonButtonQuery.Enabled = !kryptonRadioButtonLayerBoundary.Checked;
			if (kryptonRadioButtonLayerBoundary.Checked)
			{
				presistableLayerBindingSourcePolys_CurrentChanged(null, null);
			}
		}

		private void DlgExtractXYZFromETOPO_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Detaches the handlers added in Load. The zoom handler is attached only while the
			// query button is checked.
			LayerManager.LayerListChanged -= new EventHandler<LayerManagerEvent>(LayerManager_LayerListChanged);
			if (presistableLayerBindingSourcePolys.List.Count > 0)
			{
				presistableLayerBindingSourcePolys.CurrentChanged -= new EventHandler(presistableLayerBindingSourcePolys_CurrentChanged);
			}
			if (kryptonButtonQuery.Checked)
			{
				MapBox.MapZoomChanged -= new SharpMap.Forms.MapBox.MapZoomHandler(MapBox_MapZoomChanged);
			}
		}

		private void kryptonButtonQuery_CheckedChanged(object sender, EventArgs e)
		{
			// Ties the zoom handler to the button's check state, so each drawn box is handled once
			// and unchecking stops further updates.
			if (kryptonButtonQuery.Checked)
			{
				MapBox.MapZoomChanged += new SharpMap.Forms.MapBox.MapZoomHandler(MapBox_MapZoomChanged);
			}
			else
			{
				MapBox.MapZoomChanged -= new SharpMap.Forms.MapBox.MapZoomHandler(MapBox_MapZoomChanged);
			}
		}
	}
}
