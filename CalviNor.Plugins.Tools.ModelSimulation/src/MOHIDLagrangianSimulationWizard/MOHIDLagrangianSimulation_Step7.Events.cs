/*
 * Drives one wizard step where the user picks what is spilled and where its properties come from,
 * and loads oil and chemical substance lists from semicolon-separated files. When the bound spill
 * substance changes, one handler shows only the panel for that substance type. For oil and
 * chemical, it then calls the matching radio handler with a null sender, which is how a
 * programmatic refresh is told apart from a user click. The radio handlers fill the grids from the
 * shared oilSubstances and chemicalSubstances lists, split by the sign of Id, sort them by name,
 * and set one of four property-source flags on the settings. The combo, radio and check box
 * handlers push each control's bound values to the data source and read them back. Grid rows exist
 * only after the two loaders have filled the shared lists.
 */
namespace CalviNor.Plugins.Tools.ModelSimulation.MOHIDLagrangianSimulationWizard
{
    using CalviNor.Generic.UI.Controls;
    using CalviNor.Plugins.Tools.ModelSimulation.Domain;
    using CalviNor.Plugins.Tools.ModelSimulation.Views.MOHIDLagrangianSimulation;
    using CalviNor.Utils;
    using ComponentFactory.Krypton.Toolkit;
    using TSWizards;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;

    public partial class MOHIDLagrangianSimulation_Step7 : BaseStep
    {
        #region Events

        /// <summary>
        /// Picks the panel to show from SpillSubstance.Type, hides the others and places the chosen
        /// panel at (3, 78), so every panel uses the same spot. For oil and chemical it then
        /// re-runs the radio handler, so the grid contents and source flags match whichever source
        /// radio is already checked.
        /// </summary>
        private void spillSubstanceBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            if (SimulationSpillSettings.SpillSubstance.Type == SpillSubstance.SubstanceType.OilSpill)
            {
                kryptonHeaderGroupOilSpill.Visible = true;
                kryptonHeaderGroupChemicalSpill.Visible = false;
                kryptonHeaderGroupChemicalSpillUserDefined.Visible = false;
                ((Control)kryptonHeaderGroupLargeFloatingObject).Visible = false;
                kryptonHeaderGroupSmallFloatingObject.Visible = false;
                kryptonHeaderGroupHumanBody.Visible = false;

                ((Control)kryptonHeaderGroupOilSpill).Location = new Point(3, 78);

                // A null sender tells the handler that this is not a user click, so it also checks
                // a default row when a database list is shown.
                kryptonRadioButtonOil_CheckedChanged(null, null);
            }
            else if (SimulationSpillSettings.SpillSubstance.Type == SpillSubstance.SubstanceType.ChemicalSpill)
            {
                kryptonHeaderGroupOilSpill.Visible = false;
                kryptonHeaderGroupOilSpillUserDefined.Visible = false;
                kryptonHeaderGroupChemicalSpill.Visible = true;
                ((Control)kryptonHeaderGroupLargeFloatingObject).Visible = false;
                kryptonHeaderGroupSmallFloatingObject.Visible = false;
                kryptonHeaderGroupHumanBody.Visible = false;

                ((Control)kryptonHeaderGroupChemicalSpill).Location = new Point(3, 78);

                // With a null sender the chemical handler checks row 0 for the studio list or row
                // 6 for the HNS class list.
                kryptonRadioButtonChemical_CheckedChanged(null, null);
            }
            else if (SimulationSpillSettings.SpillSubstance.Type == SpillSubstance.SubstanceType.SmallFloatingObject)
            {
                // In this branch the small floating object panel is moved and made visible.
                kryptonHeaderGroupOilSpill.Visible = false;
                kryptonHeaderGroupChemicalSpill.Visible = false;
                ((Control)kryptonHeaderGroupLargeFloatingObject).Visible = false;
                kryptonHeaderGroupSmallFloatingObject.Visible = true;
                kryptonHeaderGroupHumanBody.Visible = false;

                kryptonHeaderGroupSmallFloatingObject.Location = new Point(3, 78);
            }
            else if (SimulationSpillSettings.SpillSubstance.Type == SpillSubstance.SubstanceType.LargeFloatingObject)
            {
                kryptonHeaderGroupOilSpill.Visible = false;
                kryptonHeaderGroupChemicalSpill.Visible = false;
                ((Control)kryptonHeaderGroupLargeFloatingObject).Visible = true;
                kryptonHeaderGroupSmallFloatingObject.Visible = false;
                kryptonHeaderGroupHumanBody.Visible = false;

                ((Control)kryptonHeaderGroupLargeFloatingObject).Location = new Point(3, 78);
            }
            else if (SimulationSpillSettings.SpillSubstance.Type == SpillSubstance.SubstanceType.HumanBody)
            {
                kryptonHeaderGroupOilSpill.Visible = false;
                kryptonHeaderGroupChemicalSpill.Visible = false;
                ((Control)kryptonHeaderGroupLargeFloatingObject).Visible = false;
                kryptonHeaderGroupSmallFloatingObject.Visible = false;
                kryptonHeaderGroupHumanBody.Visible = true;

                kryptonHeaderGroupHumanBody.Location = new Point(3, 78);
            }
            else if (SimulationSpillSettings.SpillSubstance.Type == SpillSubstance.SubstanceType.AirborneEmission)
            {
                kryptonHeaderGroupOilSpill.Visible = false;
                kryptonHeaderGroupChemicalSpill.Visible = false;
                ((Control)kryptonHeaderGroupLargeFloatingObject).Visible = false;
                kryptonHeaderGroupSmallFloatingObject.Visible = false;
                kryptonHeaderGroupHumanBody.Visible = false;

                MessageBoxHandler.ShowInfoMessage("Airbourne Emission is not available yet", "Airbourne Emission");
            }
            else
            {
                kryptonHeaderGroupOilSpill.Visible = false;
                kryptonHeaderGroupChemicalSpill.Visible = false;
                ((Control)kryptonHeaderGroupLargeFloatingObject).Visible = false;
                kryptonHeaderGroupSmallFloatingObject.Visible = false;
                kryptonHeaderGroupHumanBody.Visible = false;
            }
        }

