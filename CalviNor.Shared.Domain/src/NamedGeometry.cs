/*
 * Pairs a geometry with a name, an external identifier and a selection flag, and can point to the
 * NamedGeometryCollection that holds it. XML serialization skips the geometry object and the
 * collection link. GeometryWKT carries the shape instead as Well-Known Text, written on get and
 * parsed on set.
 */
using System;
using System.Security.Permissions;
using CalviNor.Generic.Interfaces;
using GeoAPI.Geometries;
using NetTopologySuite.Geometries;
using System.Xml.Serialization;

namespace CalviNor.Shared.Domain
{
    /// <summary>
    /// Represents a geometry that have a label(Name)
    /// </summary>
    [Serializable]
      public class NamedGeometry : IDrawableBusinessObject
    {
        private int id;
        private string name;
        private string externalID;
        private IGeometry geometry;
        private NamedGeometryCollection namedGeometryCollection;

        /// <summary>
        /// A separate factory for each instance, used only to parse WKT in the GeometryWKT setter.
        /// </summary>
        NetTopologySuite.Geometries.GeometryFactory geometryFactory = new GeometryFactory();

        #region Properties

        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// The Label of the object
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// An external identifier of the object
        /// </summary>
        public string ExternalID
        {
            get { return externalID; }
            set { externalID = value; }
        }

        /// <summary>
        /// The simplefeature this class contains
        /// </summary>
        [XmlIgnore()]
        public IGeometry Geometry
        {
            get { return geometry; }
            set { geometry = value; }
        }

        public string GeometryWKT
        {
            get { 
                if( Geometry != null)
                    return new NetTopologySuite.IO.WKTWriter().Write(Geometry);
                else
                    return "";
            }
            // Any parse failure sets Geometry to null instead of throwing, so text that cannot be
            // parsed clears the shape.
            set
            {
                try
                {
                    Geometry = new NetTopologySuite.IO.WKTReader(geometryFactory).Read(value);
                }
                catch (Exception)
                {
                    Geometry = null;
                }
               
            }
        }

        /// <summary>
        /// Ignored in XML, so after deserialization the object is no longer linked to any
        /// collection.
        /// </summary>
        [XmlIgnore()]
        public NamedGeometryCollection NamedGeometryCollection
        {
            get { return namedGeometryCollection; }
            set { namedGeometryCollection = value; }
        }

        #endregion
        #region Constructors

        public NamedGeometry()
            : base()
        { }

        public NamedGeometry(string Name, IGeometry Geometry)
        {
            this.Name = Name;
            this.Geometry = Geometry;
        }

        public NamedGeometry(string name, IGeometry geometry, string externalID)
        {
            this.Name = name;
            this.Geometry = geometry;
            this.ExternalID = externalID;
        }
        #endregion

        /// <summary>
        /// Used as a label for the grid;
        /// </summary>
        public string LabelProperty
        {
            get { return Name; }
        }

        /// <summary>
        /// Backing field for IsSelected; false until it is set.
        /// </summary>
        bool fIsSelected;
        public virtual bool IsSelected { get { return fIsSelected; } set { fIsSelected = value; } }  
    }
}
