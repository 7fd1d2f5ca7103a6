using System.Collections.Generic;
using GeoAPI.Geometries;
using NHibernate.Mapping.Attributes;

namespace CalviNor.CoastalRisk.Domain
{
    /// <summary>
    /// A stretch of coast (a line read from the coast-zone KML) with the history of its vulnerability indexes.
    /// The geometry is stored as WKB.
    /// </summary>
    [Class(DynamicUpdate = true, EntityName = "CoastalRiskGeoLocation")]
    public class GeoLocation
    {
        [Id(Name = "ID"), Generator(1, Class = "native")]
        public virtual long ID { get; set; }

        [Property]
        public virtual string Name { get; set; }

        [Property(Length = 4000)]
        public virtual string Description { get; set; }

        public virtual IGeometry Geometry { get; set; }

        /// <summary>The stored form of Geometry (null for no geometry).</summary>
        [Property(Type = "BinaryBlob", Length = 2147483647)]
        public virtual byte[] WKB
        {
            get { return Geometry == null ? null : new NetTopologySuite.IO.WKBWriter().Write(Geometry); }
            set { Geometry = value == null ? null : new NetTopologySuite.IO.WKBReader().Read(value); }
        }

        [Property]
        public virtual bool Active { get; set; }

        /// <summary>Every index the location has had; each entry points back at it (AddIndex sets that).</summary>
        [OneToMany(2, ClassType = typeof(GeoLocationIndexes), EntityName = "CoastalRiskGeoLocationIndexes")]
        [Bag(Inverse = true, Cascade = "all-delete-orphan")]
        [Key(1, Column = "GEOLOCATIONINDEXESLIST_ID")]
        public virtual IList<GeoLocationIndexes> GeoLocationIndexes { get; set; }

        /// <summary>The index added last.</summary>
        [ManyToOne(Column = "CurrentGeoLocationIndex", EntityName = "CoastalRiskGeoLocationIndexes")]
        public virtual GeoLocationIndexes CurrentGeoLocationIndex { get; protected set; }

        public GeoLocation()
        {
            GeoLocationIndexes = new List<GeoLocationIndexes>();
        }

        public GeoLocation(string name, string description, IGeometry geometry) : this()
        {
            Name = name;
            Description = description;
            Geometry = geometry;
        }

        /// <summary>Adds the index to the history and makes it the current one.</summary>
        public virtual void AddIndex(GeoLocationIndexes index)
        {
            GeoLocationIndexes.Add(index);
            index.GeoLocation = this;
            CurrentGeoLocationIndex = index;
        }

        public override bool Equals(object obj)
        {
            var other = obj as GeoLocation;
            return other != null && (ReferenceEquals(this, other) || ID != 0 && other.ID == ID);
        }

        public override int GetHashCode()
        {
            return ID == 0 ? base.GetHashCode() : ID.GetHashCode();
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