        /// <summary>
        /// First makes each source combo box visible only while its radio is checked, and the
        /// user-defined panel only with its radio. It then takes the first checked radio in the
        /// order studio DB, oil class, NOAA DB, user-defined, and sets exactly one of the four
        /// PropertiesFrom flags to true. If no radio is checked, the flags keep their old values.
        /// </summary>
        private void kryptonRadioButtonOil_CheckedChanged(object sender, EventArgs e)
        {
            ((Control)kryptonHeaderGroupOilSpillUserDefined).Visible = kryptonRadioButtonOilUserDefined.Checked;
            ((Control)kryptonComboBoxOilNOAADB).Visible = kryptonRadioButtonOilNOAADB.Checked;
            ((Control)kryptonComboBoxOilStudioDB).Visible = kryptonRadioButtonOilStudioDB.Checked;
            ((Control)kryptonComboBoxOilOilClass).Visible = kryptonRadioButtonOilOilClass.Checked;

            if (kryptonRadioButtonOilStudioDB.Checked)
            {
                // Studio database rows are those with a positive Id, and oil class rows are those
                // with a negative Id. A row loaded with an empty Id gets -999, so it lands in the
                // oil class list. An Id of 0 falls in neither list.
                spillOilSubstanceBindingSource.DataSource = new SortableBindingList<SpillOilSubstance>(oilSubstances.Where(x => x.Id > 0));

                // Sorting runs after the new data source is set, because the list arrives in file
                // order.
                this.SortByName();
                ((Control)kryptonDataGridViewOil).Visible = true;

                SimulationSpillSettings.SpillOilSubstance.PropertiesFromStudioDB = true;
                SimulationSpillSettings.SpillOilSubstance.PropertiesFromNOAADB = false;
                SimulationSpillSettings.SpillOilSubstance.PropertiesFromOilClass = false;
                SimulationSpillSettings.SpillOilSubstance.PropertiesFromUser = false;

                // Only a programmatic call checks a default row. A user click on the radio leaves
                // the check states as the user set them.
                if (sender == null)
                {
                    // Row and column index the grid as displayed after the sort. The first column
                    // is cast to a check box cell, so it must be a check box column.
                    this.ResetCheckedSubstance(0, 0);
                }
            }
            else if (kryptonRadioButtonOilOilClass.Checked)
            {
                spillOilSubstanceBindingSource.DataSource = new SortableBindingList<SpillOilSubstance>(oilSubstances.Where(x => x.Id < 0));

                this.SortByName();
                ((Control)kryptonDataGridViewOil).Visible = true;

                SimulationSpillSettings.SpillOilSubstance.PropertiesFromStudioDB = false;
                SimulationSpillSettings.SpillOilSubstance.PropertiesFromNOAADB = false;
                SimulationSpillSettings.SpillOilSubstance.PropertiesFromOilClass = true;
                SimulationSpillSettings.SpillOilSubstance.PropertiesFromUser = false;

                if (sender == null)
                {
                    // Checks the third displayed row, so the oil class list is expected to hold at
                    // least three rows. ResetCheckedSubstance only guards against an empty grid.
                    this.ResetCheckedSubstance(2, 0);
                }
            }
            else if (kryptonRadioButtonOilNOAADB.Checked)
            {
                // For the NOAA source the grid is emptied but stays visible. No rows are loaded
                // here, and the choice is made in the NOAA combo box.
                spillOilSubstanceBindingSource.Clear();
                ((Control)kryptonDataGridViewOil).Visible = true;

                SimulationSpillSettings.SpillOilSubstance.PropertiesFromStudioDB = false;
                SimulationSpillSettings.SpillOilSubstance.PropertiesFromNOAADB = true;
                SimulationSpillSettings.SpillOilSubstance.PropertiesFromOilClass = false;
                SimulationSpillSettings.SpillOilSubstance.PropertiesFromUser = false;
            }
            else if (kryptonRadioButtonOilUserDefined.Checked)
            {
                // For user input the grid is hidden and the user-defined panel is moved to (146,
                // 7) inside the oil panel.
                spillOilSubstanceBindingSource.Clear();
                ((Control)kryptonDataGridViewOil).Visible = false;
                ((Control)kryptonHeaderGroupOilSpillUserDefined).Location = new Point(146, 7);

                SimulationSpillSettings.SpillOilSubstance.PropertiesFromStudioDB = false;
                SimulationSpillSettings.SpillOilSubstance.PropertiesFromNOAADB = false;
                SimulationSpillSettings.SpillOilSubstance.PropertiesFromOilClass = false;
                SimulationSpillSettings.SpillOilSubstance.PropertiesFromUser = true;
            }
        }

