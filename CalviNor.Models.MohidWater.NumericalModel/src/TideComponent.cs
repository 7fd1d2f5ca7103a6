/*
 * Holds one tidal constituent's name key, amplitude and phase for a TideGauge.
 */
namespace CalviNor.Models.MohidWater.NumericalModel.Modules
{
    public class TideComponent
    {
        public string DarwinName { get; set; }
        public double Amplitude { get; set; }
        public double Phase { get; set; }
    }
}
