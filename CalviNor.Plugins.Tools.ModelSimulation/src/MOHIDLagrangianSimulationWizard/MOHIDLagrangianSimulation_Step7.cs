/*
 * Runs one wizard step where the user picks a spill substance type and, for oil or chemical
 * spills, how that substance's properties are defined. The constructor puts a fresh instance of
 * every substance-specific object into the shared SpillSettings, builds the type list and loads
 * database substances into two checkbox grids. The type list depends on
 * GeneralSettings.Backtracking, which OnBack records and LoadSubstancesTypes compares when the
 * step is shown in the backward direction, so the list is rebuilt only when that flag has changed.
 * OnNext uses SaveSettings as a validator and moves on only if every check passes, while
 * GetSelectedSubstance copies the first checked grid row into the settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using ComponentFactory.Krypton.Toolkit;
using CalviNor.Utils;
using CalviNor.Plugins.Tools.ModelSimulation.Domain;
using CalviNor.Plugins.Tools.ModelSimulation.Views.MOHIDLagrangianSimulation;
using CalviNor.Generic.UI.Controls;

namespace CalviNor.Plugins.Tools.ModelSimulation.MOHIDLagrangianSimulationWizard
{
    public partial class MOHIDLagrangianSimulation_Step7 : TSWizards.BaseStep
    {
        #region Members

        private PT.FrameworkIntegration.DAL.ISessionScope scope;
        private SpillSettings _simulationSpillSettings;
        private GeneralSettings _simulationGeneralSettings;
        private bool _stepSaved;
        /// <summary>
        /// Backtracking value the substance type list was built for; it is set in the constructor
        /// and in OnBack, and LoadSubstancesTypes compares it to decide whether the list must be
        /// rebuilt.
        /// </summary>
        private bool lastBactrackingValue;
        /// <summary>
        /// Substance types offered in the type combo box, one SpillSubstance per enum value that
        /// has a non-empty description.
        /// </summary>
        private IList<SpillSubstance> substancesTypes;
        private IList<SpillOilSubstance> oilSubstances;
        private IList<SpillChemicalSubstance> chemicalSubstances;

        private string oilCsvFile = string.Empty;
        private string chemicalCsvFile = string.Empty;

        #endregion

        #region Properties

        public SpillSettings SimulationSpillSettings 
        { 
            get { return _simulationSpillSettings; } 
            set { _simulationSpillSettings = value; } 
        }

        public GeneralSettings SimulationGeneralSettings 
        { 
            get { return _simulationGeneralSettings; } 
            set { _simulationGeneralSettings = value; } 
        }

        public bool StepSaved { get { return _stepSaved; } set { _stepSaved = value; } }


        private IList<SpillOilSubstance> SelectedOilSubstances
        {
            // Builds a new list on every read from the checkbox in column 0 of the oil grid, so
            // callers that read it twice walk the grid twice.
            get
            {
                IList<SpillOilSubstance> selectedOil = new List<SpillOilSubstance>();

                // The grid row position is used as the index into the binding source, which relies
                // on rows appearing in the same order as the binding source items.
                int rowIndex = 0;
                foreach (DataGridViewRow r in kryptonDataGridViewOil.Rows)
                {
                    DataGridViewCheckBoxCell checkCell = (DataGridViewCheckBoxCell)r.Cells[0];
                    // A null cell value counts as unchecked, so rows the user never touched are
                    // skipped.
                    if (checkCell.Value != null && (bool)checkCell.Value)
                    {
                        selectedOil.Add(spillOilSubstanceBindingSource[rowIndex] as SpillOilSubstance);
                    }
                    rowIndex++;
                }

                return selectedOil;
            }
        }

        private IList<SpillChemicalSubstance> SelectedChemicalSubstances
        {
            // Same walk as SelectedOilSubstances, over the chemical grid and its binding source.
            get
            {
                IList<SpillChemicalSubstance> selectedChemical = new List<SpillChemicalSubstance>();

                int rowIndex = 0;
                foreach (DataGridViewRow r in kryptonDataGridViewChemical.Rows)
                {
                    DataGridViewCheckBoxCell checkCell = (DataGridViewCheckBoxCell)r.Cells[0];
                    if (checkCell.Value != null && (bool)checkCell.Value)
                    {
                        selectedChemical.Add(spillChemicalSubstanceBindingSource[rowIndex] as SpillChemicalSubstance);
                    }
                    rowIndex++;
                }

                return selectedChemical;
            }
        }

        #endregion

        #region Initialization

        /// <summary>
        /// Copies the user's grid choice into SimulationSpillSettings, but only when the current
        /// type is oil or chemical and the properties come from the Studio database or from a
        /// class; the NOAA or online database and user-defined modes return and leave the settings
        /// unchanged.
        /// </summary>
        public void GetSelectedSubstance()
        {
            if (spillSubstanceBindingSource.Current != null)
            {
                SpillSubstance selectedSubstance = spillSubstanceBindingSource.Current as SpillSubstance;
                if (selectedSubstance.Type == SpillSubstance.SubstanceType.OilSpill)
                {
                    if (this.SimulationSpillSettings.SpillOilSubstance.PropertiesFromNOAADB)
                    {
                        return;
                    }
                    else if (this.SimulationSpillSettings.SpillOilSubstance.PropertiesFromStudioDB
                        || this.SimulationSpillSettings.SpillOilSubstance.PropertiesFromOilClass)
                    {
                        // With several rows checked, only the first is taken; SaveSettings rejects
                        // that case before the wizard moves on.
                        if (SelectedOilSubstances.Count > 0)
                        {
                            this.SimulationSpillSettings.SpillOilSubstance = SelectedOilSubstances[0];
                        }
                    }
                    else if (this.SimulationSpillSettings.SpillOilSubstance.PropertiesFromUser)
                    {
                        return;
                    }

                }
                else if (selectedSubstance.Type == SpillSubstance.SubstanceType.ChemicalSpill)
                {
                    if (this.SimulationSpillSettings.SpillChemicalSubstance.PropertiesFromOnlineDB)
                    {
                        return;
                    }
                    else if (this.SimulationSpillSettings.SpillChemicalSubstance.PropertiesFromStudioDB
                        || this.SimulationSpillSettings.SpillChemicalSubstance.PropertiesFromHNSClass)
                    {
                        if (SelectedChemicalSubstances.Count > 0)
                        {
                            this.SimulationSpillSettings.SpillChemicalSubstance = SelectedChemicalSubstances[0];
                        }
                    }
                    else if (this.SimulationSpillSettings.SpillChemicalSubstance.PropertiesFromUser)
                    {
                        return;
                    }
                }

            }
        }


        public MOHIDLagrangianSimulation_Step7(PT.FrameworkIntegration.DAL.ISessionScope scope, SpillSettings spillSettings, 
            GeneralSettings generalSettings, out bool databasesReady)
        {
            this.scope = scope;
            SimulationSpillSettings = spillSettings;
            SimulationGeneralSettings = generalSettings;
            this.InitializeComponent();

            databasesReady = true;
            // Records the backtracking value the first type list is built for, so later visits
            // rebuild the list only if that flag differs.
            lastBactrackingValue = SimulationGeneralSettings.Backtracking;
            substancesTypes = new List<SpillSubstance>();
            spillSubstanceBindingSource.DataSource = substancesTypes;

            //Create Instances of everything!!
            _simulationSpillSettings.SpillSubstance = new SpillSubstance();
            // Every substance-specific settings object is replaced, so any values the caller's
            // SpillSettings held for them are discarded.
            _simulationSpillSettings.SpillOilSubstance = new SpillOilSubstance();
            _simulationSpillSettings.SpillAirborneEmission = new SpillAirborneEmission();
            _simulationSpillSettings.SpillChemicalSubstance = new SpillChemicalSubstance();
            _simulationSpillSettings.SpillHumanBody = new SpillHumanBody();
            _simulationSpillSettings.SpillLargeFloatingObject = new SpillLargeFloatingObject();
            _simulationSpillSettings.SpillPassiveTracer = new SpillPassiveTracer();
            _simulationSpillSettings.SpillSmallFloatingObject = new SpillSmallFloatingObject();

            kryptonComboBoxSubstanceType.DropDownWidth = 350;
            kryptonComboBoxOilOilClass.DropDownWidth = 400;
            kryptonComboBoxChemicalHNSClass.DropDownWidth = 550;
            kryptonDataGridViewOil.Size = new System.Drawing.Size(827, 320);
            kryptonDataGridViewChemical.Size = new System.Drawing.Size(827, 320);

            SimulationSpillSettings.SpillHumanBody.Drowned = true;
            // The first load always builds the type list, whatever the backtracking value.
            this.LoadSubstancesTypes(true);
            this.LoadDataBaseSubstances(ref databasesReady);

            spillSettingsBindingSource.DataSource = SimulationSpillSettings;
            // The handler is attached after every data source has been set, so the loading done
            // above does not run it.
            spillSubstanceBindingSource.CurrentChanged += spillSubstanceBindingSource_CurrentChanged;
        }

        /// <summary>
        /// Rebuilds the type list only if backtracking changed, then calls the CurrentChanged
        /// handler directly with null sender and args to refresh the step for the current type.
        /// </summary>
        public void LoadSettings()
        {
            this.LoadSubstancesTypes(false);
            spillSubstanceBindingSource_CurrentChanged(null, null);
        }

        /// <summary>
        /// Rebuilds the substance type list when firstLoad is true or the backtracking flag differs
        /// from lastBactrackingValue, and resets the selected substance to the first entry of the
        /// new list.
        /// </summary>
        private void LoadSubstancesTypes(bool firstLoad)
        {
            //------------------------------------------------------------------------------//
            // Load best substances according to Backtracking Setting
            //------------------------------------------------------------------------------//
            if (firstLoad || lastBactrackingValue != this.SimulationGeneralSettings.Backtracking)
            {
                this.substancesTypes = new List<SpillSubstance>();
                if (this.SimulationGeneralSettings.Backtracking)
                {
                    //Backtracking limited Types Availability
                    foreach (SpillSubstance.SubstanceType type in Enum.GetValues(typeof(SpillSubstance.SubstanceType)).Cast<SpillSubstance.SubstanceType>().Distinct())
                    {
                        // With backtracking on, oil spill, chemical spill and airborne emission
                        // are left out of the offered types.
                        if (!type.Equals(SpillSubstance.SubstanceType.OilSpill)
                            && !type.Equals(SpillSubstance.SubstanceType.ChemicalSpill)
                            && !type.Equals(SpillSubstance.SubstanceType.AirborneEmission))
                        {
                            string spillDescription = SpillSubstance.GetSpillDescription(type);
                            // Enum values whose description is empty are skipped, so they never
                            // appear in the combo box.
                            if (spillDescription != string.Empty)
                            {
                                SpillSubstance substance = new SpillSubstance();
                                substance.Type = type;
                                substance.Description = spillDescription;
                                this.substancesTypes.Add(substance);
                            }
                        }
                    }
                    //Backtracking limited Types
                    this.SimulationSpillSettings.SpillSubstance = this.substancesTypes[0];
                }
                else
                {
                    foreach (SpillSubstance.SubstanceType type in Enum.GetValues(typeof(SpillSubstance.SubstanceType)).Cast<SpillSubstance.SubstanceType>().Distinct())
                    {
                        string spillDescription = SpillSubstance.GetSpillDescription(type);
                        if (spillDescription != string.Empty)
                        {
                            SpillSubstance substance = new SpillSubstance();
                            substance.Type = type;
                            substance.Description = spillDescription;
                            this.substancesTypes.Add(substance);
                        }
                    }
                    this.SimulationSpillSettings.SpillSubstance = this.substancesTypes[0];
                }

                // A new SortableBindingList replaces the data source, so the combo box shows the
                // rebuilt list.
                spillSubstanceBindingSource.DataSource = new SortableBindingList<SpillSubstance>(this.substancesTypes);
                // Refreshes controls bound to the spill settings so they show the newly assigned
                // SpillSubstance.
                spillSettingsBindingSource.ResetBindings(false);
            }
        }

        protected override void OnShowStep(TSWizards.ShowStepEventArgs e)
        {
            // Settings reload when the step is entered going forward, because the step before it
            // may have changed backtracking.
            if (e.Direction == TSWizards.BaseWizard.StepDirection.Backward)
            {
                // LoadSettings only does work when the backtracking value differs from the one
                // OnBack stored.
                this.LoadSettings();
            }
            base.OnShowStep(e);
        }

        #endregion

        #region Actions

        protected override void OnNext()
        {
            // SaveSettings clears this flag on any failed check and has already shown the error,
            // so nothing more is reported here.
            bool canContinue = true;
            SaveSettings(ref canContinue);

            if (canContinue)
            {
                base.OnNext();
            }
        }

        protected override void OnBack()
        {
            //Save always Back Tracking setting
            lastBactrackingValue = this.SimulationGeneralSettings.Backtracking;
            base.OnBack();
        }

        #endregion

        #region Logic

        /// <summary>
        /// Validates the current choice without writing settings: it shows an error message and
        /// sets canContinue to false for each rule that fails, and leaves canContinue unchanged
        /// when all pass.
        /// </summary>
        public void SaveSettings(ref bool canContinue)
        {
            if (spillSubstanceBindingSource.Current != null)
            {
                bool substanceSelected = false;
                // Starts at 1 so that choices not made through a grid pass the single-selection
                // check below.
                long numberOfSelected = 1;
                SpillSubstance selectedSubstance = spillSubstanceBindingSource.Current as SpillSubstance;
                if (selectedSubstance.Type == SpillSubstance.SubstanceType.OilSpill)
                {
                    if (!kryptonRadioButtonOilNOAADB.Checked)
                    {
                        if (kryptonRadioButtonOilStudioDB.Checked || kryptonRadioButtonOilOilClass.Checked)
                        {
                            // Two checked rows give numberOfSelected = 2, which triggers the "only
                            // ONE substance" error further down.
                            if (this.SelectedOilSubstances.Count > 0)
                            {
                                substanceSelected = true;
                                numberOfSelected = this.SelectedOilSubstances.Count;
                            }
                        }
                        else if (kryptonRadioButtonOilUserDefined.Checked)
                        {
                            // User-defined oil needs no grid selection and no further field check
                            // here.
                            substanceSelected = true;
                        }

                    }

                }
                else if (selectedSubstance.Type == SpillSubstance.SubstanceType.ChemicalSpill)
                {
                    if (!kryptonRadioButtonChemicalOnlineDB.Checked)
                    {
                        if (kryptonRadioButtonChemicalStudioDB.Checked || kryptonRadioButtonChemicalHNSClass.Checked)
                        {
                            if (this.SelectedChemicalSubstances.Count > 0)
                            {
                                substanceSelected = true;
                                numberOfSelected = this.SelectedChemicalSubstances.Count;
                            }
                        }
                        else if (kryptonRadioButtonChemicalUserDefined.Checked)
                        {
                            substanceSelected = true;


                            string casnumber = SimulationSpillSettings.SpillChemicalSubstance.ProductCASNumber;
                            int val;
                            bool isValidCasNumber = false;

                            // Requires exactly two hyphens, then checks the three parts between
                            // them. For "1234-56-7", IndexOf('-') is 4 and LastIndexOf('-') is 7,
                            // so the parts are Substring(0, 4) = "1234", Substring(5, 7 - 4 - 1 =
                            // 2) = "56" and Substring(8) = "7", which passes every length and
                            // parse check.
                            if (casnumber.Count(f => f == '-') == 2)
                            {
                                string firstPart = casnumber.Substring(0, casnumber.IndexOf('-'));
                                string secondPart = casnumber.Substring(casnumber.IndexOf('-') + 1, casnumber.LastIndexOf('-') - casnumber.IndexOf('-') - 1);
                                string thirdPart = casnumber.Substring(casnumber.LastIndexOf('-') + 1);

                                isValidCasNumber = (!String.IsNullOrEmpty(firstPart)) && (!String.IsNullOrEmpty(secondPart)) && (!String.IsNullOrEmpty(thirdPart));
                                //First part is from 2 to 7 digits input string represents a decimal 
                                isValidCasNumber = isValidCasNumber && firstPart.Length <= 7 && firstPart.Length >= 2;
                                isValidCasNumber = isValidCasNumber && Int32.TryParse(firstPart, out val);
                                //Second part is exactly 2 digits input string represents a decimal
                                isValidCasNumber = isValidCasNumber && secondPart.Length == 2;
                                isValidCasNumber = isValidCasNumber && Int32.TryParse(secondPart, out val);
                                //Third part is exactly 1 digit input string represents a decimal
                                isValidCasNumber = isValidCasNumber && thirdPart.Length == 1;
                                isValidCasNumber = isValidCasNumber && Int32.TryParse(thirdPart, out val);
                            }

                            // Strings without exactly two hyphens skip the part checks and stay
                            // invalid.
                            if (!isValidCasNumber)
                            {
                                MessageBoxHandler.ShowErrorMessage("CAS Number needs to be in the format [2-7 digits]-[2 digits]-[1 digit]", "Spill Substance CAS Number");
                                canContinue = false;
                            }
                        }
                    }

                }
                else if (selectedSubstance.Type == SpillSubstance.SubstanceType.AirborneEmission)
                {
                    substanceSelected = false;
                }
                else 
                {
                    // Any type other than oil, chemical or airborne emission needs no substance
                    // definition and is accepted as is.
                    substanceSelected = true;
                }



                if (!substanceSelected)
                {
                    MessageBoxHandler.ShowErrorMessage("No Substance Definition Selected. Please Select substance from Databases or make a User-Defined substance", "Spill Substance");
                    canContinue = false;
                }

                // Runs even after the no-selection error, but cannot also fail then, because a
                // count above 1 only comes from a path that set substanceSelected.
                if (numberOfSelected > 1)
                {
                    MessageBoxHandler.ShowErrorMessage("Can only Select ONE substance! ", "Spill Substance");
                    canContinue = false;
                }

            }
            else
            {
                // With no current item in the type binding source, the step cannot be left
                // forward.
                MessageBoxHandler.ShowErrorMessage("No Substance type Selected. Please Select one substance type.", "Spill Substance");
                canContinue = false;
            }
        }

        #endregion
    }
}