        /// <summary>
        /// Sorts the grid for the current substance type in ascending order by its name column.
        /// Nothing happens if the grid has no data source yet or the column does not exist. For
        /// other substance types the method does nothing.
        /// </summary>
        private void SortByName()
        {
            if (SimulationSpillSettings.SpillSubstance.Type == SpillSubstance.SubstanceType.OilSpill)
            {
                if (kryptonDataGridViewOil.DataSource != null && kryptonDataGridViewOil.Columns["NameOil"] != null)
                {
                    kryptonDataGridViewOil.Sort(kryptonDataGridViewOil.Columns["NameOil"], ListSortDirection.Ascending);
                }
            }
            else if (SimulationSpillSettings.SpillSubstance.Type == SpillSubstance.SubstanceType.ChemicalSpill)
            {
                if (kryptonDataGridViewChemical.DataSource != null && kryptonDataGridViewChemical.Columns["NameHNS"] != null)
                {
                    kryptonDataGridViewChemical.Sort(kryptonDataGridViewChemical.Columns["NameHNS"], ListSortDirection.Ascending);
                }
            }
        }

        /// <summary>
        /// Checks the box in the given cell of the grid for the current substance type, then
        /// commits the edit. An empty grid is skipped. A row index at or past the row count throws
        /// from the Rows indexer, and a non-check-box cell fails the cast.
        /// </summary>
        private void ResetCheckedSubstance(int row, int column)
        {
            if (SimulationSpillSettings.SpillSubstance.Type == SpillSubstance.SubstanceType.OilSpill)
            {
                if (kryptonDataGridViewOil.Rows.Count > 0)
                {
                    var checkBoxCell = (DataGridViewCheckBoxCell)kryptonDataGridViewOil.Rows[row].Cells[column];

                    // A value already set to true is left as is. Values are compared by value, so
                    // any boxed false is treated as unchecked. The null check catches a cell that
                    // was never set.
                    if (object.Equals(checkBoxCell.Value, checkBoxCell.FalseValue) || false.Equals(checkBoxCell.Value) || checkBoxCell.Value == null)
                    {
                        checkBoxCell.Value = true;
                    }

                    // EndEdit runs even when the cell was already true, so any pending edit in the
                    // grid is committed as well.
                    kryptonDataGridViewOil.EndEdit();
                }
            }
            else if (SimulationSpillSettings.SpillSubstance.Type == SpillSubstance.SubstanceType.ChemicalSpill)
            {
                if (kryptonDataGridViewChemical.Rows.Count > 0)
                {
                    var checkBoxCell = (DataGridViewCheckBoxCell)kryptonDataGridViewChemical.Rows[row].Cells[column];

                    if (object.Equals(checkBoxCell.Value, checkBoxCell.FalseValue) || false.Equals(checkBoxCell.Value) || checkBoxCell.Value == null)
                    {
                        checkBoxCell.Value = true;
                    }

                    kryptonDataGridViewChemical.EndEdit();
                }
            }
        }

