/*
 * Maps, via NHibernate attributes, an entity that pairs a vessel type description with a family
 * group name, stored as text: either a Vessel.VesselTypes member name or the NotDefined default.
 */
using NHibernate.Mapping.Attributes;
using CalviNor.VehicleTracking.Domain;

namespace CalviNor.VehicleTracking.Domain 
{ 
    /// <summary>
    /// DynamicUpdate makes NHibernate's UPDATE statements write only changed columns.
    /// </summary>
    [Class(DynamicUpdate = true)]
    public class VesselTypeGroup
    {
        #region Properties
        [Id(Name = "ID")]
        [Generator(1, Class = "native")]
        public virtual long ID { get; set; }
        
        [Property]
        public virtual string VesselTypeDescription { get; set; }
        
        [Property]
        public virtual string VesselTypeFamilyGroup { get; set; }
 
        #endregion

        #region Constructor

        public VesselTypeGroup() 
        {
            VesselTypeFamilyGroup = "NotDefined";
        }

        public VesselTypeGroup(string vesselTypeDescription, Vessel.VesselTypes vesselGroupTypes)
        {
            VesselTypeDescription = vesselTypeDescription;
            // Stores the enum member's name, so renaming a member changes the stored text.
            VesselTypeFamilyGroup = vesselGroupTypes.ToString();
        }
        #endregion

        public override string ToString()
        {
            // The family group name, not the description, is the display text.
            return VesselTypeFamilyGroup;
        }
    }
}
