/*
 * Persists a named geographic shape through NHibernate attribute mapping, holding it in memory as
 * an IGeometry and handing it to the database as a WKB byte array that is converted on every read
 * and write. Each location owns bags of index and risk records; AddIndex and AddRisk append a
 * record, link it back to this location and mark it as the current one. Equality and hash code use
 * only ID, while sorting compares Name.
 */
using System;
using System.Collections.Generic;
using GeoAPI.Geometries;

using NHibernate.Mapping.Attributes;

namespace Garsaza.Domain
{
    /// <summary>
    /// Classe geometria georeferenciada,
    /// memorizzato come wkb in db
    /// </summary>
    [Class(DynamicUpdate = true)]
    public class GeoLocation : IComparable
    {
        

        #region Fields
        private GeoLocationIndexes currentGeoLocationIndex;
        private GeoLocationRisk currentGeoLocationRisk;
        private long _Id;
        private string _Name;
        private string _Description;
        /// <summary>
        /// Geometry has no mapping attribute of its own, so it reaches the database only through
        /// the WKB property.
        /// </summary>
        private IGeometry _Geometry;
        private bool _Active;
        private IList<GeoLocationIndexes> _GeoLocationIndexes;
        private IList<GeoLocationRisk> _GeoLocationRisks;
        #endregion

        #region Properties
        [Id(Name = "ID"), Generator(1,Class="native")]
        public virtual long ID
        {
            get { return _Id; }
            set { _Id = value; }
        }

        [Property]
        public virtual string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        [Property]
        public virtual string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        public virtual IGeometry Geometry
        {
            get { return _Geometry; }
            set { _Geometry = value; }
        }
        
        /// <summary>
        /// Length is int.MaxValue so the blob column is not size-limited; each get serialises a new
        /// byte array and each set parses one back into Geometry.
        /// </summary>
        [Property(Type = "BinaryBlob", Length = 2147483647)]
        public virtual byte[] WKB
        {
            get
            {
                // A missing geometry maps to a null column rather than an empty byte array.
                if (Geometry == null)
                    return null;
                else
                    return new GisSharpBlog.NetTopologySuite.IO.WKBWriter().Write(Geometry);
            }
            set
            {
                // A null column loads as a null Geometry without calling the reader.
                if (value != null)
                    Geometry = new GisSharpBlog.NetTopologySuite.IO.WKBReader().Read(value);
                else
                    Geometry = null;

            }
        }

        [Property]
        public virtual bool Active
        {
            get { return _Active; }
            set { _Active = value; }
        }

        /// <summary>
        /// Inverse means the foreign key is written from the child side, so the child's GeoLocation
        /// must be set, which AddIndex does; all-delete-orphan deletes records removed from this
        /// list.
        /// </summary>
        [OneToMany(2, ClassType = typeof(GeoLocationIndexes))]
        [Bag(Inverse = true, Cascade = "all-delete-orphan")]
        [Key(1, Column = "GEOLOCATIONINDEXESLIST_ID")]
        public virtual IList<GeoLocationIndexes> GeoLocationIndexes
        {
            get { return _GeoLocationIndexes; }
            set { _GeoLocationIndexes = value; }
        }
        /// <summary>
        /// The current index is stored in its own column, separate from the bag's foreign key.
        /// </summary>
        [ManyToOne(Column = "CurrentGeoLocationIndex")]
        public virtual GeoLocationIndexes CurrentGeoLocationIndex
        {
            get { return currentGeoLocationIndex; }
            // The setter is protected (NHibernate proxies need no less), so in this class only
            // AddIndex changes the current index.
            protected set { currentGeoLocationIndex = value; }
        }

        [OneToMany(2, ClassType = typeof(GeoLocationRisk))]
        [Bag(Inverse = true, Cascade = "all-delete-orphan")]
        [Key(1, Column = "GEOLOCATIONRISKLIST_ID")]
        public virtual IList<GeoLocationRisk> GeoLocationRisks
        {
            get { return _GeoLocationRisks; }
            set { _GeoLocationRisks = value; }
        }
        [ManyToOne(Column = "CurrentGeoLocationRisk")]
        public virtual GeoLocationRisk CurrentGeoLocationRisk
        {
            get { return currentGeoLocationRisk; }
            protected set { currentGeoLocationRisk = value; }
        }
        #endregion

        #region Ctor
        /// <summary>
        /// Default Ctor
        /// </summary>
        public GeoLocation()
        {
            // Starting with empty lists lets AddIndex and AddRisk work on a newly created
            // instance.
            this.GeoLocationIndexes = new List<GeoLocationIndexes>();
            GeoLocationRisks = new List<GeoLocationRisk>();
        }

        /// <summary>
        /// Costruttore per inserimento
        /// </summary>
        public GeoLocation(string name, string description, IGeometry geo):this()
        {
            this.Name = name;
            this.Description = description;
            // Active stays false, and ID stays 0 until the native generator assigns it.
            this.Geometry = geo;

        }
        #endregion

        /// <summary>
        /// The steps add the record to the bag, set its back-reference for the inverse mapping,
        /// then make it current, so the newest record added here becomes CurrentGeoLocationIndex.
        /// </summary>
        public virtual void AddIndex(GeoLocationIndexes NewValue)
        {
            this.GeoLocationIndexes.Add(NewValue);
            NewValue.GeoLocation = this;
            this.CurrentGeoLocationIndex = NewValue;
        }
        /// <summary>
        /// Mirrors AddIndex for risks, updating CurrentGeoLocationRisk.
        /// </summary>
        public virtual void AddRisk(GeoLocationRisk NewValue)
        {
            GeoLocationRisks.Add(NewValue);
            NewValue.GeoLocation = this;
            CurrentGeoLocationRisk = NewValue;
        }
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // Only the ID is compared, so two unsaved instances, both with ID 0, are equal.
            if (obj is GeoLocation && ((GeoLocation)obj).ID == this.ID)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Built from ID alone, so objects that Equals treats as equal share a hash.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }
        public override string ToString()
        {
            // Returns null when Name has not been set.
            return Name;
        }
        #region IComparable Members

        public virtual int CompareTo(object obj)
        {
            // Throws InvalidCastException if obj is not a GeoLocation, and NullReferenceException
            // if obj is null or this Name is null.
            return this.Name.CompareTo(((GeoLocation)obj).Name);
        }

        #endregion
    }
}