        /// <summary>
        /// Mirrors the oil handler for chemicals. It takes the first checked radio in the order
        /// studio DB, HNS class, online DB, user-defined, and sets exactly one PropertiesFrom flag.
        /// In the studio branch the default row is checked before the flags are set; in the HNS
        /// branch it is checked after.
        /// </summary>
        private void kryptonRadioButtonChemical_CheckedChanged(object sender, EventArgs e)
        {
            kryptonHeaderGroupChemicalSpillUserDefined.Visible = kryptonRadioButtonChemicalUserDefined.Checked;
            kryptonComboBoxChemicalOnlineDB.Visible = kryptonRadioButtonChemicalOnlineDB.Checked;
            kryptonComboBoxChemicalStudioDB.Visible = kryptonRadioButtonChemicalStudioDB.Checked;
            kryptonComboBoxChemicalHNSClass.Visible = kryptonRadioButtonChemicalHNSClass.Checked;

            if (kryptonRadioButtonChemicalStudioDB.Checked)
            {
                // The Id sign splits the rows here as well: a positive Id goes to the studio list
                // and a negative Id to the HNS class list, which includes -999 from an empty Id
                // field.
                spillChemicalSubstanceBindingSource.DataSource = new SortableBindingList<SpillChemicalSubstance>(chemicalSubstances.Where(x => x.Id > 0));

                this.SortByName();
                ((Control)kryptonDataGridViewChemical).Visible = true;

                if (sender == null)
                {
                    this.ResetCheckedSubstance(0, 0);
                }

                SimulationSpillSettings.SpillChemicalSubstance.PropertiesFromStudioDB = true;
                SimulationSpillSettings.SpillChemicalSubstance.PropertiesFromOnlineDB = false;
                SimulationSpillSettings.SpillChemicalSubstance.PropertiesFromHNSClass = false;
                SimulationSpillSettings.SpillChemicalSubstance.PropertiesFromUser = false;
            }
            else if (kryptonRadioButtonChemicalHNSClass.Checked)
            {
                spillChemicalSubstanceBindingSource.DataSource = new SortableBindingList<SpillChemicalSubstance>(chemicalSubstances.Where(x => x.Id < 0));

                this.SortByName();
                ((Control)kryptonDataGridViewChemical).Visible = true;

                SimulationSpillSettings.SpillChemicalSubstance.PropertiesFromStudioDB = false;
                SimulationSpillSettings.SpillChemicalSubstance.PropertiesFromOnlineDB = false;
                SimulationSpillSettings.SpillChemicalSubstance.PropertiesFromHNSClass = true;
                SimulationSpillSettings.SpillChemicalSubstance.PropertiesFromUser = false;

                if (sender == null)
                {
                    // Checks the seventh displayed row, so the HNS class list is expected to hold
                    // at least seven rows.
                    this.ResetCheckedSubstance(6, 0);
                }
            }
            else if (kryptonRadioButtonChemicalOnlineDB.Checked)
            {
                // The online source empties the grid but keeps it visible. Selection then happens
                // in the online combo box.
                spillChemicalSubstanceBindingSource.Clear();
                ((Control)kryptonDataGridViewChemical).Visible = true;

                SimulationSpillSettings.SpillChemicalSubstance.PropertiesFromStudioDB = false;
                SimulationSpillSettings.SpillChemicalSubstance.PropertiesFromOnlineDB = true;
                SimulationSpillSettings.SpillChemicalSubstance.PropertiesFromHNSClass = false;
                SimulationSpillSettings.SpillChemicalSubstance.PropertiesFromUser = false;
            }
            else if (kryptonRadioButtonChemicalUserDefined.Checked)
            {
                // The user-defined panel is moved into the chemical panel at the same offset used
                // for oil, and the grid is hidden.
                spillChemicalSubstanceBindingSource.Clear();
                ((Control)kryptonDataGridViewChemical).Visible = false;
                ((Control)kryptonHeaderGroupChemicalSpillUserDefined).Location = new Point(146, 7);

                SimulationSpillSettings.SpillChemicalSubstance.PropertiesFromStudioDB = false;
                SimulationSpillSettings.SpillChemicalSubstance.PropertiesFromOnlineDB = false;
                SimulationSpillSettings.SpillChemicalSubstance.PropertiesFromHNSClass = false;
                SimulationSpillSettings.SpillChemicalSubstance.PropertiesFromUser = true;
            }
        }

