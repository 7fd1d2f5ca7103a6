/*
 * Serves a bound list of business objects to map layers as a feature provider, with each item read
 * as an IDrawableBusinessObject for its geometry and label. The constructor stores the list and
 * then builds a quad tree over each item's geometry envelope. Later spatial queries search that
 * tree and map the returned IDs back to list positions, so the tree and the list must always
 * describe the same items in the same order. The index is rebuilt whenever the list is replaced,
 * and the queries that are not needed throw NotSupportedException.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Data;
using CalviNor.Generic.Interfaces;
using CalviNor.Shared.Domain;
using CalviNor.Shared.Business;
using GeoAPI.Geometries;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO;
using SharpMap.Data;
using SharpMap.Layers;
using SharpMap.Styles;
using SharpMap.Utilities.SpatialIndexing;
using Common.Logging;

namespace SharpMap.Data.Providers
{
    public class BusinessObjectProvider<T> : IProvider, IDisposable
    {
        BindingList<T> ib;

        /// <summary>
        /// Setting a new list rebuilds the index from it (045 MainForm replaces its layers' lists at
        /// each display time); the new index is built first and then swapped in with the list.
        /// </summary>
        public BindingList<T> BusinessObjects
        {
            // During construction _tree is still null, so no index is built here and the
            // constructor builds it. Afterwards a throwaway provider built on the new list yields
            // a fresh tree, so IDs never point into the old list.
            set { var tree = _tree == null ? null : new BusinessObjectProvider<T>(value)._tree; ib = value; if (tree != null) _tree = tree; }
            get { return ib; }
        }
       

        // To detect redundant calls
        private bool disposed = false;

        public BusinessObjectProvider(BindingList<T> businessObjects)
        {
            BusinessObjects = businessObjects;
            // This must come after the list is set, because GetExtents and GetFeatureCount read
            // BusinessObjects while _tree is still null.
            _tree = CreateSpatialIndexLinear();
        }

        int srid;
        public void Close()
        {
            //Nothing to do here
        }

        public string ConnectionID
        {
            get { return "BusinessObjectProvider"; }
        }
        /// <summary>
        /// IDs stored in the tree are positions in BusinessObjects, and Box is the overall extent
        /// returned by GetExtents once the tree exists.
        /// </summary>
        QuadTree _tree;

        /// <summary>
        /// Method to create and return a spatial quad index
        /// </summary>
        private QuadTree CreateSpatialIndexLinear()
        {
            var sw = new Stopwatch();
            sw.Start();

            // _tree is still null at this point, so GetExtents computes the root box from the
            // objects themselves rather than from an existing tree.
            QuadTree qt = QuadTree.CreateRootNode(GetExtents());



            // The depth limit grows with the log base 2 of the item count. For example, 100
            // objects give log2(100) ≈ 6.64, which rounds up to a depth of 7.
            Heuristic heu = new Heuristic { 
                maxdepth = (int)Math.Ceiling(Math.Log((double)GetFeatureCount(), 2)),
                minerror = 10, 
                tartricnt = 5, 
                mintricnt = 2 
            };
            //quadtree
            uint i = 0;
            // Every item is cast directly, so an item that is not an IDrawableBusinessObject
            // throws InvalidCastException here.
            foreach (T geom in BusinessObjects)
            {
                var dbo = (IDrawableBusinessObject)geom;
                if (dbo.Geometry != null)
                {
                    var envelope = dbo.Geometry.EnvelopeInternal;
                    if (envelope.IsNull)
                    {
                        // Items with no geometry or an empty envelope are skipped but still use up
                        // an index, which keeps each ID equal to the item's list position.
                        i++;
                        continue;
                    }
                    else
                    {
                        QuadTree.BoxObjects qb = new QuadTree.BoxObjects
                        {
                            Box = envelope,
                            ID = i
                        };
                        qt.AddNode(qb, heu);
                    }
                }
                i++;
            }
            sw.Stop();

            Debug.WriteLine(string.Format("Linear creation of QuadTree took {0}ms", sw.ElapsedMilliseconds));

            return qt;
        }

        /// <summary>
        /// Matches by bounding box only, because the tree stores envelopes and no exact geometry
        /// test follows. Each matching item becomes one row that carries its geometry, the object
        /// itself and its label.
        /// </summary>
        public void ExecuteIntersectionQuery(Envelope box, FeatureDataSet ds)
        {
            // setup the data table to hold data from the read
            FeatureDataTable fdt = new FeatureDataTable();

            //Add the Object.
            System.Data.DataColumn _dcObject = new System.Data.DataColumn();
            _dcObject.DataType = System.Type.GetType("System.Object");
            _dcObject.ColumnName = "Object";
            fdt.Columns.Add(_dcObject);

            System.Data.DataColumn _dcLabel = new System.Data.DataColumn();
            _dcLabel.DataType = System.Type.GetType("System.String");
            _dcLabel.ColumnName = "Label";
            fdt.Columns.Add(_dcLabel);
            // Loading mode suspends notifications and constraint checks on the table until
            // EndLoadData is called.
            fdt.BeginLoadData();
            if (_tree.Box != null)
            {
                

                var ids = _tree.Search(box);
                foreach (var id in ids)
                {
                    // The ID returned by the tree is used directly as the list index, which relies
                    // on the list not having changed since the tree was built.
                    var bo = BusinessObjects[(int)id] as IDrawableBusinessObject;


                    FeatureDataRow fdr = fdt.NewRow();
                    fdr.Geometry = bo.Geometry;
                    fdr["Object"] = bo;
                    fdr["Label"] = bo.LabelProperty;
                    fdt.AddRow(fdr);
                }
            }
            fdt.EndLoadData();
            ds.Tables.Add(fdt);
        }
        public void ExecuteIntersectionQuery(IGeometry geom, FeatureDataSet ds)
        {
            // Reduces the geometry to its envelope, so results can include objects that lie in the
            // box but do not touch the geometry.
            ExecuteIntersectionQuery(geom.EnvelopeInternal, ds);
        }

        public Envelope GetExtents()
        {
            // The envelope is null until the first geometry expands it, so an empty list, or one
            // with no geometries, gives a null envelope.
            if (_tree == null)
            {
                Envelope env = new Envelope();
                var col = new Collection<IGeometry>();
                foreach (T obj in BusinessObjects)
                {
                    var dbo = (IDrawableBusinessObject)obj;
                    if (dbo.Geometry != null)
                        env.ExpandToInclude(dbo.Geometry.EnvelopeInternal);
                }
                
                return env;
            }
            else
            {
                return _tree.Box;
            }
        }

        public FeatureDataRow GetFeature(uint RowID)
        {
            throw new NotSupportedException();
        }

        public int GetFeatureCount()
        {
            return BusinessObjects.Count;
        }

        /// <summary>
        /// Uses the same envelope search as ExecuteIntersectionQuery and returns only the
        /// geometries, in the order the tree returns them.
        /// </summary>
        public Collection<IGeometry> GetGeometriesInView(Envelope bbox)
        {
            Collection<IGeometry> contour = new Collection<IGeometry>();
            if (_tree.Box != null)
            {
                var searchIds = _tree.Search(bbox);
                foreach (uint id in searchIds)
                {
                    var bo = BusinessObjects[(int)id] as IDrawableBusinessObject;
                    contour.Add(bo.Geometry);
                }
            }
            return contour;
        }

        public IGeometry GetGeometryByID(uint oid)
        {
            throw new NotSupportedException();
        }

        public Collection<uint> GetObjectIDsInView(Envelope bbox)
        {
            throw new NotSupportedException();
        }

        public bool IsOpen
        {
            get { return true; }
        }

        public void Open()
        {
            //nothing to do here
        }
        public int SRID 
        {
            get { return srid; }
            set { srid = value; }
        }
        public void Dispose()
        {
            Dispose(true);            
            GC.SuppressFinalize(this);   
        }
        /// <summary>
        /// No resources are held, so this only sets the flag that turns later calls into no-ops.
        /// </summary>
        internal void Dispose(bool disposing)
        {
            // if we are not already in a Dispose, continue
            if (!this.disposed)
            {
                // if this is called from Dispose and not from the finalizer, shutdown this instance
                if (disposing)
                {
                }
                // ensure any additional calls to Dispose do not perform any work
                this.disposed = true;
            }
        }
        /// <summary>
        /// Destructor.
        /// </summary>
        ~BusinessObjectProvider()
        {
            // The finalizer goes through the public Dispose, which also calls GC.SuppressFinalize.
            this.Dispose();
        }
    }
}
