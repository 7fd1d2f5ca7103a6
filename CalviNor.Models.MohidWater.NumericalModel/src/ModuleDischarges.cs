/*
 * Loads and saves the point discharges of one discharges file as text blocks, with an optional
 * nested property block list under each discharge. Each discharge has one of three exclusive
 * locations: cell indices, coordinates, or a node id. ReadFromFile picks the location by which key
 * is present, in the order I_CELL, COORD_X, NODE_ID. WriteToFile picks it by sentinel thresholds
 * on the same fields. Neither method throws; each returns the exception message, or an empty
 * string on success, so callers must check the returned text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CalviNor.Utils;

namespace CalviNor.Models.MohidWater.NumericalModel.Modules
{
    /// <summary>
    /// Holds the point discharges of one discharges input file; a fresh instance starts with one
    /// default discharge, which a read replaces with the file's discharges.
    /// </summary>
    public class ModuleDischarges
    {
        //***Properties***//
        public IList<Discharge> Discharges { get; set; }
        
        //***Construtor***//
        public ModuleDischarges(bool IsMOHIDWater)
        {
            // The constructor argument is not used; the list always starts with one default
            // Discharge, and ReadFromFile replaces it.
            Discharges = new List<Discharge>();
            Discharge d = new Discharge();
            Discharges.Add(d);
        }
        
        #region ReadFromFile
        public string ReadFromFile(string fileName)
        {
            string errorResult = "";
            try
            {
                using (EnterData inputData = new EnterData(fileName, FileAccess.Read, true))
                {
                    // The list is cleared only after the file has opened, so a file that fails to
                    // open leaves the current discharges, including the constructor's default one,
                    // in place. An exception in a later block leaves only the discharges read
                    // before it.
                    Discharges.Clear();
                    while (inputData.ExtractBlock("<begindischarge>", "<enddischarge>"))
                    {
                        // A new Discharge is created per block, so a key missing from the file
                        // leaves that field at the Discharge default rather than a value from the
                        // previous block.
                        Discharge discharge = new Discharge();
                        //Chars
                        string propertyChar = "";
                        //Integers
                        int propertyInt = 0;
                        //Double
                        double propertyDouble = 0.0;
                        //Doubles
                        IList<double> propertyDoubles = new List<double>();

                        if (inputData.GetData("NAME", ref propertyChar)) { discharge.Name = propertyChar; }
                        if (inputData.GetData("DESCRIPTION", ref propertyChar)) { discharge.Description = propertyChar; }
                        // I_CELL takes priority over COORD_X, which takes priority over NODE_ID.
                        // For example, a block with both COORD_X and NODE_ID sets only CoordX,
                        // CoordY and Kcell, and NodeId keeps its default. A block with none of the
                        // three throws, which ends the whole read and returns the message.
                        if (inputData.GetData("I_CELL", ref propertyInt))
                        {
                            discharge.Icell = propertyInt;
                            // J_CELL is read only together with I_CELL, and COORD_Y only together
                            // with COORD_X. K_CELL is read in both cases.
                            if (inputData.GetData("J_CELL", ref propertyInt)) { discharge.Jcell = propertyInt; }
                            if (inputData.GetData("K_CELL", ref propertyInt)) { discharge.Kcell = propertyInt; }
                        }
                        else if (inputData.GetData("COORD_X", ref propertyDouble))
                        {
                            discharge.CoordX = propertyDouble;
                            if (inputData.GetData("COORD_Y", ref propertyDouble)) { discharge.CoordY = propertyDouble; }
                            if (inputData.GetData("K_CELL", ref propertyInt)) { discharge.Kcell = propertyInt; }
                        }
                        else if (inputData.GetData("NODE_ID", ref propertyInt)) { discharge.NodeId = propertyInt; }
                        else throw new InvalidDataException("The discharge location was not defined in input file.");

                        //Optional
                        if (inputData.GetData("DEFAULT_FLOW_VALUE", ref propertyDouble)) { discharge.DefaultFlowValue = propertyDouble; }
                        if (inputData.GetData("DATA_BASE_FILE", ref propertyChar)) { discharge.DataBaseFile = propertyChar; }
                        if (inputData.GetData("FLOW_COLUMN", ref propertyInt)) { discharge.FlowColumn = propertyInt; }
                        // Inner blocks with double angle brackets become this discharge's
                        // DischargeProperties, in file order. Every property key is optional.
                        while (inputData.ExtractBlock("<<beginproperty>>", "<<endproperty>>"))
                        {
                            DischargeProperty property = new DischargeProperty();
                            //Optional
                            if (inputData.GetData("NAME", ref propertyChar)) { property.Name = propertyChar; }
                            if (inputData.GetData("UNITS", ref propertyChar)) { property.Units = propertyChar; }
                            if (inputData.GetData("DESCRIPTION", ref propertyChar)) { property.Description = propertyChar; }
                            if (inputData.GetData("TIME_SERIE_COLUMN", ref propertyInt)) { property.TimeSerieColumn = propertyInt; }
                            if (inputData.GetData("FILENAME", ref propertyChar)) { property.FileName = propertyChar; }
                            if (inputData.GetData("DEFAULTVALUE", ref propertyDoubles)) { property.DefaultValue = propertyDoubles; }

                            discharge.DischargeProperties.Add(property);
                        }
                        Discharges.Add(discharge);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, whether opening the file, parsing, or a missing location, is turned
                // into its message here instead of propagating.
                errorResult = ex.Message;
            }
            return errorResult;
        }
        #endregion
        #region WriteToFile
        public string WriteToFile(string fileName)
        {
            string errorResult = "";
            try
            {
                using (EnterData inputData = new EnterData(fileName, FileAccess.Write, true))
                {
                    foreach (Discharge discharge in Discharges)
                    {
                        // Each discharge is preceded by a blank line. The same tags are written
                        // that ReadFromFile looks for.
                        inputData.WriteLine("");
                        inputData.WriteLine("<begindischarge>");
                        //Required
                        inputData.SetData("NAME", discharge.Name);
                        inputData.SetData("DESCRIPTION", discharge.Description);
                        // The location is chosen by thresholds, not by flags. Icell above 0 wins;
                        // otherwise CoordX above -999.0; otherwise NodeId above -99. For example,
                        // Icell 0 with CoordX 12.5 writes COORD_X, COORD_Y and K_CELL. If none
                        // passes, the throw stops the loop, and discharges after this one are not
                        // written.
                        if (discharge.Icell > 0)
                        {
                            inputData.SetData("I_CELL", discharge.Icell);
                            inputData.SetData("J_CELL", discharge.Jcell);
                            inputData.SetData("K_CELL", discharge.Kcell);
                        }
                        else if (discharge.CoordX > -999.0)
                        {
                            inputData.SetData("COORD_X", discharge.CoordX);
                            inputData.SetData("COORD_Y", discharge.CoordY);
                            inputData.SetData("K_CELL", discharge.Kcell);
                        }
                        else if (discharge.NodeId > -99) inputData.SetData("NODE_ID", discharge.NodeId);
                        //Neither of those were defined in the Discharge object
                        else throw new InvalidDataException("The discharge location was not defined.");

                        //Optional
                        inputData.SetData("DEFAULT_FLOW_VALUE", discharge.DefaultFlowValue);
                        // DATA_BASE_FILE and FLOW_COLUMN are written as a pair, and only when
                        // DataBaseFile differs from the empty string.
                        if (discharge.DataBaseFile != string.Empty)
                        {
                            inputData.SetData("DATA_BASE_FILE", discharge.DataBaseFile);
                            inputData.SetData("FLOW_COLUMN", discharge.FlowColumn);
                        }

                        if (discharge.DischargeProperties.Count > 0)
                        {
                            foreach (DischargeProperty dischargeProperty in discharge.DischargeProperties)
                            {
                                inputData.WriteLine("");
                                inputData.WriteLine("<<beginproperty>>");
                                //Optional
                                inputData.SetData("NAME", dischargeProperty.Name);
                                inputData.SetData("UNITS", dischargeProperty.Units);
                                inputData.SetData("DESCRIPTION", dischargeProperty.Description);
                                // A positive TimeSerieColumn writes the time-series keys, with
                                // FILENAME only when it is non-empty. Otherwise only DEFAULTVALUE
                                // is written. So a property read with both a column and default
                                // values loses the default values on save.
                                if (dischargeProperty.TimeSerieColumn > 0)
                                {
                                    if (dischargeProperty.FileName != string.Empty)
                                        inputData.SetData("FILENAME", dischargeProperty.FileName);
                                    inputData.SetData("TIME_SERIE_COLUMN", dischargeProperty.TimeSerieColumn);
                                }
                                else inputData.SetData("DEFAULTVALUE", dischargeProperty.DefaultValue);
                                inputData.WriteLine("<<endproperty>>");
                            }
                        }
                        inputData.WriteLine("<enddischarge>");
                        // Save is called after every discharge block rather than once at the end.
                        inputData.Save();
                    }  
                }
            }
            catch (Exception ex)
            {
                errorResult = ex.Message;
            }
            return errorResult;
        }
        #endregion
    }
}