        /// <summary>
        /// Rebuilds the unit choices from the stored ProductViscosity.PropertyType, not from the
        /// combo box's own text. This relies on the binding having written the new type before the
        /// handler runs. Kinematic gives cSt and m2/s; dynamic gives cP and Kg/m.s.
        /// </summary>
        private void kryptonComboBoxOilViscosityType_SelectedIndexChanged(object sender, EventArgs e)
        {
            IList<string> kinematicUnits = new List<string>()
            {
                "cSt",
                "m2/s"
            };

            IList<string> dynamicUnits = new List<string>()
            {
                "cP",
                "Kg/m.s"
            };

            // The comparison is exact and case-sensitive. Any other value, such as "Kinematic",
            // leaves the unit list as it was.
            if (SimulationSpillSettings.SpillOilSubstance.ProductViscosity.PropertyType == "kinematic")
            {
                kryptonComboBoxOilViscosityUnits.DataSource = kinematicUnits;
            }
            else if (SimulationSpillSettings.SpillOilSubstance.ProductViscosity.PropertyType == "dynamic")
            {
                kryptonComboBoxOilViscosityUnits.DataSource = dynamicUnits;
            }
        }

        /// <summary>
        /// Pushes the control's bound values to the data source at once with WriteValue, then
        /// ReadValue refreshes the control with the stored value. The 'as' cast gives null for any
        /// other control type, so this handler expects to be wired only to KryptonComboBox
        /// controls.
        /// </summary>
        private void OnSelectionChangeCommittedComboBox(object sender, EventArgs e)
        {
            KryptonComboBox comboBox = sender as KryptonComboBox;

            IEnumerable<Binding> bindings = comboBox.DataBindings.Cast<Binding>();

            foreach (Binding b in bindings)
            {
                b.WriteValue();
                b.ReadValue();
            }
        }

