namespace CalviNor.XYGraph.Manager
{
    /// <summary>
    /// A small graph of the real-time graph panel: its name and the hours it shows before and after the
    /// display time.
    /// </summary>
    public class SmallGraph
    {
        public string Name { get; set; }

        public double BackHours { get; set; }

        public double ForwardHours { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
