// Stand-in for SharpMap (GeoAPIEx): SharpMap's extension methods on GeoAPI envelopes (the corner
// and side names of the old SharpMap BoundingBox). They sit in the GeoAPI.Geometries namespace:
// parts call them on envelopes with only "using GeoAPI.Geometries;".
namespace GeoAPI.Geometries
{
    public static class GeoAPIEx
    {
        public static Coordinate Min(this Envelope e) { return new Coordinate(e.MinX, e.MinY); }
        public static Coordinate Max(this Envelope e) { return new Coordinate(e.MaxX, e.MaxY); }
        public static double Left(this Envelope e) { return e.MinX; }
        public static double Right(this Envelope e) { return e.MaxX; }
        public static double Top(this Envelope e) { return e.MaxY; }
        public static double Bottom(this Envelope e) { return e.MinY; }
        public static Coordinate TopLeft(this Envelope e) { return new Coordinate(e.MinX, e.MaxY); }
        public static Coordinate TopRight(this Envelope e) { return new Coordinate(e.MaxX, e.MaxY); }
        public static Coordinate BottomLeft(this Envelope e) { return new Coordinate(e.MinX, e.MinY); }
        public static Coordinate BottomRight(this Envelope e) { return new Coordinate(e.MaxX, e.MinY); }

        /// <summary>A copy of the envelope grown by amountX left and right, amountY up and down.</summary>
        public static Envelope Grow(this Envelope e, double amountX, double amountY)
        {
            var r = new Envelope(e);
            r.ExpandBy(amountX, amountY);
            return r;
        }
    }
}
