// Stand-in for SharpMap (SharpMap.Data.Providers.IProvider): the data source of a vector or label
// layer, handing out the geometries and features inside an envelope.
using System;
using System.Collections.ObjectModel;
using GeoAPI.Geometries;

namespace SharpMap.Data.Providers
{
    public interface IProvider : IDisposable
    {
        /// <summary>Identifies the source (file name, connection ...).</summary>
        string ConnectionID { get; }
        bool IsOpen { get; }
        int SRID { get; set; }
        void Open();
        void Close();

        /// <summary>The geometries whose envelope intersects the box.</summary>
        Collection<IGeometry> GetGeometriesInView(Envelope bbox);
        /// <summary>The ids of the features whose envelope intersects the box.</summary>
        Collection<uint> GetObjectIDsInView(Envelope bbox);
        IGeometry GetGeometryByID(uint oid);
        /// <summary>Adds to ds a table of the features that intersect the geometry.</summary>
        void ExecuteIntersectionQuery(IGeometry geom, FeatureDataSet ds);
        /// <summary>Adds to ds a table of the features whose envelope intersects the box.</summary>
        void ExecuteIntersectionQuery(Envelope box, FeatureDataSet ds);
        int GetFeatureCount();
        FeatureDataRow GetFeature(uint rowId);
        Envelope GetExtents();
    }
}