        /// <summary>
        /// Same write-then-read pass for every binding of a KryptonRadioButton, so a checked change
        /// reaches the settings object without waiting for validation.
        /// </summary>
        private void OnRadioButtonCheckedChanged(object sender, EventArgs e)
        {
            KryptonRadioButton radio = sender as KryptonRadioButton;

            IEnumerable<Binding> bindings = radio.DataBindings.Cast<Binding>();

            foreach (Binding b in bindings)
            {
                b.WriteValue();
                b.ReadValue();
            }
        }

        /// <summary>
        /// Same write-then-read pass for every binding of a KryptonCheckBox.
        /// </summary>
        private void OnCheckBoxCheckedChanged(object sender, EventArgs e)
        {
            KryptonCheckBox check = sender as KryptonCheckBox;

            IEnumerable<Binding> bindings = check.DataBindings.Cast<Binding>();

            foreach (Binding b in bindings)
            {
                b.WriteValue();
                b.ReadValue();
            }
        }

        #endregion Events
        #region Methods

        /// <summary>
        /// Skips the header line, splits each other line on ';' and reads fixed column positions
        /// into a new SpillOilSubstance. Empty numeric fields become -999 and empty flag fields
        /// become true. Any exception, such as a missing file, a line with fewer than 27 fields or
        /// a number that cannot be parsed, ends the loop and shows an error. Substances added
        /// before the failing line stay in the list.
        /// </summary>
        private void LoadOilSustancesFromDB(string oilFile)
        {
            try
            {
                Encoding encoding = Encoding.UTF8;
                if (!File.Exists(oilFile))
                {
                    // Throwing here routes a missing file to the same error message as a parse
                    // failure. The list is not cleared in that case.
                    throw new Exception("The file with oil database \n" + oilFile + "\nwas not found. Please place it in the folder before continuing.");
                }

                string[] lines = File.ReadAllLines(oilFile, encoding);
                // The list is cleared only after the whole file has been read, so a failed read
                // keeps the previous substances.
                oilSubstances.Clear();

                // Starting at 1 skips the header line. A file with only a header leaves the list
                // empty.
                for (int i = 1; i < lines.Count(); i++)
                {
                    string[] words = lines[i].Split(';');

                    // Example: the field "12" gives Id 12, which is listed under the studio
                    // source. An empty field gives -999, which is listed under oil class.
                    int id = !string.IsNullOrEmpty(words[0]) ? Convert.ToInt32(words[0]) : -999;
                    string name = words[1];
                    string description = words[3];
                    double productDensity = !string.IsNullOrEmpty(words[7]) ? EnterData.ConvertToDouble(words[7]) : -999;
                    int method = !string.IsNullOrEmpty(words[8]) ? Convert.ToInt32(words[8]) : -999;
                    // The flag is stored as an integer, and any nonzero value becomes true, so "1"
                    // and "2" both give true. A word such as "true" fails Convert.ToInt32 and
                    // aborts the load.
                    bool isCrude = !string.IsNullOrEmpty(words[9]) ? Convert.ToBoolean(Convert.ToInt32(words[9])) : true;
                    double productPourPoint = !string.IsNullOrEmpty(words[11]) ? EnterData.ConvertToDouble(words[11]) : -999;
                    double productViscosity = !string.IsNullOrEmpty(words[13]) ? EnterData.ConvertToDouble(words[13]) : -999;
                    double tempViscosity = !string.IsNullOrEmpty(words[14]) ? EnterData.ConvertToDouble(words[14]) : -999;
                    bool isKinematic = !string.IsNullOrEmpty(words[15]) ? Convert.ToBoolean(Convert.ToInt32(words[15])) : true;
                    double productMaximumWaterContent = !string.IsNullOrEmpty(words[16]) ? EnterData.ConvertToDouble(words[16]) : -999;
                    double productEmulsificationConstant = !string.IsNullOrEmpty(words[18]) ? EnterData.ConvertToDouble(words[18]) : -999;
                    double productSaturateContent = !string.IsNullOrEmpty(words[19]) ? EnterData.ConvertToDouble(words[19]) : -999;
                    double productResinContent = !string.IsNullOrEmpty(words[20]) ? EnterData.ConvertToDouble(words[20]) : -999;
                    double productAsphalteneContent = !string.IsNullOrEmpty(words[21]) ? EnterData.ConvertToDouble(words[21]) : -999;
                    double productOilSaltWaterInterfacialTension = !string.IsNullOrEmpty(words[26]) ? EnterData.ConvertToDouble(words[26]) : -999;

                    SpillOilSubstance temp_product = new SpillOilSubstance();

                    temp_product.Id = id;
                    temp_product.ProductName = name;
                    temp_product.Description = description;
                    temp_product.ProductDensity.PropertyValue = productDensity;
                    // Density from the file is stored as-is with unit API and reference
                    // temperature 15. No conversion is done here.
                    temp_product.ProductDensity.PropertyUnits = "API";
                    temp_product.ProductDensity.PropertyRefTemperature = 15;
                    temp_product.IsCrude = isCrude;
                    temp_product.ProductPourPoint = productPourPoint;
                    temp_product.ProductViscosity.PropertyValue = productViscosity;
                    // The kinematic flag sets both type and unit together, kinematic with cSt or
                    // dynamic with cP. These match the first entry of each list the viscosity
                    // handler offers.
                    temp_product.ProductViscosity.PropertyType = isKinematic ? "kinematic" : "dynamic";
                    temp_product.ProductViscosity.PropertyUnits = isKinematic ? "cSt" : "cP";
                    temp_product.ProductViscosity.PropertyRefTemperature = tempViscosity;
                    temp_product.ProductMaximumWaterContent = productMaximumWaterContent;
                    temp_product.ProductEmulsificationConstant = productEmulsificationConstant;
                    temp_product.ProductSaturateContent = productSaturateContent;
                    temp_product.ProductResinContent = productResinContent;
                    temp_product.ProductAsphalteneContent = productAsphalteneContent;
                    temp_product.ProductOilSaltWaterInterfacialTension = productOilSaltWaterInterfacialTension;

                    oilSubstances.Add(temp_product);
                }
            }
            catch (Exception ex)
            {
                // The error message joins the file path with the exception text, so a parse
                // failure shows the runtime's message and not the line that caused it.
                MessageBoxHandler.ShowErrorMessage("Error loading substances from the file with oil database \n" + oilCsvFile + "\n " + ex.Message, "DB File");
            }
        }

