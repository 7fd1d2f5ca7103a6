/*
 * Code-behind for the substance step of the wizard that reads, extends and displays two
 * semicolon-separated substance databases, one for oils and one for chemicals, stored in the
 * user's documents folder. LoadDataBaseSubstances reads both files and checks that the built-in
 * classes with negative ids are present. It then seeds the shared SimulationSpillSettings
 * substances from one standard oil row and one standard chemical row, and binds the grids to those
 * standard rows. The two add buttons serialise the current settings substance as a new line at the
 * end of its file, reload that file and rebind the grid to the user rows with positive ids. The
 * remaining handlers set decimal places from the selected units, keep a single checked row per
 * grid and resolve dotted column paths.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Design;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CalviNor.Generic.UI.Controls;
using CalviNor.Plugins.Tools.ModelSimulation.Domain;
using CalviNor.Utils;
using System.IO;
using System.Reflection;
using TSWizards;

namespace  CalviNor.Plugins.Tools.ModelSimulation.MOHIDLagrangianSimulationWizard
{
    public partial class MOHIDLagrangianSimulation_Step7 : BaseStep
    {

        /// <summary>
        /// Appends the oil substance currently held in SimulationSpillSettings to the oil database
        /// file as one new row, then reloads the file so the grid shows the new row. Any failure,
        /// including a missing file, is caught below and reported in an error box, so the file is
        /// only rewritten if every earlier step succeeds.
        /// </summary>
        private void kryptonButtonAddOilSubstanceToDB_Click(object sender, EventArgs e)
        {
            try
            {
                Encoding utf8 = Encoding.UTF8;

                // Checked before reading so the user gets a message naming the expected path
                // rather than a bare file-not-found error.
                if (!File.Exists(oilCsvFile))
                {
                    throw new Exception("The file with oil database \n" + oilCsvFile + "\nwas not found. Please place it in the folder before continuing.");
                }

                IList<string> linesOil = File.ReadAllLines(oilCsvFile).ToList();

                SpillOilSubstance spillOilSubstance = SimulationSpillSettings.SpillOilSubstance;

                // The new id is derived from the first field of the last line only. An empty file
                // makes this index -1 and throws, and a non-numeric first field makes
                // Convert.ToInt32 throw; both end in the catch below.
                string[] oilClassNegative = linesOil[linesOil.Count() - 1].Split(';');

                // Math.Max keeps user ids at 1 or above, so they never collide with the negative
                // standard classes. If the last id is -1, the result is max(0, 1) = 1; if it is
                // 57, the result is 58.
                spillOilSubstance.Id = Math.Max(Convert.ToInt32(oilClassNegative[0]) + 1, 1);

                double viscosityDB = spillOilSubstance.ProductViscosity.PropertyValue;
                // Stored as a flag column: "1" when the viscosity type is kinematic, otherwise
                // "0".
                String viscosityTypeDB = Convert.ToString(Convert.ToInt32(spillOilSubstance.ProductViscosity.PropertyType == "kinematic"));

                MOHIDLagrangianSimulation_Step10 step10 = Wizard.GetStep("MOHIDLagrangianSimulation_Step10") as MOHIDLagrangianSimulation_Step10;

                // Only kinematic values in cSt and dynamic values in Kg/m.s go through the Step10
                // converter; every other type and unit pair is written as entered.
                if (spillOilSubstance.ProductViscosity.PropertyType == "kinematic" && spillOilSubstance.ProductViscosity.PropertyUnits == "cSt")
                {
                    viscosityDB = step10.ConvertViscosity(spillOilSubstance.ProductViscosity.PropertyValue, spillOilSubstance.ProductViscosity.PropertyUnits);
                }
                else if (spillOilSubstance.ProductViscosity.PropertyType == "dynamic" && spillOilSubstance.ProductViscosity.PropertyUnits == "Kg/m.s")
                {
                    viscosityDB = step10.ConvertViscosity(spillOilSubstance.ProductViscosity.PropertyValue, spillOilSubstance.ProductViscosity.PropertyUnits);
                }

                // Column order must match what LoadOilSustancesFromDB expects, because the empty
                // fields between separators are placeholder columns. The pour point and the
                // emulsification constant each fill two consecutive columns.
                var newProductSubstance = spillOilSubstance.Id + ";" + spillOilSubstance.ProductName + ";" + ";"
                    + ";" + ";" + ";" + ";" + spillOilSubstance.ProductDensity.PropertyValue + ";" + spillOilSubstance.OilClass + ";"
                    + Convert.ToString(Convert.ToInt32(spillOilSubstance.IsCrude)) + ";" + spillOilSubstance.ProductPourPoint + ";"
                    + spillOilSubstance.ProductPourPoint + ";" + ";" + viscosityDB + ";" + spillOilSubstance.ProductViscosity.PropertyRefTemperature + ";"
                    + viscosityTypeDB + ";" + spillOilSubstance.ProductMaximumWaterContent + ";" + spillOilSubstance.ProductEmulsificationConstant + ";"
                    + spillOilSubstance.ProductEmulsificationConstant + ";"  + spillOilSubstance.ProductSaturateContent + ";" + spillOilSubstance.ProductResinContent + ";"
                    + spillOilSubstance.ProductAsphalteneContent + ";" + ";" + ";" + ";" + ";" + spillOilSubstance.ProductOilSaltWaterInterfacialTension + ";" + ";" + ";" + ";";

                // Inserting at Count places the row at the end, so the next add again reads this
                // row's id as the last one.
                linesOil.Insert(linesOil.Count(), newProductSubstance);

                // The whole file is rewritten in UTF-8 with the added line.
                File.WriteAllLines(oilCsvFile, linesOil, utf8);

                // Resetting the list first keeps LoadOilSustancesFromDB from adding the reloaded
                // rows on top of the earlier contents.
                oilSubstances = new List<SpillOilSubstance>();
                LoadOilSustancesFromDB(oilCsvFile);

                // After an add, the grid is filtered to ids above zero, so it shows the user-added
                // substances and no longer the standard classes.
                spillOilSubstanceBindingSource.DataSource = new SortableBindingList<SpillOilSubstance>(oilSubstances.Where(x => x.Id > 0));

                MessageBoxHandler.ShowInfoMessage("Successfully saved substance to the file with oil database.", "DB File Info");

            }
            catch (Exception ex)
            {
                // The message includes the file path and the underlying exception text, covering
                // both the not-found case above and any parse or write failure.
                MessageBoxHandler.ShowErrorMessage("Error saving substance to the file with oil database \n" + oilCsvFile + "\n " + ex.Message, "DB File Error");
            }
        }

        /// <summary>
        /// Chemical counterpart of the oil add: it takes the next id from the last line, normalises
        /// water solubility, appends the row, rewrites the file and reloads the grid. Any failure
        /// is reported from the catch and leaves the file unchanged if it happens before the write.
        /// </summary>
        private void kryptonButtonChemicalSubstanceToDB_Click(object sender, EventArgs e)
        {
            try
            {
                Encoding utf8 = Encoding.UTF8;

                if (!File.Exists(chemicalCsvFile))
                {
                    throw new Exception("The file with chemical database \n" + chemicalCsvFile + "\nwas not found. Please place it in the folder before continuing.");
                }

                IList<string> linesChemical = File.ReadAllLines(chemicalCsvFile).ToList();

                SpillChemicalSubstance spillChemicalSubstance = SimulationSpillSettings.SpillChemicalSubstance;

                string[] chemicalClassNegative = linesChemical[linesChemical.Count() - 1].Split(';');

                // Same id rule as for oils. A last id of -3 gives 1, and a last id of 12 gives 13.
                // A header-only or empty file throws and is reported.
                spillChemicalSubstance.Id = Math.Max(Convert.ToInt32(chemicalClassNegative[0]) + 1, 1);

                // Defaults to the raw value and units, and is replaced only when the units are
                // mol/cm3.
                double waterSolubilityMolAsKg = spillChemicalSubstance.ProductWaterSolubility.PropertyValue;
                String waterSolubilityUnitsAsKg = spillChemicalSubstance.ProductWaterSolubility.PropertyUnits;

                // Only mol/cm3 is converted, using the molecular weight. Any other unit is written
                // unchanged.
                if (waterSolubilityUnitsAsKg == "mol/cm3")
                {
                    MOHIDLagrangianSimulation_Step10 step10 = Wizard.GetStep("MOHIDLagrangianSimulation_Step10") as MOHIDLagrangianSimulation_Step10;
                    waterSolubilityMolAsKg = step10.ConvertSolubility(spillChemicalSubstance.ProductWaterSolubility.PropertyValue, spillChemicalSubstance.ProductWaterSolubility.PropertyUnits, spillChemicalSubstance.ProductMolecularWeight);
                }

                // The organic-compound flag is written as 0 or 1. The four trailing empty fields
                // keep the row at the column count that LoadChemicalSubstancesFromDB reads.
                var newProductSubstance = spillChemicalSubstance.Id + ";" + spillChemicalSubstance.ProductName + ";" 
                    + Convert.ToInt32(spillChemicalSubstance.ProductOrganicCompound) + ";" + spillChemicalSubstance.ProductBehaviourClass + ";" 
                    + spillChemicalSubstance.ProductCASNumber + ";" + spillChemicalSubstance.ProductDensity.PropertyValue + ";" 
                    + spillChemicalSubstance.ProductViscosity.PropertyValue + ";" + waterSolubilityMolAsKg + ";" + spillChemicalSubstance.ProductVapourPresure + ";" 
                    + spillChemicalSubstance.ProductMolecularWeight + ";" + spillChemicalSubstance.ProductKow + ";" + spillChemicalSubstance.ProductInterfacialTension + ";" 
                    + spillChemicalSubstance.ProductWaterDegradation + ";" + spillChemicalSubstance.ProductAirDegradation + ";" 
                    + spillChemicalSubstance.ProductSedimentDegradation + ";" + ";" + ";" + ";" + ";";

                linesChemical.Insert(linesChemical.Count(), newProductSubstance);

                File.WriteAllLines(chemicalCsvFile, linesChemical, utf8);

                // Cleared before reloading so rows are not duplicated in the list.
                chemicalSubstances = new List<SpillChemicalSubstance>();
                LoadChemicalSubstancesFromDB(chemicalCsvFile);

                // As with oils, after an add only the rows with positive ids are bound.
                spillChemicalSubstanceBindingSource.DataSource = new SortableBindingList<SpillChemicalSubstance>(chemicalSubstances.Where(x => x.Id > 0));

                MessageBoxHandler.ShowInfoMessage("Successfully saved substance to the file with chemical database.", "DB File Info");
            }
            catch (Exception ex)
            {
                MessageBoxHandler.ShowErrorMessage("Error saving substance to the file with chemical database \n" + chemicalCsvFile + "\n " + ex.Message, "DB File Error");
            }
        }

        /// <summary>
        /// Loads both databases and validates them before the step can be used. Each failed check
        /// shows an error, sets databasesReady to false and returns at once. The method never sets
        /// the flag to true, so on success the caller's own value is kept.
        /// </summary>
        private void LoadDataBaseSubstances(ref Boolean databasesReady)
        {
            oilSubstances = new List<SpillOilSubstance>();
            chemicalSubstances = new List<SpillChemicalSubstance>();

            // Both paths are fixed under the documents folder in a LagrangianWizard subfolder;
            // these same fields are reused by the add buttons.
            oilCsvFile = Path.Combine(ConfigurationBase.MyDocumentsFolder, "LagrangianWizard", "GARSAZA Oil Properties Online Database.csv");

            chemicalCsvFile = Path.Combine(ConfigurationBase.MyDocumentsFolder, "LagrangianWizard", "GARSAZA Chemical Properties Online Database.csv");

            LoadOilSustancesFromDB(oilCsvFile);

            LoadChemicalSubstancesFromDB(chemicalCsvFile);

            // At least four negative-id oil rows must exist. Their count is checked, not their
            // identity.
            if (oilSubstances.Where(x => x.Id < 0).Count() < 4)
            {
                MessageBoxHandler.ShowErrorMessage("The file with oil database \n" + oilCsvFile + "\ndoes not have standard classes with negative ID's" +
                    "\nThat are present in default database. Put them back in oil database file before continuing." ,"DB File");
                databasesReady = false;
                return;
            }
                

            // The chemical file needs at least ten negative-id rows.
            if (chemicalSubstances.Where(x => x.Id < 0).Count() < 10)
            {
                MessageBoxHandler.ShowErrorMessage("The file with chemical database \n" + chemicalCsvFile + "\ndoes not have standard classes with negative ID's" +
                    "\nThat are present in default database. Put them back in chemical database file before continuing.", "DB File");
                databasesReady = false;
                return;
            }

            // The match needs both the id and the exact name, so a row with id -2 and any other
            // name fails this check.
            var oilMedium = oilSubstances.Where(x => x.Id == -2 && x.ProductName == "Medium Oils (Most Crude Oils)").FirstOrDefault();
            if (oilMedium == null)
            {
                MessageBoxHandler.ShowErrorMessage("The file with oil database \n" + oilCsvFile + "\ndoes not have standard class with id -2 - Medium Oils\u00A0(Most Crude Oils)" +
                    "\nThat is present in default database. Put it back in oil database file before continuing.", "DB File");
                databasesReady = false;
                return;
            }

            // Both combo boxes are disabled before the chemical check below, so a failure there
            // returns with them already disabled.
            kryptonComboBoxOilNOAADB.Enabled = false;

            kryptonComboBoxChemicalOnlineDB.Enabled = false;

            // The standard chemical used as the seed is the row with id -4 named 1-nonanol.
            var chemicalHNS = chemicalSubstances.Where(x => x.Id == -4 && x.ProductName == "1-nonanol").FirstOrDefault();
            if (chemicalHNS == null)
            {
                MessageBoxHandler.ShowErrorMessage("The file with chemical database \n" + chemicalCsvFile + "\ndoes not have standard class with id -4 - 1-nonanol" +
                    "\nThat is present in default database. Put it back in chemical database file before continuing.", "DB File");
                databasesReady = false;
                return;
            }

            // Runs only after both seed rows were found, because DefineStandardSubstances reads
            // their properties without null checks.
            DefineStandardSubstances(oilMedium, chemicalHNS);

            // On load the grids show only the standard classes with negative ids; user rows appear
            // after an add.
            spillOilSubstanceBindingSource.DataSource = new SortableBindingList<SpillOilSubstance>(oilSubstances.Where(x => x.Id < 0));

            spillChemicalSubstanceBindingSource.DataSource = new SortableBindingList<SpillChemicalSubstance>(chemicalSubstances.Where(x => x.Id < 0));

            kryptonRadioButtonOilOilClass.Checked = true;

            // Runs between the two radio button assignments, so the chemical radio button is
            // checked after the reset.
            ResetCheckedSubstance((int)SpillSubstance.SubstanceType.HNS, 0);

            kryptonRadioButtonChemicalHNSClass.Checked = true;

        }

        /// <summary>
        /// Copies the standard oil and chemical properties into the shared settings substances,
        /// which the add buttons later serialise, and sets each numeric control's range and step.
        /// The names are replaced with generic placeholders so a saved copy is not mistaken for the
        /// standard row.
        /// </summary>
        private void DefineStandardSubstances(SpillOilSubstance oil, SpillChemicalSubstance hns)
        {
            // Oil substance standard parameters for setting step 7
            SimulationSpillSettings.SpillOilSubstance.ProductName = "New Oil Substance";

            // Minimum and Maximum are set before the matching settings value is assigned. A
            // NumericUpDown rejects a Value outside its range, so keep this order if these
            // controls are bound to the settings.
            kryptonNumericUpDownOilDensityValue.Minimum = 0;
            kryptonNumericUpDownOilDensityValue.Maximum = 2000;
            kryptonNumericUpDownOilDensityValue.Increment = 10;

            SimulationSpillSettings.SpillOilSubstance.ProductDensity.PropertyValue = oil.ProductDensity.PropertyValue;

            SimulationSpillSettings.SpillOilSubstance.ProductDensity.PropertyUnits = oil.ProductDensity.PropertyUnits;
            // The unit handlers read units from the settings, not from the sender, so calling them
            // with nulls after the units change updates the decimal places directly.
            kryptonComboBoxOilDensityUnits_SelectedIndexChanged(null, null);

            kryptonNumericUpDownOilDensityTemp.Minimum = -273;
            kryptonNumericUpDownOilDensityTemp.Maximum = 100;
            kryptonNumericUpDownOilDensityTemp.Increment = 1;

            SimulationSpillSettings.SpillOilSubstance.ProductDensity.PropertyRefTemperature = oil.ProductDensity.PropertyRefTemperature;

            SimulationSpillSettings.SpillOilSubstance.ProductViscosity.PropertyType = oil.ProductViscosity.PropertyType;
            // Type and units are both copied before the units handler runs, because the decimal
            // places depend on the units string.
            kryptonComboBoxOilViscosityType_SelectedIndexChanged(null, null);

            SimulationSpillSettings.SpillOilSubstance.ProductViscosity.PropertyUnits = oil.ProductViscosity.PropertyUnits;
            kryptonComboBoxOilViscosityUnits_SelectedIndexChanged(null, null);

            kryptonNumericUpDownOilViscosityValue.Minimum = 0;
            kryptonNumericUpDownOilViscosityValue.Maximum = 5000;
            kryptonNumericUpDownOilViscosityValue.Increment = 10;

            SimulationSpillSettings.SpillOilSubstance.ProductViscosity.PropertyValue = oil.ProductViscosity.PropertyValue;

            kryptonNumericUpDownOilViscosityTemp.Minimum = -273;
            kryptonNumericUpDownOilViscosityTemp.Maximum = 100;
            kryptonNumericUpDownOilViscosityTemp.Increment = 10;

            SimulationSpillSettings.SpillOilSubstance.ProductViscosity.PropertyRefTemperature = oil.ProductViscosity.PropertyRefTemperature;

            kryptonNumericUpDownOilPourPoint.Minimum = -100;
            kryptonNumericUpDownOilPourPoint.Maximum = 100;
            kryptonNumericUpDownOilPourPoint.Increment = 10;
            // The control's Value is set to 5 here, and the settings pour point is then copied
            // from the standard oil on the next assignment.
            kryptonNumericUpDownOilPourPoint.Value = 5;

            SimulationSpillSettings.SpillOilSubstance.ProductPourPoint = oil.ProductPourPoint;

            kryptonNumericUpDownOilWaterTension.Minimum = 0;
            kryptonNumericUpDownOilWaterTension.Maximum = 100;
            kryptonNumericUpDownOilWaterTension.Increment = 10;

            SimulationSpillSettings.SpillOilSubstance.ProductOilSaltWaterInterfacialTension = oil.ProductOilSaltWaterInterfacialTension;

            kryptonNumericUpDownOilEMAsphaltene.Minimum = 0;
            kryptonNumericUpDownOilEMAsphaltene.Maximum = 100;
            kryptonNumericUpDownOilEMAsphaltene.Increment = 10;

            SimulationSpillSettings.SpillOilSubstance.ProductAsphalteneContent = oil.ProductAsphalteneContent;

            kryptonNumericUpDownOilEMResin.Minimum = 0;
            kryptonNumericUpDownOilEMResin.Maximum = 100;
            kryptonNumericUpDownOilEMResin.Increment = 10;

            SimulationSpillSettings.SpillOilSubstance.ProductResinContent = oil.ProductResinContent;

            kryptonNumericUpDownOilEMSaturate.Minimum = 0;
            kryptonNumericUpDownOilEMSaturate.Maximum = 100;
            kryptonNumericUpDownOilEMSaturate.Increment = 10;

            SimulationSpillSettings.SpillOilSubstance.ProductSaturateContent = oil.ProductSaturateContent;

            kryptonNumericUpDownOilEMWater.Minimum = 0;
            kryptonNumericUpDownOilEMWater.Maximum = 100;
            kryptonNumericUpDownOilEMWater.Increment = 10;

            SimulationSpillSettings.SpillOilSubstance.ProductMaximumWaterContent = oil.ProductMaximumWaterContent;

            kryptonNumericUpDownOilEMWax.Minimum = 0;
            kryptonNumericUpDownOilEMWax.Maximum = 100;
            kryptonNumericUpDownOilEMWax.Increment = 10;

            SimulationSpillSettings.SpillOilSubstance.ProductWaxContent = oil.ProductWaxContent;

            kryptonNumericUpDownOilEMConstant.Minimum = 0;
            kryptonNumericUpDownOilEMConstant.Maximum = 10;
            kryptonNumericUpDownOilEMConstant.Increment = 1;

            SimulationSpillSettings.SpillOilSubstance.ProductEmulsificationConstant = oil.ProductEmulsificationConstant;

            // Chemical substance standard parameters for setting step 7
            SimulationSpillSettings.SpillChemicalSubstance.ProductName = "New Chemical Substance";

            // CAS number, organic flag and behaviour class are copied as they stand and have no
            // range settings.
            SimulationSpillSettings.SpillChemicalSubstance.ProductCASNumber = hns.ProductCASNumber;

            SimulationSpillSettings.SpillChemicalSubstance.ProductOrganicCompound = hns.ProductOrganicCompound;

            SimulationSpillSettings.SpillChemicalSubstance.ProductBehaviourClass = hns.ProductBehaviourClass;

            kryptonNumericUpDownChemicalDensityValue.Minimum = 0;
            kryptonNumericUpDownChemicalDensityValue.Maximum = 5000;
            kryptonNumericUpDownChemicalDensityValue.Increment = 1;

            SimulationSpillSettings.SpillChemicalSubstance.ProductDensity.PropertyValue = hns.ProductDensity.PropertyValue;

            kryptonNumericUpDownChemicalDensityTemp.Minimum = -273;
            kryptonNumericUpDownChemicalDensityTemp.Maximum = 100;
            kryptonNumericUpDownChemicalDensityTemp.Increment = 1;

            SimulationSpillSettings.SpillChemicalSubstance.ProductDensity.PropertyRefTemperature = hns.ProductDensity.PropertyRefTemperature;


            SimulationSpillSettings.SpillChemicalSubstance.ProductViscosity.PropertyUnits = hns.ProductViscosity.PropertyUnits;
            // This handler reads the water solubility units in the settings, which are copied from
            // the seed row a few lines below.
            kryptonComboBoxChemicalSolubilityInWaterUnits_SelectedIndexChanged(null, null);

            kryptonNumericUpDownChemicalViscosityValue.Minimum = 0;
            kryptonNumericUpDownChemicalViscosityValue.Maximum = 100;
            // A step of 0.01 matches the 3 decimal places that the chemical viscosity units
            // handler sets for cP and mPa.s.
            kryptonNumericUpDownChemicalViscosityValue.Increment = Convert.ToDecimal(0.01);

            SimulationSpillSettings.SpillChemicalSubstance.ProductViscosity.PropertyValue = hns.ProductViscosity.PropertyValue;

            SimulationSpillSettings.SpillChemicalSubstance.ProductWaterSolubility.PropertyUnits = hns.ProductWaterSolubility.PropertyUnits;

            kryptonNumericUpDownChemicalSolubilityInWaterValue.Minimum = 0;
            kryptonNumericUpDownChemicalSolubilityInWaterValue.Maximum = 1000000;
            kryptonNumericUpDownChemicalSolubilityInWaterValue.Increment = 100;

            SimulationSpillSettings.SpillChemicalSubstance.ProductWaterSolubility.PropertyValue = hns.ProductWaterSolubility.PropertyValue;

            kryptonNumericUpDownChemicalVapourPressure.Minimum = 0;
            kryptonNumericUpDownChemicalVapourPressure.Maximum = 1000000;
            kryptonNumericUpDownChemicalVapourPressure.Increment = 100;

            SimulationSpillSettings.SpillChemicalSubstance.ProductVapourPresure = hns.ProductVapourPresure;

            kryptonNumericUpDownChemicalMolecularWeight.Minimum = 0;
            kryptonNumericUpDownChemicalMolecularWeight.Maximum = 1000;
            kryptonNumericUpDownChemicalMolecularWeight.Increment = 10;

            SimulationSpillSettings.SpillChemicalSubstance.ProductMolecularWeight = hns.ProductMolecularWeight;

            kryptonNumericUpDownChemicalKow.Minimum = -50;
            kryptonNumericUpDownChemicalKow.Maximum = 50;
            kryptonNumericUpDownChemicalKow.Increment = 1;

            SimulationSpillSettings.SpillChemicalSubstance.ProductKow = hns.ProductKow;


            kryptonNumericUpDownChemicalInterfacialTension.Minimum = 0;
            kryptonNumericUpDownChemicalInterfacialTension.Maximum = 100;
            kryptonNumericUpDownChemicalInterfacialTension.Increment = 10;

            SimulationSpillSettings.SpillChemicalSubstance.ProductInterfacialTension = hns.ProductInterfacialTension;

            kryptonNumericUpDownChemicalDRAir.Minimum = 0;
            kryptonNumericUpDownChemicalDRAir.Maximum = 100;
            kryptonNumericUpDownChemicalDRAir.Increment = 1;

            SimulationSpillSettings.SpillChemicalSubstance.ProductAirDegradation = hns.ProductAirDegradation;

            kryptonNumericUpDownChemicalDRSediment.Minimum = 0;
            kryptonNumericUpDownChemicalDRSediment.Maximum = 10;
            kryptonNumericUpDownChemicalDRSediment.Increment = 1;

            SimulationSpillSettings.SpillChemicalSubstance.ProductSedimentDegradation = hns.ProductSedimentDegradation;


            kryptonNumericUpDownChemicalDRWater.Minimum = 0;
            kryptonNumericUpDownChemicalDRWater.Maximum = 10;
            kryptonNumericUpDownChemicalDRWater.Increment = 1;

            SimulationSpillSettings.SpillChemicalSubstance.ProductWaterDegradation = hns.ProductWaterDegradation;

        }

        /// <summary>
        /// Detaches the CurrentChanged handler so the binding source no longer calls into this step
        /// after it closes.
        /// </summary>
        public void Closing()
        {
            spillSubstanceBindingSource.CurrentChanged -= spillSubstanceBindingSource_CurrentChanged;
        }

        /// <summary>
        /// Sets the oil viscosity input precision from the units in the settings: 0 places for cP
        /// or cSt, 4 for Kg/m.s and 7 for m2/s. Any other unit leaves the current setting
        /// unchanged.
        /// </summary>
        private void kryptonComboBoxOilViscosityUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SimulationSpillSettings.SpillOilSubstance.ProductViscosity.PropertyUnits == "cP" 
                || SimulationSpillSettings.SpillOilSubstance.ProductViscosity.PropertyUnits == "cSt")
            {
                kryptonNumericUpDownOilViscosityValue.DecimalPlaces = 0;
            }
            else if (SimulationSpillSettings.SpillOilSubstance.ProductViscosity.PropertyUnits == "Kg/m.s")
            {
                kryptonNumericUpDownOilViscosityValue.DecimalPlaces = 4;
            }
            else if (SimulationSpillSettings.SpillOilSubstance.ProductViscosity.PropertyUnits == "m2/s")
            {
                kryptonNumericUpDownOilViscosityValue.DecimalPlaces = 7;
            }
        }

        /// <summary>
        /// Solubility precision: 6 places for mol/cm3 and 3 for mg/L. Other units keep the previous
        /// value.
        /// </summary>
        private void kryptonComboBoxChemicalSolubilityInWaterUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SimulationSpillSettings.SpillChemicalSubstance.ProductWaterSolubility.PropertyUnits == "mol/cm3")
            {
                kryptonNumericUpDownChemicalSolubilityInWaterValue.DecimalPlaces = 6;
            }
            else if (SimulationSpillSettings.SpillChemicalSubstance.ProductWaterSolubility.PropertyUnits == "mg/L")
            {
                kryptonNumericUpDownChemicalSolubilityInWaterValue.DecimalPlaces = 3;
            }
        }

        /// <summary>
        /// Kg/m3 and API densities are shown as whole numbers. Other units leave DecimalPlaces as
        /// it was.
        /// </summary>
        private void kryptonComboBoxOilDensityUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SimulationSpillSettings.SpillOilSubstance.ProductDensity.PropertyUnits == "Kg/m3" 
                || SimulationSpillSettings.SpillOilSubstance.ProductDensity.PropertyUnits == "API")
            {
                kryptonNumericUpDownOilDensityValue.DecimalPlaces = 0;
            }
        }

        /// <summary>
        /// Both cP and mPa.s give 3 decimal places for chemical viscosity.
        /// </summary>
        private void kryptonComboBoxChemicalViscosityUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SimulationSpillSettings.SpillChemicalSubstance.ProductViscosity.PropertyUnits == "cP"
                || SimulationSpillSettings.SpillChemicalSubstance.ProductViscosity.PropertyUnits == "mPa.s")
            {
                kryptonNumericUpDownChemicalViscosityValue.DecimalPlaces = 3;
            }
        }

        /// <summary>
        /// Makes the first grid column act like a radio group. A click in that column clears the
        /// check on every row and then checks the clicked row. RowIndex -1 is the header row and is
        /// ignored.
        /// </summary>
        private void grdOil_CellContentClick(Object sender, DataGridViewCellEventArgs e)
        {
            if (kryptonDataGridViewOil.Columns[0].Index == e.ColumnIndex && e.RowIndex >= 0)
            {
                int columnindex = e.ColumnIndex;
                int rowindex = e.RowIndex;

                // Clearing every row first ensures that at most one row stays checked, even if
                // several were checked before.
                foreach (DataGridViewRow row in kryptonDataGridViewOil.Rows)
                {
                    row.Cells[columnindex].Value = false;
                }

                kryptonDataGridViewOil.Rows[rowindex].Cells[columnindex].Value = true;

            }
        }

        /// <summary>
        /// Same single-selection behaviour for the chemical grid's first column.
        /// </summary>
        private void grdChemical_CellContentClick(Object sender, DataGridViewCellEventArgs e)
        {
            if (kryptonDataGridViewChemical.Columns[0].Index == e.ColumnIndex && e.RowIndex >= 0)
            {
                int columnindex = e.ColumnIndex;
                int rowindex = e.RowIndex;

                foreach (DataGridViewRow row in kryptonDataGridViewChemical.Rows)
                {
                    row.Cells[columnindex].Value = false;
                }

                kryptonDataGridViewChemical.Rows[rowindex].Cells[columnindex].Value = true;

            }
        }

        /// <summary>
        /// Lets a grid column bind to a nested property by giving a dotted DataPropertyName, such
        /// as ProductDensity.PropertyValue. Each segment is resolved by reflection and the final
        /// value is shown in the cell.
        /// </summary>
        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            var grid = (DataGridView)sender;
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                var row = grid.Rows[e.RowIndex];
                var col = grid.Columns[e.ColumnIndex];
                // Columns without a dot keep the grid's normal binding, and rows with no bound
                // item are skipped.
                if (row.DataBoundItem != null && col.DataPropertyName.Contains("."))
                {
                    var props = col.DataPropertyName.Split('.');

                    // The first segment is looked up on the bound item's runtime type. Each
                    // following segment is looked up on the value returned by the previous step.
                    var prop = row.DataBoundItem.GetType().GetProperty(props[0]);
                    var value = prop.GetValue(row.DataBoundItem, null);

                    // Every intermediate value must be non-null and every segment must name a
                    // property. Otherwise GetType or GetValue throws inside the formatting event.
                    for (int i = 1; i < props.Length; i++)
                    {
                        prop = value.GetType().GetProperty(props[i]);
                        value = prop.GetValue(value, null);
                    }

                    // Only the displayed value changes; the bound object is left untouched.
                    e.Value = value;
                }
            }
        }

    }
}
