/*
 * Sizes a pixel grid for drawing gridded data over a SharpMap map, and holds per-vertex and
 * per-cell colour, value, flag and rectangle arrays for it. The constructor projects the data
 * envelope into image pixels, keeps only the part inside the map image, and sets nColumns and
 * nRows from that visible area before calling calculateVertexValues.
 */
using System;
using System.Drawing;

using CalviNor.GIS.LayerManager.Style;
using CalviNor.Shared.Domain;
using GeoAPI.Geometries;
using OpenTK;
using SharpMap;
using System.Linq;



namespace CalviNor.GIS.LayerManager
{
    public class RasterMapView
    {
        #region Properties

        public int nColumns { get; set; }

        public int nRows { get;  set; }

        public Vector2[,] Vertice { get; set; }

        public Color[,] ColorVertex { get; set; }

        public Color[,] ColorCenter { get; set; }

        public double[,] ValueVertex { get; set; }

        public int[,] VertexFlag { get; set; }

        public int[,] CenterFlag { get; set; }

        public Rectangle[,] Rectangles { get; set; }

        #endregion

        #region Constructors
        public RasterMapView()
        { }

        public RasterMapView(Map map, GridData gridData, int pixelResolution, GradientLayerStyle layerStyle, bool interpolate)
        {
            Rectangle display = new Rectangle(0, 0, map.Size.Width, map.Size.Height);
            PointF tl = map.WorldToImage(gridData.Grid.Envelope.TopLeft());
            PointF br = map.WorldToImage(gridData.Grid.Envelope.BottomRight());
            // The top-left corner is floored and the size ceiled, so a partly covered pixel at
            // either edge still counts as inside the data rectangle.
            Rectangle data = new Rectangle((int)Math.Floor(tl.X), (int)Math.Floor(tl.Y), (int)Math.Ceiling(br.X - tl.X), (int)Math.Ceiling(br.Y - tl.Y));
            // When the data lies wholly outside the image, Intersect leaves an empty rectangle, so
            // the counts below come out as 1.
            display.Intersect(data);

            // One vertex more than whole cells: a 405-pixel-wide area at resolution 10 gives 405 /
            // 10 + 1 = 41, the leftover 5 pixels being dropped by integer division; a
            // pixelResolution of zero throws DivideByZeroException.
            this.nColumns = (display.Width / pixelResolution) + 1;
            this.nRows = (display.Height / pixelResolution) + 1;

            this.calculateVertexValues(map, gridData, layerStyle, display, pixelResolution);

        }

        #endregion

        private void calculateVertexValues(Map map, GridData gridData, GradientLayerStyle layerStyle, Rectangle mapArea, int pixelResolution)
        {
        }
    }
}
