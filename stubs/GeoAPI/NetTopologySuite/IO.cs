// Stand-in for NetTopologySuite 1.x (NetTopologySuite.IO WKTReader, WKTWriter, WKBReader,
// WKBWriter): reading and writing Well-Known Text and Binary, handed on to NetTopologySuite 2.
extern alias NTS2;
using System.IO;
using GeoAPI.Geometries;
using NetTopologySuite.Geometries;
using NIO = NTS2::NetTopologySuite.IO;

namespace NetTopologySuite.IO
{
    public class WKTReader
    {
        readonly IGeometryFactory factory;

        public WKTReader() : this(GeometryFactory.Default) { }
        public WKTReader(IGeometryFactory factory) { this.factory = factory ?? GeometryFactory.Default; }

        public IGeometryFactory Factory { get { return factory; } }

        public IGeometry Read(string wellKnownText)
        {
            var reader = new NIO.WKTReader(NTS2::NetTopologySuite.NtsGeometryServices.Instance.CreateGeometryFactory(
                NetTopologySuite.Nts2.Pm(factory.PrecisionModel), factory.SRID));
            return NetTopologySuite.Nts2.FromNts(reader.Read(wellKnownText), factory);
        }

        public IGeometry Read(TextReader reader) { return Read(reader.ReadToEnd()); }
        public IGeometry Read(Stream stream) { return Read(new StreamReader(stream).ReadToEnd()); }
    }

    public class WKTWriter
    {
        readonly int outputDimension;

        /// <summary>Writes x and y only (as NTS 1.x does by default).</summary>
        public WKTWriter() : this(2) { }
        public WKTWriter(int outputDimension) { this.outputDimension = outputDimension; }

        public string Write(IGeometry geometry)
        {
            return new NIO.WKTWriter(outputDimension).Write(NetTopologySuite.Nts2.ToNts(geometry));
        }

        public void Write(IGeometry geometry, TextWriter writer) { writer.Write(Write(geometry)); }
    }

    public enum ByteOrder { BigEndian = 0, LittleEndian = 1 }

    public class WKBReader
    {
        readonly IGeometryFactory factory;

        public WKBReader() : this(GeometryFactory.Default) { }
        public WKBReader(IGeometryFactory factory) { this.factory = factory ?? GeometryFactory.Default; }

        /// <summary>
        /// Any SRID stored in the data is not kept: the result always takes the factory's SRID.
        /// NetTopologySuite 1.x gives the geometry an SRID read from extended WKB.
        /// </summary>
        public IGeometry Read(byte[] data)
        {
            return NetTopologySuite.Nts2.FromNts(new NIO.WKBReader().Read(data), factory);
        }

        public IGeometry Read(Stream stream)
        {
            return NetTopologySuite.Nts2.FromNts(new NIO.WKBReader().Read(stream), factory);
        }
    }

    public class WKBWriter
    {
        readonly ByteOrder byteOrder;

        public WKBWriter() : this(ByteOrder.LittleEndian) { }
        public WKBWriter(ByteOrder byteOrder) { this.byteOrder = byteOrder; }

        public byte[] Write(IGeometry geometry)
        {
            var order = byteOrder == ByteOrder.BigEndian ? NIO.ByteOrder.BigEndian : NIO.ByteOrder.LittleEndian;
            return new NIO.WKBWriter(order).Write(NetTopologySuite.Nts2.ToNts(geometry));
        }

        public void Write(IGeometry geometry, Stream stream)
        {
            var bytes = Write(geometry);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
