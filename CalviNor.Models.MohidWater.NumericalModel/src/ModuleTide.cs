/*
 * Keeps a list of tide gauges, each with a position and tidal constituents, and reads and writes
 * it as a sequence of <begingauge>...<endgauge> blocks through EnterData. The constructor seeds
 * the list with one default gauge. Within each block, constituents are looked up by a fixed list
 * of fourteen names. WriteToFile emits one line per constituent holding amplitude then phase, the
 * layout ReadFromFile parses back. Both file methods return an exception's message or an empty
 * string.
 */
using CalviNor.Utils;
using System;
using System.Collections.Generic;
using System.IO;
using System.Collections;
namespace CalviNor.Models.MohidWater.NumericalModel.Modules
{
    public class ModuleTide
    {
     

        #region Gerais
        public IList<TideGauge> TideGauges { get; set; }
        /// <summary>
        /// This field holds the constructor's gauge until a block is read. A file with no gauge
        /// blocks keeps that gauge in the list. After the first block the field is null, so later
        /// reads only append.
        /// </summary>
        private TideGauge defaultGauge;
        #endregion

        #region Constructor
        public ModuleTide()
        {
           
            TideGauges = new List<TideGauge>();
            TideGauge tide = new TideGauge();
            TideGauges.Add(tide);
            defaultGauge = tide;
        }
        
        #endregion
        
        /// <summary>
        /// Appends one gauge per gauge block to TideGauges. The default gauge from the constructor
        /// is removed from the list when the first gauge block is read, so loading into a new
        /// instance gives as many gauges as the file holds.
        /// </summary>
        public string ReadFromFile(string fileName)
        {
            string error = "";
            try
            {
                using (EnterData ed = new EnterData(fileName, FileAccess.Read, true))
                {
                    string tempString = "";
                    int tempInt = 0;
                    double tempDouble = 0;
                    IList<double> tempDoubleList = new List<double>();
                    while (ed.ExtractBlock("<begingauge>", "<endgauge>"))
                    {
                        //Read Gerais
                        TideGauge tide = new TideGauge();
                        // The new gauge comes with all fourteen components at zero. Clearing them
                        // means only constituents present in the block end up in the list.
                        tide.TideComponents.Clear();
                        // A fresh TideGauge is made per block, so a key missing from a block
                        // leaves the new gauge's constructor value, not the previous gauge's.
                        if (ed.GetData("NAME", ref tempString)) tide.Name = tempString;
                        if (ed.GetData("LONGITUDE", ref tempDoubleList)) tide.Longitude = tempDoubleList;
                        if (ed.GetData("LATITUDE", ref tempDoubleList)) tide.Latitude = tempDoubleList;
                        if (ed.GetData("METRIC_X", ref tempDouble)) tide.MetricX = tempDouble;
                        if (ed.GetData("METRIC_Y", ref tempDouble)) tide.MetricY = tempDouble;
                        if (ed.GetData("GRID_I", ref tempInt)) tide.GridI = tempInt;
                        if (ed.GetData("GRID_J", ref tempInt)) tide.GridJ = tempInt;
                        if (ed.GetData("REF_LEVEL", ref tempDouble)) tide.RefLevel = tempDouble;
                        if (ed.GetData("TIME_REF", ref tempDouble)) tide.TimeRef = tempDouble;
                        IList<string> darwinNames = new List<string> { "M2", "S2", "K1", "K2", "N2", "2N2", "O1", "Q1", "P1", "M4",
                            "Mf", "Mm", "Mtm", "MSqm" };
                        // Components are added in the order of this list, not the order in the
                        // file. For example, a block with O1 before M2 still yields M2 first.
                        foreach (string darwinName in darwinNames)
                        {
                            TideComponent tideComponent = new TideComponent();
                            tideComponent.DarwinName = darwinName;
                            if (ed.GetData(tideComponent.DarwinName, ref tempDoubleList))
                            {
                                // The first value is amplitude and the second is phase, as
                                // WriteToFile lays them out. A line with fewer than two values
                                // throws, and the catch returns its message; gauges already added
                                // stay in the list.
                                tideComponent.Amplitude = tempDoubleList[0];
                                tideComponent.Phase = tempDoubleList[1];
                                tide.TideComponents.Add(tideComponent);
                            }
                        }
                        if (defaultGauge != null)
                        {
                            TideGauges.Remove(defaultGauge);
                            defaultGauge = null;
                        }
                        TideGauges.Add(tide);
                    }

                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
            return error;
        }

        public string WriteToFile(string fileName)
        {
            string error = "";
            try
            {
                using (EnterData ed = new EnterData(fileName, FileAccess.Write, true))
                {
                    foreach (TideGauge tide in TideGauges)
                    {
                        ed.WriteLine("");
                        ed.WriteLine("<begingauge>");
                        ed.SetData("NAME", tide.Name);
                        ed.SetData("LONGITUDE", tide.Longitude);
                        ed.SetData("LATITUDE", tide.Latitude);
                        ed.SetData("METRIC_X", tide.MetricX);
                        ed.SetData("METRIC_Y", tide.MetricY);
                        // Grid indices are saved only above -99. The TideGauge default of -1
                        // passes this test, so a gauge whose indices were never changed still
                        // writes -1.
                        if (tide.GridI > -99) ed.SetData("GRID_I", (double)tide.GridI);
                        if (tide.GridJ > -99) ed.SetData("GRID_J", (double)tide.GridJ);
                        ed.SetData("REF_LEVEL", tide.RefLevel);
                        ed.SetData("TIME_REF", tide.TimeRef);
                        foreach (TideComponent tideComponent in tide.TideComponents)
                        {
                            // A fresh two-element list is built per constituent, holding amplitude
                            // then phase.
                            IList<double> values = new List<double>(); 
                            values.Add(tideComponent.Amplitude);
                            values.Add(tideComponent.Phase);
                            ed.SetData(tideComponent.DarwinName, values);
                        }
                        ed.WriteLine("<endgauge>");
                        // Save runs after each gauge's closing tag, so it is called once per
                        // gauge.
                        ed.Save();
                    }
                    
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }

            return error;
        }
    }
}