        /// <summary>
        /// Same structure as the oil loader for columns 0 to 14, building a SpillChemicalSubstance
        /// per line. A line with fewer than 15 fields throws and stops the load with an error
        /// message.
        /// </summary>
        private void LoadChemicalSubstancesFromDB(string chemicalFile)
        {
            try
            {
                Encoding encoding = Encoding.UTF8;
                if (!File.Exists(chemicalFile))
                {
                    throw new Exception("The file with chemical database \n" + chemicalFile + "\nwas not found. Please place it in the folder before continuing.");
                }

                string[] lines = File.ReadAllLines(chemicalFile, encoding);
                chemicalSubstances.Clear();

                for (int i = 1; i < lines.Count(); i++)
                {
                    string[] words = lines[i].Split(';');

                    int id = !string.IsNullOrEmpty(words[0]) ? Convert.ToInt32(words[0]) : -999;
                    string name = words[1];
                    // Unlike the oil flags, an empty organic flag defaults to false.
                    bool organicCompound = !string.IsNullOrEmpty(words[2]) ? Convert.ToBoolean(Convert.ToInt32(words[2])) : false;
                    string productClass = words[3];
                    string casNumber = words[4];
                    double productDensity = !string.IsNullOrEmpty(words[5]) ? EnterData.ConvertToDouble(words[5]) : -999;
                    double productViscosity = !string.IsNullOrEmpty(words[6]) ? EnterData.ConvertToDouble(words[6]) : -999;
                    double productWaterSolubility = !string.IsNullOrEmpty(words[7]) ? EnterData.ConvertToDouble(words[7]) : -999;
                    double productVapourPresure = !string.IsNullOrEmpty(words[8]) ? EnterData.ConvertToDouble(words[8]) : -999;
                    double productMolecultarWeight = !string.IsNullOrEmpty(words[9]) ? EnterData.ConvertToDouble(words[9]) : -999;
                    double productKow = !string.IsNullOrEmpty(words[10]) ? EnterData.ConvertToDouble(words[10]) : -999;
                    double productInterfacialTension = !string.IsNullOrEmpty(words[11]) ? EnterData.ConvertToDouble(words[11]) : -999;
                    // The three degradation fields default to 0 rather than -999 when empty, so a
                    // missing value reads as zero degradation.
                    double prodWaterDegradation = !string.IsNullOrEmpty(words[12]) ? EnterData.ConvertToDouble(words[12]) : 0;
                    double prodAirDegradation = !string.IsNullOrEmpty(words[13]) ? EnterData.ConvertToDouble(words[13]) : 0;
                    double prodSedimentDegradation = !string.IsNullOrEmpty(words[14]) ? EnterData.ConvertToDouble(words[14]) : 0;

                    SpillChemicalSubstance temp_product = new SpillChemicalSubstance();

                    temp_product.Id = id;
                    temp_product.ProductName = name;
                    temp_product.ProductOrganicCompound = organicCompound;
                    temp_product.ProductBehaviourClass = productClass;
                    temp_product.ProductCASNumber = casNumber;
                    temp_product.ProductDensity.PropertyValue = productDensity;
                    // Density, viscosity and water solubility are stored with fixed units Kg/m3,
                    // cP and mg/L, each at reference temperature 20. Values from the file are not
                    // converted.
                    temp_product.ProductDensity.PropertyUnits = "Kg/m3";
                    temp_product.ProductDensity.PropertyRefTemperature = 20;
                    temp_product.ProductViscosity.PropertyValue = productViscosity;
                    temp_product.ProductViscosity.PropertyUnits = "cP";
                    temp_product.ProductViscosity.PropertyRefTemperature = 20;
                    temp_product.ProductWaterSolubility.PropertyValue = productWaterSolubility;
                    temp_product.ProductWaterSolubility.PropertyUnits = "mg/L";
                    temp_product.ProductWaterSolubility.PropertyRefTemperature = 20;
                    temp_product.ProductVapourPresure = productVapourPresure;
                    temp_product.ProductMolecularWeight = productMolecultarWeight;
                    temp_product.ProductKow = productKow;
                    temp_product.ProductInterfacialTension = productInterfacialTension;
                    temp_product.ProductWaterDegradation = prodWaterDegradation;
                    temp_product.ProductAirDegradation = prodAirDegradation;
                    temp_product.ProductSedimentDegradation = prodSedimentDegradation;

                    chemicalSubstances.Add(temp_product);
                }
            }
            catch (Exception ex)
            {
                // As with oil, substances parsed before the failure stay in chemicalSubstances,
                // and the step goes on after the message.
                MessageBoxHandler.ShowErrorMessage("Error loading substances from the file with chemical database \n" + chemicalCsvFile + "\n " + ex.Message, "DB File");
            }
        }

        #endregion
    }
}
