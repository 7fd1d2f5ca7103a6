/*
 * Exposes a cross-section survey loaded from a file as a map data provider. The constructor loads
 * the survey immediately, and Open reloads it only if the Survey property has been cleared. Both
 * spatial queries test single points against the view box, with GetGeometriesInView using the
 * points of the survey's multipoint geometry and ExecuteIntersectionQuery using each
 * cross-section's localization point. Every other query, and ConnectionID, throws
 * NotSupportedException.
 */
using System;
using System.Collections.ObjectModel;
using CalviNor.Shared.Business;
using CalviNor.Shared.Domain;
using GeoAPI.Geometries;
using NetTopologySuite.Geometries;
using ParameterList = System.Collections.Generic.Dictionary<string, object>;
using SharpMap.Data;
using SharpMap.Layers;
using SharpMap.Styles;
using CalviNor.Generic.Interfaces;
using SharpMap.Utilities.SpatialIndexing;
using Common.Logging;
using System.Data;

namespace SharpMap.Data.Providers
{
    public class CrossSectionSurveyProvider: IProvider, IDisposable
    {
        /// <summary>
        /// Kept so that Open can reload the survey from the same file after Survey has been set to
        /// null.
        /// </summary>
        private string filename;
        private CrossSectionSurvey survey;

        public CrossSectionSurvey Survey
        {
            get { return survey; }
            // Assigning null makes IsOpen false until Open reloads the survey from the file.
            set { survey = value; }
        }
        

        public CrossSectionSurveyProvider(string filename)
        {
            this.filename = filename;
            this.survey = new CrossSectionSurvey(filename);
        }

        public Collection<IGeometry> GetGeometriesInView(Envelope bbox)
        {
            var c = new Collection<IGeometry>();
            // The survey geometry is read as a multipoint, and each point is included when its
            // single coordinate lies inside the box.
            foreach (IGeometry geom in survey.Geometry as IMultiPoint)
            {
                if (bbox.Contains(geom.Coordinate))
                    c.Add(geom);
            }
            return c;
        }

        public Collection<uint> GetObjectIDsInView(Envelope bbox)
        {
            throw new NotSupportedException();
        }

        public IGeometry GetGeometryByID(uint oid)
        {
            throw new NotSupportedException();
        }

        public void ExecuteIntersectionQuery(IGeometry geom, FeatureDataSet ds)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Produces one row per cross-section whose localization point lies in the box. Each row
        /// holds the section name, the point's X and Y as doubles, and the point as the row
        /// geometry.
        /// </summary>
        public void ExecuteIntersectionQuery(Envelope box, FeatureDataSet ds)
        {
            // setup the data table to hold data from the read
            FeatureDataTable fdt = new FeatureDataTable();

            //Add the Object.
            System.Data.DataColumn _dcObject = new System.Data.DataColumn();
            _dcObject.DataType = System.Type.GetType("System.String");
            _dcObject.ColumnName = "Section Name";
            fdt.Columns.Add(_dcObject);

            DataColumn _dcX = new DataColumn();
            _dcX.DataType = System.Type.GetType("System.Double");
            _dcX.ColumnName = "X";
            fdt.Columns.Add(_dcX);

            DataColumn _dcY = new DataColumn();
            _dcY.DataType = System.Type.GetType("System.Double");
            _dcY.ColumnName = "Y";
            fdt.Columns.Add(_dcY);


            // Cross-sections are tested one by one with no spatial index, so the cost grows with
            // the number of sections on every query.
            foreach (var cross in survey.CrossSections)
            {
                if (box.Contains(cross.Localization.Coordinate))
                {
                    var fdr = fdt.NewRow();
                    fdr["Section Name"] = cross.Name;
                    fdr["X"] = cross.Localization.X;
                    fdr["Y"] = cross.Localization.Y;
                    fdr.Geometry = cross.Localization;
                    
                    fdt.AddRow(fdr);
                }
            }
            // The table is appended to the data set even when no section matches, so callers
            // always receive exactly one new table.
            ds.Tables.Add(fdt);
        }

        public int GetFeatureCount()
        {
            throw new NotSupportedException();
        }

        public FeatureDataRow GetFeature(uint RowID)
        {
            throw new NotSupportedException();
        }

        public Envelope GetExtents()
        {
            // The extent comes from the whole survey geometry, so it covers every point no matter
            // which sections are in view.
            return survey.Geometry.EnvelopeInternal;
        }

        public string ConnectionID
        {
            get { throw new NotSupportedException(); }
        }

        public void Open()
        {
            // Only reloads when no survey is loaded and a file name is known, so calling Open on
            // an already open provider does nothing.
            if (survey == null && filename != String.Empty)
                survey = new CrossSectionSurvey(filename);
        }        

        public void Close()
        {
            
        }
        public bool IsOpen
        {
            // Open means a survey object is loaded, and Close never unloads it.
            get { return survey != null; }
        }
        int srid;
        /// <summary>
        /// Only stored and returned, because no coordinate transformation uses it here.
        /// </summary>
        public int SRID
        {
            get { return srid; }
            set { srid = value; }
        }
        

        public void Dispose()
        {
        }
    }
}
