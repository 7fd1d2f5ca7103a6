/*
 * Keeps the settings of properties subject to free vertical movement, starting from one built-in
 * entry named "cohesive sediment". ReadFromFile merges property blocks from a file into that list
 * by name instead of replacing the list. WriteToFile emits every entry as a block; the option-3
 * coefficients are written only when they are positive. Both methods return an exception message,
 * or an empty string on success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using CalviNor.Utils;

namespace CalviNor.Models.MohidWater.NumericalModel.Modules
{
    public class ModuleFreeVerticalMovement
    {
        //***Properties***//
        public IList<FreeVerticalMovementProperty> FreeVerticalMovementProperties { get; set; }
        
        //***Construtor***//
        public ModuleFreeVerticalMovement()
        {

            FreeVerticalMovementProperties = new List<FreeVerticalMovementProperty>();
            // Each seeded name is also used as the Description.
            List<string> propertyNames = new List<string>();
            //According to Mohid source code, sediment is the only built in property that can be subect to free vertical movement (apart from properties with name "sand class***" though this is not checked in code)
            propertyNames.Add("cohesive sediment");
            foreach (string propertyName in propertyNames)
            {
                FreeVerticalMovementProperty freeVerticalMovementProperty = new FreeVerticalMovementProperty();
                freeVerticalMovementProperty.Name = propertyName;
                freeVerticalMovementProperty.Description = propertyName;
                FreeVerticalMovementProperties.Add(freeVerticalMovementProperty);
            }
        }
        
        #region ReadFromFile
        public string ReadFromFile(string fileName)
        {
            string errorResult = "";
            try
            {
                using (EnterData inputData = new EnterData(fileName, FileAccess.Read, true))
                {
                    // These scratch variables are shared by all blocks. This does no harm, because
                    // a field is assigned only when GetData reports its key was found.
                    bool propertyBool = false;
                    string propertyChar = "";
                    int propertyInt = 0;
                    double propertyDouble = 0.0;
                    IList<double> propertyDoubles = new List<double>();

                    // A read block replaces an entry that was already present with the same name;
                    // other blocks are appended.
                    List<FreeVerticalMovementProperty> previousProperties = FreeVerticalMovementProperties.ToList();
                    // A block whose NAME equals the name of an entry present before reading
                    // replaces that entry in place; any other block is appended.
                    while (inputData.ExtractBlock("<beginproperty>", "<endproperty>"))
                    {
                        // The replacement is a fresh object, so keys missing from the block take
                        // FreeVerticalMovementProperty defaults, not the old entry's values.
                        FreeVerticalMovementProperty freeVerticalMovementProperty = new FreeVerticalMovementProperty();
                        //Optional
                        if (inputData.GetData("NAME", ref propertyChar)) { freeVerticalMovementProperty.Name = propertyChar; }
                        //Not in Mohid Water
                        if (inputData.GetData("UNITS", ref propertyChar)) { freeVerticalMovementProperty.Units = propertyChar; }
                        if (inputData.GetData("DESCRIPTION", ref propertyChar)) { freeVerticalMovementProperty.Description = propertyChar; }
                        //Optional
                        if (inputData.GetData("WS_TYPE", ref propertyInt)) { freeVerticalMovementProperty.WSType = propertyInt; }
                        //Option 1 or 2 type
                        if (inputData.GetData("WS_VALUE", ref propertyDouble)) { freeVerticalMovementProperty.WSValue = propertyDouble; }
                        //Optional
                        if (inputData.GetData("FREEVERT_IMPEXP_ADV", ref propertyBool)) { freeVerticalMovementProperty.FreeVertImpExpAdv = propertyBool; }
                        //Optional
                        if (inputData.GetData("SALTINT", ref propertyBool)) { freeVerticalMovementProperty.SaltInt = propertyBool; }

                        //Option 3
                        if (inputData.GetData("SALTINTVALUE", ref propertyDouble)) { freeVerticalMovementProperty.SaltIntValue = propertyDouble; }
                        if (inputData.GetData("KL", ref propertyDouble)) { freeVerticalMovementProperty.KL = propertyDouble; }
                        if (inputData.GetData("KL1", ref propertyDouble)) { freeVerticalMovementProperty.KL1 = propertyDouble; }
                        if (inputData.GetData("ML", ref propertyDouble)) { freeVerticalMovementProperty.ML = propertyDouble; }
                        if (inputData.GetData("M", ref propertyDouble)) { freeVerticalMovementProperty.M = propertyDouble; }

                        // The match is looked up in the snapshot taken before the loop, and then
                        // located in the live list. For a list holding only "cohesive sediment"
                        // and a file with two such blocks, the first replaces index 0. The second
                        // is appended, because the snapshot object is no longer in the list and
                        // IndexOf returns -1. An unmatched name gives FirstOrDefault null and an
                        // index of -1.
                        int existingIndex = FreeVerticalMovementProperties.IndexOf(previousProperties.FirstOrDefault(p => p.Name == freeVerticalMovementProperty.Name));
                        if (existingIndex >= 0) { FreeVerticalMovementProperties[existingIndex] = freeVerticalMovementProperty; }
                        else { FreeVerticalMovementProperties.Add(freeVerticalMovementProperty); }
                    }
                }
            }
            catch (Exception ex)
            {
                // Blocks merged before a failure stay in the list; only the message is returned.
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
                    foreach (FreeVerticalMovementProperty fvmProperty in FreeVerticalMovementProperties)
                    {
                        // Every entry is written, including the seeded default, with a blank line
                        // before its opening tag.
                        inputData.WriteLine(""); inputData.WriteLine("<beginproperty>");
                        //Optional
                        inputData.SetData("NAME", fvmProperty.Name);
                        //Not in Mohid Water
                        inputData.SetData("UNITS", fvmProperty.Units);
                        inputData.SetData("DESCRIPTION", fvmProperty.Description);
                        //Optional
                        inputData.SetData("WS_TYPE", fvmProperty.WSType);
                        //Option 1 or 2 type
                        inputData.SetData("WS_VALUE", fvmProperty.WSValue);
                        //Optional
                        inputData.SetData("FREEVERT_IMPEXP_ADV", fvmProperty.FreeVertImpExpAdv);
                        //Optional
                        inputData.SetData("SALTINT",fvmProperty.SaltInt);

                        //Option 3
                        if (fvmProperty.SaltIntValue > 0.0) inputData.SetData("SALTINTVALUE", fvmProperty.SaltIntValue);
                        // SALTINTVALUE and these coefficients are skipped when zero or negative.
                        // Reading such a file back leaves them at the FreeVerticalMovementProperty
                        // defaults.
                        if (fvmProperty.KL > 0.0) inputData.SetData("KL", fvmProperty.KL);
                        if (fvmProperty.KL1 > 0.0) inputData.SetData("KL1", fvmProperty.KL1);
                        if (fvmProperty.ML > 0.0) inputData.SetData("ML", fvmProperty.ML);
                        if (fvmProperty.M > 0.0) inputData.SetData("M", fvmProperty.M);

                        inputData.WriteLine("<endproperty>");
                        // Save is called once per property block.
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
