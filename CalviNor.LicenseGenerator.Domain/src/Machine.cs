/*
 * Describes a machine by its hardware identity and holds the license emissions issued for it.
 * NHibernate persists it, and the emission side owns the foreign key. Emissions are attached
 * through AddLicenseEmission so both ends of the relation agree. The current license is derived
 * from the emissions rather than stored. Equality and hashing go by database ID, and Equals also
 * accepts a string of the form "ID{n}". Cloning copies only the hardware description, giving an
 * unsaved machine with no user and no emissions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using NHibernate.Mapping.Attributes;


namespace CalviNor.LicenseGenerator.Domain
{
    [Class(DynamicUpdate = true), DataContract]
    public class Machine : ICloneable
    {

        [Id(Name = "ID")]
        [Generator(1, Class = "native")]

        [DataMember]
        public virtual long ID
        { get; set; }

        [Property()]
        [DataMember]
        public virtual string Name
        { get; set; }



        [Property()]
        [DataMember]
        public virtual string MacAddress
        { get; set; }

        [Property()]
        [DataMember]
        public virtual string Motherboard
        { get; set; }

        [Property()]
        [DataMember]
        public virtual string Manufactur
        { get; set; }

        [Property()]
        [DataMember]
        public virtual string Processor
        { get; set; }

        [Property()]
        [DataMember]
        public virtual string Disk
        { get; set; }


        [Property()]
        [DataMember]
        public virtual string DiskSize
        {
            get;
            set;
        }


        [Property()]
        [DataMember]
        public virtual string BIOS
        {
            get;
            set;
        }


        [ManyToOne(ClassType = typeof(User), Column = "USER_ID")]
        public virtual User User
        { get; set; }

        /// <summary>
        /// Because the bag is inverse, NHibernate writes MACHINE_ID from each emission's Machine
        /// property, not from this list. The all-delete-orphan cascade saves and deletes emissions
        /// together with the machine, and deletes any emission removed from the list.
        /// </summary>
        [Bag(Name="LicenseEmissions", Inverse=true, Cascade="all-delete-orphan")]
        [Key(1, Column = "MACHINE_ID")]
        [OneToMany(2, ClassType=typeof(LicenseEmission))]
        public virtual IList<LicenseEmission> LicenseEmissions
        { get; set; }

        public virtual LicenseEmission CurrentLicenseEmission 
        {
            get 
            {
                // Returns the emitted emission with the latest EmissionDate, or null when none is
                // emitted. With emitted emissions dated day 1 and day 5 plus one unemitted
                // emission, the day-5 emission is returned; on equal dates the stable sort makes
                // the later list entry win.
                return LicenseEmissions.Where(x => x.IsEmitted).OrderBy(x => x.EmissionDate).LastOrDefault();
            }
        
        }


        public Machine()
        {
            // Starting with an empty list lets AddLicenseEmission and CurrentLicenseEmission work
            // on a machine that was never loaded from the database.
            LicenseEmissions = new List<LicenseEmission>();
        }

        public override string ToString()
        {
            return Name;
        }

        public virtual void AddLicenseEmission(LicenseEmission licenseEmission)
        {
            LicenseEmissions.Add(licenseEmission);
            // The back reference is what actually stores the link, since the collection side is
            // inverse.
            licenseEmission.Machine = this;
        }

        public virtual  object Clone()
        {
            // ID, User and LicenseEmissions are not copied, so the clone has ID 0 and compares
            // equal to any other unsaved machine.
            Machine m1 = new Machine()
            {
                BIOS = this.BIOS,
                Disk = this.Disk,
                DiskSize = this.DiskSize,
                MacAddress = this.MacAddress,
                Manufactur = this.Manufactur,
                Motherboard = this.Motherboard,
                Name = this.Name,
                Processor = this.Processor,
            };
            return  m1;
        }


        public override int GetHashCode()
        {
            // The hash depends only on ID, so it changes when an ID is assigned on the first save.
            return ID.GetHashCode();
        }


        public override bool Equals(object obj)
        {
            //if this is just a reference to the ID, then convert it and do the comparison:
            try
            {
                if (obj is string)
                {
                    string text = obj as string;
                    // For example, "ID{42}" is reduced to "42" and compared with ID 42. A
                    // non-numeric body makes long.Parse throw, and the empty catch turns that into
                    // a false result.
                    if (text.StartsWith("ID{") && text.EndsWith("}"))
                    {
                        long objID = long.Parse(text.Replace("ID{", "").Replace("}", ""));
                        return ID.Equals(objID);
                    }
                }
            }
            catch { }

            // Otherwise only another Machine with the same ID is equal; null and other types give
            // false.
            if (obj is Machine)
                return ID == ((Machine)obj).ID;
            return false;
        }
    }

}
