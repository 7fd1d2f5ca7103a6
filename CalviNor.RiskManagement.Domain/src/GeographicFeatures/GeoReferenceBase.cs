using System;
using System.Collections.Generic;
using CalviNor.Generic.Interfaces;
using GeoAPI.Geometries;
using NHibernate.Mapping.Attributes;

namespace CalviNor.GeographicFeatures.Domain
{
    /// <summary>
    /// A named geographic reference area (a district, a county, a basin …) with its geometry. The
    /// risk areas (AreaAtRisk) and the panels are placed on them. Kept in the RiskManagement domain
    /// assembly so that 005 maps it with the entities that use it.
    /// </summary>
    [Class(DynamicUpdate = true)]
    public class GeoReferenceBase : IDrawableBusinessObject
    {
        /// <summary>
        /// The kinds of reference area. Stored by value: new names go at the end.
        /// </summary>
        public enum GeoReferenceBaseTypes
        {
            GeoReferenceView,
            Country,
            HydrographicRegion,
            HydrographicBasin,
            HydrographicSubBasin,
            Division,
            Sector,
            District,
            County,
            Parish,
            DrainageNetwork,
            RoadNetwork,
            CorporativeNetwork,
            WaterBody,
            WaterNetwork,
            WaterIrrigationZone,
            PopulationRegion,
            Counties
        }

        long id;

        [Id(Name = "ID")]
        [Generator(1, Class = "native")]
        public virtual long ID
        {
            get { return id; }
            set { id = value; }
        }

        String name;

        [Property]
        public virtual String Name
        {
            get { return name; }
            set { name = value; }
        }

        String description;

        /// <summary>For counties, the area code (AreaCode.txt) that the risk files use.</summary>
        [Property]
        public virtual String Description
        {
            get { return description; }
            set { description = value; }
        }

        GeoReferenceBaseTypes type;

        [Property]
        public virtual GeoReferenceBaseTypes Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>Name and kind: names repeat across kinds (a district and a county of one name).</summary>
        public virtual String UniqueName
        {
            get { return Name + " (" + Type + ")"; }
        }

        IGeometry geometry;

        public virtual IGeometry Geometry
        {
            get { return geometry; }
            set { geometry = value; }
        }

        /// <summary>
        /// Geometry as Well-Known Binary: the stored form of Geometry (null for none).
        /// </summary>
        [Property(Type = "BinaryBlob", Length = 2147483647)]
        public virtual byte[] WKB
        {
            get { return Geometry == null ? null : new NetTopologySuite.IO.WKBWriter().Write(Geometry); }
            set { Geometry = value == null ? null : new NetTopologySuite.IO.WKBReader().Read(value); }
        }

        public virtual String LabelProperty
        {
            get { return Name; }
        }

        bool isSelected;

        public virtual bool IsSelected
        {
            get { return isSelected; }
            set { isSelected = value; }
        }

        public GeoReferenceBase() { }

        public GeoReferenceBase(String name)
            : this()
        {
            this.Name = name;
        }

        public GeoReferenceBase(String name, String description, GeoReferenceBaseTypes type, IGeometry geometry)
            : this(name)
        {
            this.Description = description;
            this.Type = type;
            this.Geometry = geometry;
        }

        /// <summary>
        /// Every kind with its display text, in enum order (so a kind's index is its value).
        /// </summary>
        public static IList<KeyValuePair<GeoReferenceBaseTypes, String>> GetAllTypesValues()
        {
            var values = new List<KeyValuePair<GeoReferenceBaseTypes, String>>();
            foreach (GeoReferenceBaseTypes t in Enum.GetValues(typeof(GeoReferenceBaseTypes)))
                values.Add(new KeyValuePair<GeoReferenceBaseTypes, String>(t, t.ToString()));
            return values;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
