/*
 * Describes a channel cross-section either by scalar trapezoid dimensions (TerrainLevel, Height,
 * widths) or by a Generic profile of points. SectionType picks the formula that BottomLevel and
 * VerticalArea use. The profile can be exchanged as two parallel whitespace-separated strings of X
 * and Y values. Their setters only overwrite the coordinates of points already in SectionValues,
 * so the point list must exist first with the right count. Static helpers map the two enums to
 * display labels and build label dictionaries from every declared enum value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GeoAPI.Geometries;
using NetTopologySuite.Geometries;
using System.Xml.Serialization;
using System.Text.RegularExpressions;

namespace CalviNor.Shared.Domain
{
    [Serializable]
    public class CrossSection
    {

        /// <summary>
        /// Selects the branch taken in BottomLevel and VerticalArea. Trapezoidal and
        /// TrapezoidalFlood read Height and the width fields, Generic reads the SectionValues
        /// profile, and Undefined falls back to TerrainLevel or 0.
        /// </summary>
        public enum CrossSectionTypes
        {
            Undefined,
            Trapezoidal,
            TrapezoidalFlood,
            Generic
        }

        public enum CrossSectionOrigin
        {
            Undefined,
            UserDefinedNormal,
            UserDefinedSingularity,
            Interpolated
        }

        private CrossSectionTypes sectionType;
        /// <summary>
        /// Tipo da secção
        /// </summary>
        public CrossSectionTypes SectionType
        {
            get { return sectionType; }
            set { sectionType = value; }
        }

        private CrossSectionOrigin sectionOrigin;
        /// <summary>
        /// Origem da secção
        /// </summary>
        public CrossSectionOrigin SectionOrigin
        {
            get { return sectionOrigin; }
            set { sectionOrigin = value; }
        }
        /// <summary>
        /// Nível de referência da secção
        /// </summary>
        private double terrainLevel;
        public double TerrainLevel
        {
            get { return terrainLevel; }
            set { terrainLevel = value; }
        }

        /// <summary>
        /// Nível do fundo da secção
        /// </summary>
        public double BottomLevel
        {
            // For the trapezoid types the bottom is TerrainLevel minus Height, e.g. TerrainLevel
            // 100 and Height 2.5 give 97.5; Undefined returns TerrainLevel unchanged.
            get {
                switch (this.SectionType)
                {
                    case CrossSectionTypes.Undefined:
                        return TerrainLevel;
                    case CrossSectionTypes.Trapezoidal:
                        return TerrainLevel - Height;
                    case CrossSectionTypes.TrapezoidalFlood:
                        return TerrainLevel - Height;
                    case CrossSectionTypes.Generic:
                        // OrderByDescending on Y makes this the point with the largest Y, and the
                        // result is TerrainLevel minus that Y. With an empty profile
                        // FirstOrDefault returns null and the result falls back to TerrainLevel.
                        var minPoint = sectionValues.OrderByDescending(p => p.Y).FirstOrDefault();
                        if (minPoint != null)
                            return this.TerrainLevel - minPoint.Y;
                        else
                            return this.TerrainLevel;
                    // Reached only for values outside the four declared members, such as an
                    // integer cast to the enum.
                    default:
                        throw new NotSupportedException("Invalid Section Type");                        
                }
            }
        }


        private double bottomWidth;
        public double BottomWidth
        {
            get { return bottomWidth; }
            set { bottomWidth = value; }
        }

        private double topWidth;
        public double TopWidth
        {
            get { return topWidth; }
            set { topWidth = value; }
        }

        private double height;
        public double Height
        {
            get { return height; }
            set { height = value; }
        }

        /// <summary>
        /// Starts as an empty list so a new section has an empty profile; the setter stores the
        /// given list reference itself.
        /// </summary>
        private IList<IPoint> sectionValues = new List<IPoint>();
        /// <summary>
        /// Keeps the point list out of XmlSerializer output.
        /// </summary>
        [XmlIgnore()]
        /// <summary>
        /// Pontos que compoe a secção transversal
        /// </summary>
        public IList<IPoint> SectionValues
        {
            get { return sectionValues; }
            set { this.sectionValues = value; }
        }

        [XmlIgnore()]
        public string SectionValueX
        {
            // Returns one space-separated value per point, with a trailing space. The getter
            // formats with the invariant culture, which matches the "." the setter parses with.
            get
            {
                string retVal = "";

                for (int i = 0; i < sectionValues.Count; i++)
                {
                    retVal += sectionValues[i].X.ToString(System.Globalization.CultureInfo.InvariantCulture) + " ";
                }

                return retVal;
            }
            set {
                var values = Regex.Split(value, @"\s+");
                var nfi = new System.Globalization.NumberFormatInfo();
                nfi.NumberDecimalSeparator = ".";                
                for (int i = 0; i < this.sectionValues.Count; i++)
                {
                  var Xvalue = Convert.ToDouble(values[i], nfi);
                    this.sectionValues[i].X = Xvalue;
                }
            }
        }

        [XmlIgnore()]
        public string SectionValueY
        {
            get
            {
                string retVal = "";

                for (int i = 0; i < sectionValues.Count; i++)
                {
                    retVal += sectionValues[i].Y.ToString(System.Globalization.CultureInfo.InvariantCulture) + " ";
                }

                return retVal;
            }
            set
            {
                // Same rules as the SectionValueX setter, applied to Y; because both setters index
                // by position, X and Y stay paired point by point.
                var values = Regex.Split(value, @"\s+");
                var nfi = new System.Globalization.NumberFormatInfo();
                nfi.NumberDecimalSeparator = ".";  
                for (int i = 0; i < this.sectionValues.Count; i++)
                {
                    var Yvalue = Convert.ToDouble(values[i], nfi);
                    this.sectionValues[i].Y = Yvalue;
                }
            }
        }

        [XmlIgnore()]
        public int NSectionValues
        {
            get { return sectionValues.Count; }
        }


        /// <summary>
        /// Área vertical da secção. Não contempla taludes
        /// </summary>
        public double VerticalArea
        {
            get {
                // Undefined, TrapezoidalFlood and unknown types give 0. Trapezoidal is the mean of
                // the widths times Height, e.g. top 4, bottom 2 and height 1.5 give 4.5.
                switch (this.SectionType) {
                    case CrossSectionTypes.Undefined:
                        return 0;
                    case CrossSectionTypes.Trapezoidal:
                        return (this.topWidth + this.BottomWidth) / 2 * this.Height;
                    case CrossSectionTypes.TrapezoidalFlood:
                        return 0;
                    case CrossSectionTypes.Generic:
                        // The reference level is the lower of the first and last Y values. Each
                        // segment adds its X step times the mean of (reference minus Y) at its two
                        // ends. For example, (0,0),(1,-2),(2,0) gives reference 0 and two segments
                        // of 1 each, for a total of 2. An empty list throws
                        // ArgumentOutOfRangeException here, a single point gives 0, and a segment
                        // where X decreases adds a negative width.
                        double maxDepth = Math.Min(sectionValues[0].Y, sectionValues[sectionValues.Count - 1].Y);
                        double vArea = 0;
                        for (int i = 1; i < sectionValues.Count; i++)
                        {
                            double width = sectionValues[i].X - sectionValues[i - 1].X;
                            double avgDepth = (maxDepth - sectionValues[i].Y + maxDepth - sectionValues[i-1].Y) / 2.0;
                            vArea += width * avgDepth;
                        }
                        return vArea;
                    default:
                        return 0;                        
                }
            }
        }

        public CrossSection()
        {
        }

        public override string ToString()
        {
            // The area is formatted with "N1" in the current culture, e.g. "Trapezoidal [4.5m2]".
            return GetCrossSectionTypeString(this.SectionType) + " [" + this.VerticalArea.ToString("N1") + "m2]";
        }

        public static string GetCrossSectionTypeString(CrossSectionTypes type)
        {
            switch (type)
            {
                case CrossSectionTypes.Undefined:
                    return "Undefined";
                case CrossSectionTypes.Trapezoidal:
                    return "Trapezoidal";
                case CrossSectionTypes.TrapezoidalFlood:                    
                    return "Trapezoidal Flood";
                case CrossSectionTypes.Generic:
                    return "Generic";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Builds a new dictionary on each call from every value Enum.GetValues returns. An enum
        /// member added later is included automatically, with an empty label until the switch above
        /// handles it.
        /// </summary>
        public static Dictionary<CrossSectionTypes, string> GetCrossSectionValues()
        {
            Dictionary<CrossSectionTypes, string> retVal = new Dictionary<CrossSectionTypes, string>();

            foreach (CrossSectionTypes xsType in Enum.GetValues(typeof(CrossSectionTypes)))
            {
                retVal.Add(xsType, GetCrossSectionTypeString(xsType));
            }

            return retVal;
        }


        public static string GetCrossSectionOriginString(CrossSectionOrigin origin)
        {
            switch (origin)
            {
                case CrossSectionOrigin.Undefined:
                    return "Undefined";
                case CrossSectionOrigin.Interpolated:
                    return "Interpolated";
                case CrossSectionOrigin.UserDefinedNormal:
                    return "User defined (Normal)";
                case CrossSectionOrigin.UserDefinedSingularity:
                    return "User defined (Singularity)";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Same construction as GetCrossSectionValues, using the origin labels.
        /// </summary>
        public static Dictionary<CrossSectionOrigin, string> GetCrossSectionOriginValues()
        {
            Dictionary<CrossSectionOrigin, string> retVal = new Dictionary<CrossSectionOrigin, string>();

            foreach (CrossSectionOrigin xsOrigin in Enum.GetValues(typeof(CrossSectionOrigin)))
            {
                retVal.Add(xsOrigin, GetCrossSectionOriginString(xsOrigin));
            }

            return retVal;
        }
    }
}
