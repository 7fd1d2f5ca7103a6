/*
 * Validates a vessel or vessel type group against a list of existing items, returning the first
 * broken rule's message, or an empty string when every check passes.
 */
using CalviNor.VehicleTracking.Domain;
using System.Linq;
using System.Collections.Generic;

namespace VehicleTracking.VehicleTracking.Business
{
    public static class ObjectValidator
    {
        public static string ValidateVessel(Vessel vessel, IList<Vessel> vessels)
        {
            if (vessel == null) return "Vessel is null";
            if (string.IsNullOrEmpty(vessel.Name)) return "The Name is empty";
            if (string.IsNullOrEmpty(vessel.MMSI)) return "The MMSI is empty";

            // An unsaved item (ID 0) may match nothing in the list; a saved one may match once,
            // itself. For example, vessel ID 5 whose MMSI appears once passes.
            int count = vessel.ID == 0 ? 0 : 1;
            if (vessels.Where(v => v.MMSI == vessel.MMSI).Count() > count) return "MMSI must be unique";

            return string.Empty;
        }
        public static string ValidateVesselTypeGroup(VesselTypeGroup vesselType, IList<VesselTypeGroup> vesselTypes)
        {
            if (vesselType == null) return "Vessel is null";
            if (string.IsNullOrEmpty(vesselType.VesselTypeFamilyGroup)) return "The Vessel Family is empty";

            int count = vesselType.ID == 0 ? 0 : 1;
            // Uniqueness is checked on the description, with the same one-match allowance for
            // saved items.
            if (vesselTypes.Where(v => v.VesselTypeDescription == vesselType.VesselTypeDescription).Count() > count) return "Vessel Type must be unique";

            return string.Empty;
        }
    }
}
