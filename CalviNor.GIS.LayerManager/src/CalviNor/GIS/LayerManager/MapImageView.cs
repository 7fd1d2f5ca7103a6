using System.Collections.Generic;

namespace CalviNor.GIS.LayerManager
{
    /// <summary>
    /// The settings of a map picture export: size, titles, time stamp, north arrow and horizontal
    /// scale (and where they go, in image pixels), marker lines and small graphs.
    /// </summary>
    public class MapImageView
    {
        public enum HorizontalScaleUnits
        {
            CARTESIAN_COORDINATES,
            HCS_COORDINATES
        }

        public MapImageView()
        {
            Width = 1280;
            Height = 720;
            ShowTime = true;
            ShowNorthArrow = true;
            NorthArrowX = 40;
            NorthArrowY = 60;
            ShowHorizontalScale = true;
            HorizontalScaleLocationX = 40;
            HorizontalScaleLocationY = 680;
            HorizontalScaleSize = 200;
            MarkerStep = 1;
            MiniGraphs = new List<MiniGraph>();
        }

        public string Title { get; set; }
        public string SubTitle { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public bool ShowTime { get; set; }
        public bool ShowNorthArrow { get; set; }
        public int NorthArrowX { get; set; }
        public int NorthArrowY { get; set; }
        public bool ShowHorizontalScale { get; set; }
        public int HorizontalScaleLocationX { get; set; }
        public int HorizontalScaleLocationY { get; set; }
        /// <summary>Length of the scale bar in pixels.</summary>
        public int HorizontalScaleSize { get; set; }
        public HorizontalScaleUnits HorizontalScaleUnit { get; set; }
        /// <summary>Draw coordinate marker lines (graticule) over the map.</summary>
        public bool MarkerLines { get; set; }
        /// <summary>Spacing of the marker lines, in map units.</summary>
        public double MarkerStep { get; set; }
        public List<MiniGraph> MiniGraphs { get; set; }
    }

    /// <summary>A small graph drawn into a map picture (a graph control of the time series window).</summary>
    public class MiniGraph
    {
        public object SmallGraph { get; set; }

        public override string ToString()
        {
            return SmallGraph == null ? string.Empty : SmallGraph.ToString();
        }
    }
}
