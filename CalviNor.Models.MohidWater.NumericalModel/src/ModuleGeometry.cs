/*
 * Holds the vertical geometry settings: two global values and a list of domains, each with its
 * layer layout. ReadFromFile reads the global keys, then appends one GeometryDomain per domain
 * block to the existing list. Layer thicknesses come either from a one-line LAYERTHICKNESS list
 * or, for negative Equidistant, from a nested layers block with one value per line. WriteToFile
 * mirrors this by choosing EQUIDISTANT, a layers block, or a LAYERTHICKNESS line for each domain.
 * Both methods return an exception message, or an empty string on success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using CalviNor.Utils;

namespace CalviNor.Models.MohidWater.NumericalModel.Modules
{
    public class ModuleGeometry
    {
        //***Properties***//
        public IList<GeometryDomain> GeometryDomains { get; set; }

        public double MinimumDepth { get; set; }

        public int FacesOption { get; set; }

        //***Construtor***//
        public ModuleGeometry(bool setDefaultGeometry)
        {
            GeometryDomains = new List<GeometryDomain>();
            // Only when the flag is set does the list start with a default domain. ReadFromFile
            // does not clear the list, so domains read from a file come after it.
            if (setDefaultGeometry) 
            {
                GeometryDomain geometry = new GeometryDomain(true);
                GeometryDomains.Add(geometry); 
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
                    //Bools
                    bool propertyBool = false;
                    //Chars
                    string propertyChar = "";
                    //Integers
                    int propertyInt = 0;
                    //Doubles
                    double propertyDouble = 0.0;
                    IList<double> propertyDoubles = new List<double>();

                    //Common Properties
                    if (inputData.GetData("MINIMUMDEPTH", ref propertyDouble)) { MinimumDepth = propertyDouble; }
                    // MINIMUMDEPTH and FACESOPTION are read before any domain block, and they keep
                    // their current values when absent.
                    if (inputData.GetData("FACESOPTION", ref propertyInt)) { FacesOption = propertyInt; }

                    // Domains are appended in file order. Keys marked Required are not checked, so
                    // a missing one just leaves the GeometryDomain default.
                    while (inputData.ExtractBlock("<begindomain>", "<enddomain>"))
                    {   
                        GeometryDomain geometryDomain = new GeometryDomain(false);
                        //Domain Properties
                        //Optional
                        if (inputData.GetData("LAGRANGIAN", ref propertyBool)) { geometryDomain.Lagrangian = propertyBool; }
                        //Required
                        if (inputData.GetData("ID", ref propertyInt)) { geometryDomain.Id = propertyInt; }
                        //Required
                        if (inputData.GetData("LAYERS", ref propertyInt)) { geometryDomain.Layers = propertyInt; }
                        //Required
                        if (inputData.GetData("EQUIDISTANT", ref propertyDouble)) { geometryDomain.Equidistant = propertyDouble; }
                        //Required
                        if (inputData.GetData("TOLERANCEDEPTH", ref propertyDouble)) {geometryDomain.ToleranceDepth = propertyDouble; }
                        //Required
                        if (inputData.GetData("DOMAINDEPTH", ref propertyDouble)){ geometryDomain.DomainDepth = propertyDouble;}
                        //Required
                        if (inputData.GetData("MININITIALLAYERTHICKNESS", ref propertyDouble)) { geometryDomain.MinInitialLayerThickness = propertyDouble; }
                        //Optional
                        if (inputData.GetData("MAX_THICKNESS_GRAD", ref propertyDouble)) { geometryDomain.MaxThicknessGrad = propertyDouble; }
                        //Lagrangian Properties
                        //Optional
                        if (inputData.GetData("MINEVOLVELAYERTHICKNESS", ref propertyDouble)) { geometryDomain.MinEvolveLayerThickness = propertyDouble; }
                        //Optional
                        if (inputData.GetData("DISPLACEMENT_LIMIT", ref propertyDouble)) { geometryDomain.DisplacementLimit = propertyDouble; }
                        //Not in Mohid Water
                        if (inputData.GetData("TYPE", ref propertyChar)) { geometryDomain.Type = propertyChar; }
                        // The one-line LAYERTHICKNESS key takes priority. The layers block is
                        // consulted only when that key is absent and Equidistant is negative. With
                        // Equidistant 0 and no key, no thicknesses are read at all.
                        if (inputData.GetData("LAYERTHICKNESS", ref propertyDoubles)) { geometryDomain.LayerThickness = propertyDoubles; }
                        else if (geometryDomain.Equidistant < 0.0)
                        {
                            //We are in a non-equidistant layer domain, where layer thickness allocation is defined, and therefore
                            //we must read the thicknesses from file and allocate their values
                            while (inputData.ExtractBlock("<<beginlayers>>", "<<endlayers>>"))
                            {
                                // Every line from StartLine to EndLine inclusive is taken from the
                                // current block. Spaces are removed and each line is parsed as one
                                // double, and successive layers blocks append in order.
                                EnterDataBlock limits = inputData.GetReadingLimits();
                                for (int i = limits.StartLine; i <= limits.EndLine; i++)
                                {
                                    geometryDomain.LayerThickness.Add(EnterData.ConvertToDouble(inputData.GetFullLine(i).Replace(" ", string.Empty)));
                                }
                            }
                        }
                        
                        GeometryDomains.Add(geometryDomain);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure returns the message, keeping any domains already appended.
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
                    // The global keys are written and saved before the domain blocks, and Save is
                    // called again after all domains.
                    inputData.SetData("MINIMUMDEPTH", MinimumDepth);
                    inputData.SetData("FACESOPTION", FacesOption);
                    inputData.Save();

                    foreach (GeometryDomain geometryDomain in GeometryDomains)
                    {
                        inputData.WriteLine("");
                        inputData.WriteLine("<begindomain>");
                        inputData.SetData("ID", geometryDomain.Id);
                        //Not in MohidWater
                        inputData.SetData("TYPE",geometryDomain.Type);
                        inputData.SetData("LAYERS", geometryDomain.Layers);
                        inputData.SetData("TOLERANCEDEPTH", geometryDomain.ToleranceDepth);
                        inputData.SetData("DOMAINDEPTH", geometryDomain.DomainDepth);
                        inputData.SetData("MININITIALLAYERTHICKNESS", geometryDomain.MinInitialLayerThickness);
                        inputData.SetData("LAGRANGIAN", geometryDomain.Lagrangian);
                        // The Lagrangian-only keys are written only when Lagrangian is true.
                        if (geometryDomain.Lagrangian)
                        {
                            inputData.SetData("MINEVOLVELAYERTHICKNESS", geometryDomain.MinEvolveLayerThickness);
                            inputData.SetData("DISPLACEMENT_LIMIT", geometryDomain.DisplacementLimit);
                        }

                        // Only a positive Equidistant writes EQUIDISTANT, with no thickness list.
                        // Zero or negative falls through to the explicit thicknesses, matching the
                        // reader's use of negative Equidistant to select the layers block.
                        if (geometryDomain.Equidistant > 0.0)
                        {
                            //Equidistant layers -> default thicknesses
                            inputData.SetData("EQUIDISTANT", geometryDomain.Equidistant);
                        }
                        else if (geometryDomain.Type == "SIGMA" || geometryDomain.Type == "CARTESIAN")
                        {
                            //Write each layer thickness on a separate line
                            inputData.WriteLine("<<beginlayers>>");
                            // This branch writes one thickness per line and is used only when Type
                            // is exactly "SIGMA" or "CARTESIAN". The comparison is case-sensitive.
                            foreach (Double layerThickness in geometryDomain.LayerThickness)
                            {
                                // Convert.ToString formats the double using the current culture.
                                inputData.WriteLine(Convert.ToString(layerThickness));
                            }
                            inputData.WriteLine("<<endlayers>>");
                        }
                        else
                        {
                            //Write on the same line, separated by single whitespaces
                            inputData.SetData("LAYERTHICKNESS", geometryDomain.LayerThickness);
                        }
                        inputData.WriteLine("<enddomain>");
                    }
                    inputData.Save();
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
