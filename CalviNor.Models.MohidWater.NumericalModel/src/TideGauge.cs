/*
 * Holds one tide gauge's position and tidal constituents. A new gauge has -999 coordinates, grid
 * indices of -1, and all fourteen constituents at zero amplitude and phase.
 */
using System.Collections.Generic;

namespace CalviNor.Models.MohidWater.NumericalModel.Modules
{
    public class TideGauge
    {
        public IList<TideComponent> TideComponents { get; set; }
        

        #region Parameters
        public string Name { get; set; }
        public IList<double> Longitude { get; set; }
        public IList<double> Latitude { get; set; }
        public double MetricX { get; set; }
        public double MetricY { get; set; }
        public int GridI { get; set; }
        public int GridJ { get; set; }
        public double RefLevel { get; set; }
        public double TimeRef { get; set; }
        #endregion
        public TideGauge()
        {
            
            Name = "Default tide name";
            Longitude = new List<double> { -999, -999, -999 };
            Latitude = new List<double> { -999, -999, -999 };
            MetricX = -999;
            MetricY = -999;
            // -1 is above ModuleTide's -99 threshold, so these indices are still written.
            GridI = -1;
            GridJ = -1;
            RefLevel = 0;
            TimeRef = 0;
            TideComponents = new List<TideComponent>();

            // These are the same fourteen names, in the same order, that ModuleTide.ReadFromFile
            // searches for; that method clears this list before filling it from a file.
            IList<string> darwinNames = new List<string> { "M2", "S2", "K1", "K2", "N2", "2N2", "O1", "Q1", "P1", "M4",
                            "Mf", "Mm", "Mtm", "MSqm" };
            foreach (string darwinName in darwinNames)
            {
                TideComponent tideComponent = new TideComponent();
                tideComponent.DarwinName = darwinName;
                tideComponent.Amplitude = 0;
                tideComponent.Phase = 0;
                TideComponents.Add(tideComponent);
            }
        }
    }
}
