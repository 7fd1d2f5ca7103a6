/*
 * Holds a measured cross section: a name, a 3D location point, a singularity flag and the (X, Y)
 * points of its profile. The EnterData constructor reads these from keyword lines.
 * WriteSectionToFile writes them back with the same keywords inside a Section block. SectionValueX
 * and SectionValueY expose the profile coordinates as space-separated text.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using CalviNor.Utils;
using GeoAPI.Geometries;
using NetTopologySuite.Geometries;

namespace CalviNor.Shared.Domain
{
    public class MeasuredCrossSection
    {
        private int id;
        private string name;
        private IPoint localization;
        private bool isSingularity;

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public IPoint Localization
        {
            get { return localization; }
            set { localization = value; }
        }

        public bool IsSingularity
        {
            get { return isSingularity; }
            set { isSingularity = value; }
        }


	/// <summary>
	/// Starts empty; the text setters only update points already in this list.
	/// </summary>
	private IList<IPoint> sectionValues = new List<IPoint>();
        public IList<IPoint> SectionValues
        {
            get { return sectionValues; }
            set { sectionValues = value; }
        }

        /// <summary>
        /// Joins invariant-culture X values, each followed by a space, so points (1.5, 2) and (3,
        /// 4) give "1.5 3 ".
        /// </summary>
        public string SectionValueX
        {
            get
            {
                string temp = "";
                for (int i = 0; i < sectionValues.Count; i++)
                {
                    temp += sectionValues[i].X.ToString(System.Globalization.CultureInfo.InvariantCulture) + " ";
                }
                return temp;
            }
            set
            {
                string[] _temp = Regex.Split(value, @"\s+");
                System.Globalization.NumberFormatInfo provider = new System.Globalization.NumberFormatInfo();
                provider.NumberDecimalSeparator = ".";

                for (int i = 0; i < sectionValues.Count; i++)
                {
                    sectionValues[i].X = Convert.ToDouble(_temp[i], provider);
                }

            }
        }

        /// <summary>
        /// Same as SectionValueX, for the Y coordinates.
        /// </summary>
        public string SectionValueY
        {
            get
            {
                string temp = "";
                for (int i = 0; i < sectionValues.Count; i++)
                {
                    temp += sectionValues[i].Y.ToString(System.Globalization.CultureInfo.InvariantCulture) + " ";
                }
                return temp;
            }
            set
            {
                string[] _temp = Regex.Split(value, @"\s+");
                System.Globalization.NumberFormatInfo provider = new System.Globalization.NumberFormatInfo();
                provider.NumberDecimalSeparator = ".";

                for (int i = 0; i < sectionValues.Count; i++)
                {
                    sectionValues[i].Y = Convert.ToDouble(_temp[i], provider);
                }

            }
        }

        public MeasuredCrossSection()
        {

        }

        /// <summary>
        /// Reads keywords from the given EnterData buffer. Points are paired by index up to the X
        /// count, so Y_VALUES must hold at least as many numbers as X_VALUES.
        /// </summary>
        public MeasuredCrossSection(EnterData MXSFile)
        {
            MXSFile.GetData("NAME",ref name);
            MXSFile.GetData("SINGULARITY", ref isSingularity);

            double x = 0, y = 0, z = 0;
            MXSFile.GetData("COORD_X",ref x);
            MXSFile.GetData("COORD_Y",ref y);
            MXSFile.GetData("COORD_Z",ref z);
            localization = new Point(x, y, z);

            IList<double> X = new List<double>();
            IList<double> Y = new List<double>();

            MXSFile.GetData("X_VALUES",ref X);
            MXSFile.GetData("Y_VALUES",ref Y);

            for (int i = 0; i < X.Count; i++)
            {
                sectionValues.Add(new Point(X[i], Y[i]));
            }

        }

        /// <summary>
        /// Writes the keywords the EnterData constructor reads, so a written section can be read
        /// back; Localization must be set first.
        /// </summary>
        internal void WriteSectionToFile(EnterData NewFile)
        {
           NewFile.WriteLine("<BeginSection>");

           NewFile.WriteLine("NAME",name);
           NewFile.WriteLine("SINGULARITY",isSingularity);
           NewFile.WriteLine("COORD_X",Localization.X);
           NewFile.WriteLine("COORD_Y",Localization.Y);
           NewFile.WriteLine("COORD_Z", Localization.Z);

           string X = "", Y = "";

           foreach (IPoint p in sectionValues)
           {
               X += p.X.ToString() + " ";
               Y += p.Y.ToString() + " ";
           }
           NewFile.WriteLine("X_VALUES",X);
           NewFile.WriteLine("Y_VALUES",Y);

           NewFile.WriteLine("<EndSection>");
            
        }
    }
}
