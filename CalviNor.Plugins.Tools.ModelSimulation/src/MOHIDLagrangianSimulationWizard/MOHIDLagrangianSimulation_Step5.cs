/*
 * Implements the wizard step where the user chooses how atmospheric forcing enters the Lagrangian
 * simulation: either constant wind, temperature, pressure and drift values bound to a shared
 * BoundaryConditions object, or a prioritised list of atmosphere model domains read from the
 * database. The constructor sets each numeric control's range and writes defaults into
 * BoundaryConditions before binding it. When the local-model option is active, the radio handler
 * loads candidate domains on a background task through GetAvailableDomains, which filters them by
 * grid coverage of the spill centre, dataset time span and wind parameters. The user then adds,
 * removes and reorders domains, and OnNext calls SaveSettings, which blocks the step when none is
 * selected and otherwise stores the ordered list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PT.FrameworkIntegration.DAL;
using TSWizards;
using CalviNor.Plugins.Tools.ModelSimulation.Views.MOHIDLagrangianSimulation;
using MOHID.Operational.Domain;
using MOHID.Operational.DAL;
using CalviNor.Utils;
using System.Linq;
using CalviNor.Generic.UI.Controls;
using System.Threading.Tasks;
using CalviNor.Shared.Domain;
using CalviNor.Shared.Business;
using SharpMap.Layers;
using ComponentFactory.Krypton.Toolkit;

namespace CalviNor.Plugins.Tools.ModelSimulation.MOHIDLagrangianSimulationWizard
{
	public partial class MOHIDLagrangianSimulation_Step5 : BaseStep
	{
		/// <summary>
		/// Session scope handed to a new OperationalDAL each time GetAvailableDomains runs.
		/// </summary>
		private ISessionScope scope;
		/// <summary>
		/// Replaced as a whole by each background load; the grid sees it only through the
		/// SortableBindingList copy that refreshDataSource builds.
		/// </summary>
		private IList<ModelDomain> availableAtmosphereModelDomains;
		/// <summary>
		/// Order in this list is the priority: index 0 shows as 1 in the Priority column, and this
		/// order is what SaveSettings stores.
		/// </summary>
		private IList<ModelDomain> selectedAtmosphereModelDomains;

		/// <summary>
		/// Passed in by the caller and shared with other steps; this step overwrites its atmosphere
		/// fields with defaults and binds the controls to it.
		/// </summary>
		public BoundaryConditions SimulationBoundaryConditions { get; set; }
		/// <summary>
		/// StartDate and EndDate set the time window that GetAvailableDomains checks datasets
		/// against.
		/// </summary>
		public GeneralSettings SimulationGeneralSettings { get; set; }
		/// <summary>
		/// SpillCenter decides which domain grids count as covering the spill.
		/// </summary>
		public SpillSettings SimulationSpillSettings { get; set; }
        public bool StepSaved { get; set; }

		/// <summary>
		/// InitializeComponent must run before the controls are configured. The defaults are
		/// written before the binding source is attached at the end, so the controls pick them up
		/// on that first binding pass.
		/// </summary>
		public MOHIDLagrangianSimulation_Step5(ISessionScope scope, BoundaryConditions boundaryConditions, GeneralSettings generalSettings, SpillSettings spillSettings)
		{
			this.scope = scope;
			SimulationBoundaryConditions = boundaryConditions;
			SimulationGeneralSettings = generalSettings;
			SimulationSpillSettings = spillSettings;

			InitializeComponent();

			availableAtmosphereModelDomains = new List<ModelDomain>();
			selectedAtmosphereModelDomains = new List<ModelDomain>();

			// Both the binding source and the grid point at the empty list until refreshDataSource
			// replaces them.
			bindingSourceAvailableModelDomain.DataSource = availableAtmosphereModelDomains;
			KryptonDataGridViewAvailableModelDomains.DataSource = availableAtmosphereModelDomains;

			bindingSourceSelectedModelDomain.DataSource = selectedAtmosphereModelDomains;
			kryptonDataGridViewSelectedModelDomains.DataSource = selectedAtmosphereModelDomains;

			#region Direction initialize

			// These runtime limits replace the designer ones; for example, intensity drops from a
			// designer maximum of 360 to 10. Any value bound later has to fit inside these ranges.
			kryptonNumericUpDownDirection.Minimum = 0;
			kryptonNumericUpDownDirection.Maximum = 360;
			kryptonNumericUpDownDirection.DecimalPlaces = 0;
			kryptonNumericUpDownDirection.Increment = 10;
			SimulationBoundaryConditions.AtmosphereWindDirection = 0;

			#endregion Direction initialize
			#region Intensity initialize

			kryptonNumericUpDownIntensity.Minimum = 0;
			kryptonNumericUpDownIntensity.Maximum = 10;
			kryptonNumericUpDownIntensity.DecimalPlaces = 0;
			kryptonNumericUpDownIntensity.Increment = 1;
			SimulationBoundaryConditions.AtmosphereWindVelocity = 5;

			#endregion Intensity initialize
			#region Temperature initialize

			kryptonNumericUpDownTemperature.Minimum = 0;
			kryptonNumericUpDownTemperature.Maximum = 30;
			kryptonNumericUpDownTemperature.DecimalPlaces = 0;
			kryptonNumericUpDownTemperature.Increment = 1;
			SimulationBoundaryConditions.AtmosphereTemperature = 15;

			#endregion Temperature initialize
			#region Pressure initialize

			kryptonNumericUpDownPressure.Minimum = 500;
			kryptonNumericUpDownPressure.Maximum = 2000;
			kryptonNumericUpDownPressure.DecimalPlaces = 2;
			kryptonNumericUpDownPressure.Increment = 10;
			// With two decimal places and a range of 500 to 2000, the default 1013.25 is shown
			// exactly.
			SimulationBoundaryConditions.AtmospherePressure = 1013.25;

			#endregion Pressure initialize

			#region Drag Coeficcient initialize

			kryptonNumericUpDownDragCoefficient.Minimum = 0;
			kryptonNumericUpDownDragCoefficient.Maximum = 100;
			kryptonNumericUpDownDragCoefficient.DecimalPlaces = 0;
			kryptonNumericUpDownDragCoefficient.Increment = 1;
			SimulationBoundaryConditions.AtmosphereWindDragCoefficient = 3;

			#endregion Drag Coeficcient initialize
			#region Drag Angle initialize

			// The drift angle is signed, so it runs from -180 to 180 rather than 0 to 360 like the
			// wind direction.
			kryptonNumericUpDownDriftAngle.Minimum = -180;
			kryptonNumericUpDownDriftAngle.Maximum = 180;
			kryptonNumericUpDownDriftAngle.DecimalPlaces = 0;
			kryptonNumericUpDownDriftAngle.Increment = 10;
			SimulationBoundaryConditions.AtmosphereWindDriftAngleValue = 0;

			#endregion Drag Angle initialize

			// The combo box and its label are hidden here and not referenced again in this class.
			kryptonLabel1.Visible = false;
			kryptonComboBoxModelDomain.Visible = false;

			// Both constant options start true, matching the designer's Checked = true on the two
			// constant radio buttons.
			SimulationBoundaryConditions.AtmospherePropertiesConstant = true;
			SimulationBoundaryConditions.AtmosphereWindDriftAngleConstant = true;

			boundaryConditionsBindingSource.DataSource = SimulationBoundaryConditions;
		}

		/// <summary>
		/// Passing a null sender skips the binding write/read. The handler then only syncs
		/// visibility and, if the local-model option is set and no load is running, reloads the
		/// domains.
		/// </summary>
		public void LoadSettings()
		{
			kryptonRadioButtonConstant_CheckedChanged(null, null);
			ResetGridViewColumns();
		}

		/// <summary>
		/// Runs after every rebind so the Priority column stays in the leftmost display position.
		/// </summary>
		private void ResetGridViewColumns()
		{
			if (kryptonDataGridViewSelectedModelDomains.Columns.Contains("Priority"))
			{
				kryptonDataGridViewSelectedModelDomains.Columns["Priority"].DisplayIndex = 0;

				if (kryptonDataGridViewSelectedModelDomains.Columns.Contains("Name"))
				{
					kryptonDataGridViewSelectedModelDomains.Columns["Name"].DisplayIndex = 1;
				}
			}
		}

		protected override void OnShowStep(ShowStepEventArgs e)
		{
			// Entering this step going forward rebuilds the view from the stored settings.
			if (e.Direction == TSWizards.BaseWizard.StepDirection.Back)
			{
				LoadSettings();
			}

			base.OnShowStep(e);
		}

		/// <summary>
		/// base.OnNext runs only if SaveSettings leaves the flag true; otherwise the wizard stays
		/// on this step.
		/// </summary>
		protected override void OnNext()
		{
			bool canGoNext = true;
			SaveSettings(ref canGoNext);

			if (canGoNext)
            {
				base.OnNext();
			}
		}

		/// <summary>
		/// With constant properties nothing is stored and canContinue keeps its incoming value. The
		/// list reference itself, not a copy, is assigned, so later edits on this step also change
		/// what BoundaryConditions holds.
		/// </summary>
		public void SaveSettings(ref bool canContinue)
		{
			if (SimulationBoundaryConditions.AtmospherePropertiesConstant)
				return;

			if (selectedAtmosphereModelDomains.Count == 0)
			{
				MessageBoxHandler.ShowErrorMessage("There are no Atmosphere model domains in the database. \nSelect other Model Domain Origin \nOR select constant properties instead", "Atmosphere Model Domains");
				canContinue = false;
				return;
			}
			
			SimulationBoundaryConditions.AtmospherePropertiesModelDomains = selectedAtmosphereModelDomains;
        }

		/// <summary>
		/// Prevents a second database load while one is still pending; it is cleared on both
		/// success and failure.
		/// </summary>
		bool _connectionToDBActive = false;

		/// <summary>
		/// The writes done by OnRadioButtonCheckedCHanged come first, so
		/// AtmospherePropertiesConstant already holds the new check state when the visibility lines
		/// below read it. This is an async void event handler, so an exception that is not caught
		/// inside it cannot reach the caller.
		/// </summary>
		private async void kryptonRadioButtonConstant_CheckedChanged(object sender, EventArgs e)
		{
			if (sender != null)
			{
				OnRadioButtonCheckedCHanged(sender, e);
			}
			kryptonNumericUpDownDirection.Visible = SimulationBoundaryConditions.AtmospherePropertiesConstant;
			kryptonNumericUpDownIntensity.Visible = SimulationBoundaryConditions.AtmospherePropertiesConstant;
			kryptonLabel2.Visible = SimulationBoundaryConditions.AtmospherePropertiesConstant;
			kryptonLabel3.Visible = SimulationBoundaryConditions.AtmospherePropertiesConstant;
			kryptonLabel8.Visible = SimulationBoundaryConditions.AtmospherePropertiesConstant;

			kryptonHeaderGroupAvailableModelDomains.Visible = !SimulationBoundaryConditions.AtmospherePropertiesConstant;
			kryptonHeaderGroupSelectedModelDomains.Visible = !SimulationBoundaryConditions.AtmospherePropertiesConstant;

			kryptonButtonAdd.Visible = !SimulationBoundaryConditions.AtmospherePropertiesConstant;
			kryptonButtonRemove.Visible = !SimulationBoundaryConditions.AtmospherePropertiesConstant;
			kryptonButtonMoveUp.Visible = !SimulationBoundaryConditions.AtmospherePropertiesConstant;
			kryptonButtonMoveDown.Visible = !SimulationBoundaryConditions.AtmospherePropertiesConstant;

			kryptonLabelDBConnection.Visible = !SimulationBoundaryConditions.AtmospherePropertiesConstant;

			// After the await, the continuation resumes on the UI thread under the WinForms
			// synchronization context, which the label and grid updates below rely on.
			if (SimulationBoundaryConditions.AtmospherePropertiesFromLocalModelDomain && !_connectionToDBActive)
			{
				kryptonLabelDBConnection.Text = "Loading from DB...";
				_connectionToDBActive = true;
				try
				{
					// GetAvailableDomains runs on a thread-pool thread; any exception it throws is
					// rethrown by the await and handled by the catch below, which leaves the
					// previous available list in place.
					availableAtmosphereModelDomains = await Task.Factory.StartNew(() => GetAvailableDomains());
				}
				catch (Exception ex)
				{
					_connectionToDBActive = false;
					kryptonLabelDBConnection.Text = "";
					MessageBoxHandler.ShowErrorMessage(ex.Message, "Atmosphere Model Domains");
					return;
				}
				_connectionToDBActive = false;
				kryptonLabelDBConnection.Text = "";

				// An empty result clears the selection. When some domains remain, the selected
				// list is kept as it is, even entries that are missing from the new available
				// list.
				if (availableAtmosphereModelDomains.Count == 0)
				{
					MessageBoxHandler.ShowWarningMessage("There are no atmosphere model domains available. \nOr there are no atmosphere model domains in the database \nOR there are no atmosphere model domain results (wind velocity X and wind velocity Y) for the selected simulation instants and spill coordinates.", "Atmosphere Model Domains");
					selectedAtmosphereModelDomains.Clear();
				}

				refreshDataSource();
			}
		}

		/// <summary>
		/// A domain is kept only if it is an atmosphere type, has a grid, has a grid point at the
		/// spill centre, has datasets spanning StartDate to EndDate, and has both wind components
		/// within that window widened by two hours on each side. The result is sorted by name.
		/// </summary>
		public IList<ModelDomain> GetAvailableDomains()
		{
			IOperationalDAL operationalDAL = new OperationalDAL(scope);

			IList<ModelDomain> modelDomains = operationalDAL.ModelDomain.GetAll().Where(x => x.ModelType == ModelDomain.ModelTypes.SimpleAtmosphere || x.ModelType == ModelDomain.ModelTypes.AtmosphereRun || x.ModelType == ModelDomain.ModelTypes.WindCalc).OrderBy(x => x.Name).ToList();

			// Rejected domains are collected here and removed after the loop, because removing
			// items from a list during foreach over it throws.
			IList<ModelDomain> modelDomainsToRemove = new List<ModelDomain>();

			foreach (ModelDomain modelDomain in modelDomains)
			{
				Grid modelDomainGrid = modelDomain.ModelGrid;
				if (modelDomainGrid == null)
				{
					modelDomainsToRemove.Add(modelDomain);
					continue;
				}
				GridPoint gridPoint = modelDomainGrid.GetGridPoint(SimulationSpillSettings.SpillCenter);

				if (gridPoint == null)
				{
					modelDomainsToRemove.Add(modelDomain);
					continue;
				}

				//Checkar por datasets temporais
				DateTime firstInstant = operationalDAL.HDFDataset.GetByModelDomain(modelDomain).OrderBy(x => x.DataSetInstant).Select(x => x.DataSetInstant).FirstOrDefault();
				DateTime lastInstant = operationalDAL.HDFDataset.GetByModelDomain(modelDomain).OrderBy(x => x.DataSetInstant).Select(x => x.DataSetInstant).LastOrDefault();

				// With no datasets, both instants are DateTime.MinValue, so lastInstant < EndDate
				// rejects the domain. Example: if datasets run from 06:00 to 17:00 and EndDate is
				// 18:00, the domain is dropped.
				if (firstInstant > SimulationGeneralSettings.StartDate || lastInstant < SimulationGeneralSettings.EndDate)
				{
					modelDomainsToRemove.Add(modelDomain);
					continue;
				}

				//verificar se os parametros existem
				IList<string> parameterNames = operationalDAL.HDFDataset.GetByModelDomainAndTime(modelDomain, SimulationGeneralSettings.StartDate - new TimeSpan(2,0,0), SimulationGeneralSettings.EndDate + new TimeSpan(2,0,0)).Select(x => x.Parameter.Name).Distinct().ToList();

				// A domain is dropped here when either wind component is missing from the
				// parameter names.
				if (!parameterNames.Contains(ParameterManager.Instance.GetByName("wind velocity X").Name) || !parameterNames.Contains(ParameterManager.Instance.GetByName("wind velocity Y").Name))
				{
					modelDomainsToRemove.Add(modelDomain);
					continue;
				}
			}

			foreach (ModelDomain modelDomain in modelDomainsToRemove)
			{
				modelDomains.Remove(modelDomain);
			}

			return modelDomains;
		}

		/// <summary>
		/// A null sender skips the binding commit. Only the constant drift radio button is wired to
		/// this handler in the designer.
		/// </summary>
		private void kryptonRadioButtonDriftAngleConstant_CheckedChanged(object sender, EventArgs e)
		{
			if (sender != null)
			{
				OnRadioButtonCheckedCHanged(sender, e);
			}

			kryptonNumericUpDownDriftAngle.Visible = SimulationBoundaryConditions.AtmosphereWindDriftAngleConstant;
			kryptonLabel9.Visible = !SimulationBoundaryConditions.AtmosphereWindDriftAngleComputed;
		}

		/// <summary>
		/// Each call wraps the current lists in new SortableBindingList instances and gives each
		/// grid that same list object, so changes to the underlying lists appear only after this
		/// runs.
		/// </summary>
		private void refreshDataSource()
		{
			bindingSourceAvailableModelDomain.DataSource = new SortableBindingList<ModelDomain>(availableAtmosphereModelDomains);
			KryptonDataGridViewAvailableModelDomains.DataSource = bindingSourceAvailableModelDomain.DataSource;

			bindingSourceSelectedModelDomain.DataSource = new SortableBindingList<ModelDomain>(selectedAtmosphereModelDomains);
			kryptonDataGridViewSelectedModelDomains.DataSource = bindingSourceSelectedModelDomain.DataSource;
			ResetGridViewColumns();
		}

		/// <summary>
		/// Rows are added in SelectedRows order, and entries already present by Equals are skipped,
		/// so adding the same domain twice leaves a single copy.
		/// </summary>
		private void kryptonButtonAdd_Click(object sender, EventArgs e)
		{
			if (KryptonDataGridViewAvailableModelDomains.SelectedRows.Count > 0)
			{
				foreach (DataGridViewRow row in KryptonDataGridViewAvailableModelDomains.SelectedRows)
				{
					ModelDomain modelDomain = row.DataBoundItem as ModelDomain;
					bool modelDomainFound = false;
					foreach (ModelDomain addedModelDomain in selectedAtmosphereModelDomains)
					{
						if (modelDomain.Equals(addedModelDomain))
						{
							modelDomainFound = true;
							break;
						}
					}

					if (!modelDomainFound)
					{
						selectedAtmosphereModelDomains.Add(modelDomain);
					}
				}

				refreshDataSource();
			}
		}

		/// <summary>
		/// Removal goes by item, so the row order in SelectedRows does not matter;
		/// refreshDataSource then renumbers the priorities.
		/// </summary>
		private void kryptonButtonRemove_Click(object sender, EventArgs e)
		{
			if (kryptonDataGridViewSelectedModelDomains.SelectedRows.Count > 0)
			{
				foreach (DataGridViewRow row in kryptonDataGridViewSelectedModelDomains.SelectedRows)
				{
					ModelDomain selectedModelDomain = row.DataBoundItem as ModelDomain;
					selectedAtmosphereModelDomains.Remove(selectedModelDomain);
				}

				refreshDataSource();
			}
		}

		/// <summary>
		/// Example: with [A, B, C] and B selected at index 1, B is removed and reinserted at index
		/// 0, giving [B, A, C]. An item already at index 0 stays where it is.
		/// </summary>
		private void kryptonButtonMoveUp_Click(object sender, EventArgs e)
		{
			if (kryptonDataGridViewSelectedModelDomains.SelectedRows.Count > 1)
			{
				MessageBoxHandler.ShowErrorMessage("Cant move more than one model domain at a time. \nSelect only one Model Domain", "Hydrodynamic Model Domains");
				return;
			}

			if (kryptonDataGridViewSelectedModelDomains.SelectedRows.Count > 0)
			{
				ModelDomain selectedModelDomain = kryptonDataGridViewSelectedModelDomains.SelectedRows[0].DataBoundItem as ModelDomain;
				int selectedModelDomainIndex = selectedAtmosphereModelDomains.IndexOf(selectedModelDomain);
				if (selectedModelDomainIndex > 0)
				{
					selectedAtmosphereModelDomains.Remove(selectedModelDomain);
					selectedAtmosphereModelDomains.Insert(selectedModelDomainIndex - 1, selectedModelDomain);
					refreshDataSource();
				}
			}
		}

		/// <summary>
		/// Example: with [A, B, C] and B selected, B is reinserted at index 2, giving [A, C, B].
		/// The last item stays where it is.
		/// </summary>
		private void kryptonButtonMoveDown_Click(object sender, EventArgs e)
		{
			if (kryptonDataGridViewSelectedModelDomains.SelectedRows.Count > 1)
			{
				MessageBoxHandler.ShowErrorMessage("Cant move more than one model domain at a time. \nSelect only one Model Domain", "Water Properties Model Domains");
				return;
			}

			if (kryptonDataGridViewSelectedModelDomains.SelectedRows.Count > 0)
			{
				ModelDomain selectedModelDomain = kryptonDataGridViewSelectedModelDomains.SelectedRows[0].DataBoundItem as ModelDomain;
				int selectedModelDomainIndex = selectedAtmosphereModelDomains.IndexOf(selectedModelDomain);
				if (selectedModelDomainIndex < selectedAtmosphereModelDomains.Count - 1)
				{
					selectedAtmosphereModelDomains.Remove(selectedModelDomain);
					selectedAtmosphereModelDomains.Insert(selectedModelDomainIndex + 1, selectedModelDomain);
					refreshDataSource();
				}
			}
		}

		/// <summary>
		/// The Priority cell is rewritten on every paint to the row index plus one; the number is
		/// only displayed and is never stored on the ModelDomain.
		/// </summary>
		private void kryptonDataGridViewSelectedModelDomains_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
		{
			if (kryptonDataGridViewSelectedModelDomains.Columns.Contains("Priority"))
			{
				int modelDomainPriorityAttributeIndex = kryptonDataGridViewSelectedModelDomains.Columns["Priority"].Index;
				kryptonDataGridViewSelectedModelDomains.Rows[e.RowIndex].Cells[modelDomainPriorityAttributeIndex].Value = (e.RowIndex + 1).ToString();
			}
		}

		/// <summary>
		/// WriteValue pushes the button's Checked state into BoundaryConditions at once, and
		/// ReadValue reloads the control from the property, so the model is current before the
		/// visibility logic reads it. The sender is expected to be a KryptonRadioButton.
		/// </summary>
		private void OnRadioButtonCheckedCHanged(object sender, EventArgs e)
		{
			KryptonRadioButton btn = sender as KryptonRadioButton;

			IEnumerable<Binding> bindings = btn.DataBindings.Cast<Binding>();

			foreach (Binding b in bindings)
			{
				b.WriteValue();
				b.ReadValue();
			}
		}
	}
}
