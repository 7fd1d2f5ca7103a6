/*
 * Turns one vessel report given as raw strings into typed fields. Most fields are parsed leniently
 * and fall back to 0 on bad input. Some are then overridden by fixed per-MMSI values: the vessel
 * category, decided from a type code and MMSI lists, and the dead weight, taken from a parsed
 * integer with specific replacements. Latitude and longitude are the exceptions: they are parsed
 * strictly, so a malformed value aborts construction.
 */
using CalviNor.Utils;
using CalviNor.VehicleTracking.Domain;
using static CalviNor.VehicleTracking.Domain.Vessel;
using GeoAPI.Geometries;
using NetTopologySuite.Geometries;
using System;
using System.Globalization;

namespace CalviNor.CoastalRisk.Business
{
    public class VesselPositionView
    {
        #region Properties
        public string MMSI { get; set; }
        public VesselTypes VesselType { get; set; }
        public double DeadWeight { get; set; }
        public double Speed { get; set; }
        public double Course { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public int Heading { get; set; }
        public VehiclePosition.VehicleStatusTypes Status { get; set; }
        public DateTime DateTimeStamp { get; set; }
        /// <summary>
        /// Leaves every property at its default, for callers that fill them one by one.
        /// </summary>
        public VesselPositionView() { }

        #endregion Properties
        /// <summary>
        /// Every argument arrives as text, and each is converted separately below.
        /// </summary>
        public VesselPositionView(string mmsi, string shipType, string deadWeight
            , string statusStr, string speedStr, string longitude, string latitude
            , string courseStr, string heading, string dt)
        {
            Double parsedDouble = 0;
            Int32 parsedInt = 0;
            // Also serves as the key for the per-MMSI overrides below.
            MMSI = mmsi;
            // A failed parse leaves parsedInt at 0, which falls through to the MMSI lists. Type 3 or
            // 30–39 gives PleasureCrafts, 7 or 70–79 gives CargoVessels, and 8 or 80–89 gives
            // Tankers. The MMSI lists are checked only when the type code matched none of these.
            Int32.TryParse(shipType, out parsedInt);
            if ((parsedInt == 3) || (30 <= parsedInt && parsedInt < 40))
                VesselType = VesselTypes.PleasureCrafts;
            else
            if ((parsedInt == 7) || (70 <= parsedInt && parsedInt < 80))
                VesselType = VesselTypes.CargoVessels; // "Cargo vessels";
            else
            if ((parsedInt == 8) || (80 <= parsedInt && parsedInt < 90))
                VesselType = VesselTypes.Tankers; // "Tankers";
            else
            if ((mmsi == "236544000") ||
                (mmsi == "271001023") ||
                (mmsi == "305760000") ||
                (mmsi == "352725000") ||
                (mmsi == "538004955") ||
                (mmsi == "248494000") ||
                (mmsi == "306849000"))
                VesselType = VesselTypes.CargoVessels;
            else
            if ((mmsi == "351106000") ||
                (mmsi == "372448000") ||
                (mmsi == "355497000") ||
                (mmsi == "636013575") ||
                (mmsi == "356159000") ||
                (mmsi == "564178000"))
                VesselType = VesselTypes.Tankers;
            else
                this.VesselType = VesselTypes.Other;

            // Runs after the category decision whatever its outcome, so it forces Other even when
            // the type code matched. The value 352725000 also appears in the cargo list above, and
            // this later check wins.
            if ((mmsi == "263601570") ||
                (mmsi == "352725000") ||
                (mmsi == "636091582") ||
                (mmsi == "441829000") ||
                (mmsi == "309432000") ||
                (mmsi == "247862000") ||
                (mmsi == "477954051"))
                VesselType = VesselTypes.Other;

            // Reuses parsedInt, so a failed parse or a non-integer string such as "1234.5" yields
            // 0.
            Int32.TryParse(deadWeight, out parsedInt);
            DeadWeight = parsedInt;

            // At most one of these fixed weights applies, and it replaces whatever was parsed.
            if (mmsi == "538003323")
            {
                DeadWeight = 13052;
            }
            else
            if(mmsi == "372984000")
            {
                DeadWeight = 174142;
            }
            else
            if(mmsi == "538004721")
            {
                DeadWeight = 34737;
            }
            else
                if (mmsi == "355026000")
            {
                DeadWeight = 51182;
            }
            else
                if (mmsi == "304261000")
            {
                DeadWeight = 26260;
            }
            else
                if (mmsi == "538005108")
            {
                DeadWeight = 105336;
            }
            // A failed parse, a negative value or anything under 0.001 gives 0; otherwise the
            // value is divided by ten, so "123" becomes 12.3.
            Double.TryParse(speedStr, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out parsedDouble);
            Speed = parsedDouble < 0.001 ? 0 : parsedDouble / 10;

            Double.TryParse(courseStr, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out parsedDouble);
            // Only values in [0, 360) are kept: "359.9" stays, while "360", "-1" or a failed parse
            // become 0.
            Course = parsedDouble >= 0.0 && parsedDouble < 360 ? parsedDouble : 0;

            // NumberStyles.Integer rejects decimals, so "45.0" fails and the heading becomes 0.
            Int32.TryParse(heading, NumberStyles.Integer, CultureInfo.InvariantCulture, out parsedInt);
            Heading = parsedInt;

            // Unlike the other fields, these use Double.Parse, which throws on a null, empty or
            // malformed string instead of falling back.
            Latitude = Double.Parse(latitude, CultureInfo.InvariantCulture);
            Longitude = Double.Parse(longitude, CultureInfo.InvariantCulture);

            // Codes are matched as exact strings, so "01", " 1", null and any code outside 0–15
            // fall to the default, Moving. Codes 2 and 3 give AtAnchor, 4 and 6 give
            // UnderWaySailing, and 5 gives Moored. Codes 0, 7, 8, 11, 12 and 14 give Unknown.
            switch (statusStr)
            {
                case "0":
                    Status = VehiclePosition.VehicleStatusTypes.Unknown;
                    break;
                case "1":
                    Status = VehiclePosition.VehicleStatusTypes.UnderWayUsingEngine;
                    break;
                case "2":
                    Status = VehiclePosition.VehicleStatusTypes.AtAnchor;
                    break;
                case "3":
                    Status = VehiclePosition.VehicleStatusTypes.AtAnchor;
                    break;
                case "4":
                    Status = VehiclePosition.VehicleStatusTypes.UnderWaySailing;
                    break;
                case "5":
                    Status = VehiclePosition.VehicleStatusTypes.Moored;
                    break;
                case "6":
                    Status = VehiclePosition.VehicleStatusTypes.UnderWaySailing;
                    break;
                case "7":
                    Status = VehiclePosition.VehicleStatusTypes.Unknown;
                    break;
                case "8":
                    Status = VehiclePosition.VehicleStatusTypes.Unknown;
                    break;
                case "9":
                    Status = VehiclePosition.VehicleStatusTypes.Moving;
                    break;
                case "10":
                    Status = VehiclePosition.VehicleStatusTypes.Moving;
                    break;
                case "11":
                    Status = VehiclePosition.VehicleStatusTypes.Unknown;
                    break;
                case "12":
                    Status = VehiclePosition.VehicleStatusTypes.Unknown;
                    break;
                case "13":
                    Status = VehiclePosition.VehicleStatusTypes.Moving;
                    break;
                case "14":
                    Status = VehiclePosition.VehicleStatusTypes.Unknown;
                    break;
                case "15":
                    Status = VehiclePosition.VehicleStatusTypes.Moving;
                    break;
                default:
                    Status = VehiclePosition.VehicleStatusTypes.Moving;
                    break;
            }
            DateTime timeStamp;
            // The format must match exactly, with a literal T and no fraction or zone suffix. On
            // failure timeStamp is DateTime.MinValue, and that value is stored.
            DateTime.TryParseExact(dt
                , "yyyy-MM-ddTHH:mm:ss"
                , CultureInfo.InvariantCulture
                , DateTimeStyles.None
                , out timeStamp);
            DateTimeStamp = timeStamp;
        }
    }
}
