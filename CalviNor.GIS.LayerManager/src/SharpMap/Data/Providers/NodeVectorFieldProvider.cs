/*
 * Serves a node-based vector field to SharpMap as a data provider, where each network reach's line
 * is one feature. Both queries turn the request envelope into a polygon and keep the reaches whose
 * line intersects it. Geometry queries return only the lines. Intersection queries also fill a
 * table with each reach's midpoint and its Modulus and Rotation values, looked up in the vector
 * field. Open and Close do nothing, and IsOpen depends only on whether HDFFile has been assigned.
 */
using System;
using System.Collections.ObjectModel;

using GeoAPI.CoordinateSystems.Transformations;
using GeoAPI.Geometries;

using NetTopologySuite.Geometries;

using System.Data;

using SharpMap.Data;
using SharpMap.Data.Providers;
using CalviNor.Shared.Domain;
using BruTile;

namespace SharpMap.Data.Providers
{
    public partial class NodeVectorFieldProvider : IProvider, IDisposable
    {
        private string filename;
        private string dataSetPathX;
        private string dataSetPathY;
        private NetworkBasedHDFFile hdfFile;
        private NodeVectorField vectorField;
        private int srid;

        public NetworkBasedHDFFile HDFFile
        {
            get { return hdfFile; }
            set { hdfFile = value; }
        }
        GeometryFactory geometryFactory = new GeometryFactory();

        /// <summary>
        /// connectionInfo is kept as filename, which is read only by ConnectionID.
        /// </summary>
        public NodeVectorFieldProvider(NodeVectorField VectorField, string connectionInfo)
        {
            vectorField = VectorField;
            filename = connectionInfo;
        }

        /// <summary>
        /// filename stays unset here, and string concatenation in ConnectionID treats the null as
        /// empty.
        /// </summary>
        public NodeVectorFieldProvider(NodeVectorField VectorField)
        {
            vectorField = VectorField;
        }

        #region IProvider Members

        public Collection<IGeometry> GetGeometriesInView(Envelope bbox)
        {
            Collection<IGeometry> features = new Collection<IGeometry>();

            // Converting the box to a polygon makes Intersects test each reach's actual line, not
            // just the line's bounding envelope.
            IGeometry geom = geometryFactory.ToGeometry(bbox);
            foreach (NetworkReach reach in vectorField.Network.Reaches)
            {
                if (geom.Intersects(reach.NTSLine))
                    // add the feature
                    features.Add(reach.NTSLine);
            }
            return features;
        }

        /// <summary>
        /// Rows follow the reach order of the network and carry the reach line as their geometry.
        /// </summary>
        public void ExecuteIntersectionQuery(Envelope box, FeatureDataSet ds)
        {
            FeatureDataTable dataTable = new FeatureDataTable();
            DataColumn column;

            column = new DataColumn();
            column.DataType = Type.GetType("System.Int32");
            column.ColumnName = "I";
            dataTable.Columns.Add(column);

            column = new DataColumn();
            column.DataType = Type.GetType("System.Int32");
            column.ColumnName = "J";
            dataTable.Columns.Add(column);

            column = new DataColumn();
            column.DataType = Type.GetType("System.Double");
            column.ColumnName = "X";
            dataTable.Columns.Add(column);

            column = new DataColumn();
            column.DataType = Type.GetType("System.Double");
            column.ColumnName = "Y";
            dataTable.Columns.Add(column);

            column = new DataColumn();
            column.DataType = Type.GetType("System.Double");
            column.ColumnName = "Modulus";
            dataTable.Columns.Add(column);

            column = new DataColumn();
            column.DataType = Type.GetType("System.Double");
            column.ColumnName = "Rotation";
            dataTable.Columns.Add(column);

            // BeginLoadData switches off notifications, index upkeep and constraints while rows
            // are added, and EndLoadData switches them back on.
            dataTable.BeginLoadData();

            IGeometry geom = geometryFactory.ToGeometry(box);
            foreach (NetworkReach reach in vectorField.Network.Reaches)
            {
                if (geom.Intersects(reach.NTSLine))
                {
                    // The midpoint of the reach's two end nodes. For example, nodes at X=2 and X=6
                    // give X=4.
                    double x = (reach.DownStreamNode.Coordinate.X + reach.UpStreamNode.Coordinate.X) / 2;
                    double y = (reach.DownStreamNode.Coordinate.Y + reach.UpStreamNode.Coordinate.Y) / 2;

                    FeatureDataRow dataRow = dataTable.NewRow();
                    dataRow.Geometry = reach.NTSLine;
                    dataRow["I"] = 0;
                    dataRow["J"] = 0;
                    dataRow["X"] = x;
                    dataRow["Y"] = y;
                    // The arrays are indexed by reach ID minus one, so reach IDs are treated as
                    // 1-based. Reach 1 reads element 0, and an ID beyond the array length throws.
                    dataRow["Modulus"] = vectorField.Modulus[reach.ID - 1];
                    dataRow["Rotation"] = vectorField.Rotation[reach.ID - 1];
                    dataTable.AddRow(dataRow);
                }
            }

            dataTable.EndLoadData();
            // A new table is added to ds on each call, so repeated queries on the same dataset add
            // several tables.
            ds.Tables.Add(dataTable);

        }

        public Envelope GetExtents()
        {
            // The extent covers the whole network, whether or not any reach has field values.
            return vectorField.Network.Geometry.EnvelopeInternal;
        }

        public string ConnectionID
        {
            get { return filename + "-" + dataSetPathX + "-" + dataSetPathY; }
        }

        public void Open()
        {
            //Code not needed
        }
        public void Close()
        {
            //Code not needed
        }

        public bool IsOpen
        {
            // Only HDFFile affects this value; Open and Close leave it unchanged.
            get { return hdfFile != null; }
        }

        public int SRID
        {
            get { return srid; }
            set { srid = value; }
        }

        #endregion
    }
}
