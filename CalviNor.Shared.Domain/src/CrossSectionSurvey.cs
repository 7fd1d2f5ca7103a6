/*
 * Loads measured cross sections from a text file, building one MeasuredCrossSection per block
 * between <BeginSection> and <EndSection> from a shared EnterData reader, and writes them back
 * with Save. Geometry turns the section locations into one multipoint, and lookups by name or by
 * nearest location scan the list in order.
 */
namespace CalviNor.Shared.Domain
{
    using System.Collections.Generic;
    using System.IO;

    using CalviNor.Utils;

    using GeoAPI.Geometries;

    using NetTopologySuite.Geometries;

    public class CrossSectionSurvey : IGisDataItem
    {
        private string fileName;

        public IList<MeasuredCrossSection> CrossSections
        {
            get
            {
                return this.crossSections;
            }
            set
            {
                this.crossSections = value;
            }
        }

        private IList<MeasuredCrossSection> crossSections = new List<MeasuredCrossSection>();

        public string FileName
        {
            get
            {
                return this.fileName;
            }
            set
            {
                this.fileName = value;
            }
        }

        /// <summary>
        /// Built on the first read of Geometry and then cached, so sections added or replaced
        /// afterwards are not reflected in it.
        /// </summary>
        private IGeometry geometry;

        public IGeometry Geometry
        {
            get
            {
                if (this.geometry == null)
                {
                    IPoint[] geoms = new Point[this.crossSections.Count];

                    for (var i = 0; i < this.crossSections.Count; i++)
                    {
                        geoms[i] = this.crossSections[i].Localization;
                    }

                    this.geometry = new MultiPoint(geoms);
                }

                return this.geometry;
            }
        }

        #region Constructor

        public CrossSectionSurvey()
        {
        }

        public CrossSectionSurvey(string fileName)
        {
            this.fileName = fileName;
            EnterData topographyFile = new EnterData(fileName, FileAccess.Read, true);
            // ExtractBlock is called until it returns false, and each true result is parsed into
            // one MeasuredCrossSection from the same reader.
            while (topographyFile.ExtractBlock("<BeginSection>", "<EndSection>"))
            {
                this.crossSections.Add(new MeasuredCrossSection(topographyFile));
            }
        }

        #endregion

        public void Save()
        {
            // Writes to the file name given at construction or through FileName, section by
            // section in list order, and then calls Save on the writer.
            var file = new EnterData(fileName, FileAccess.Write, true);

            foreach (var crossSection in crossSections)
            {
                crossSection.WriteSectionToFile(file);
            }

            file.Save();
        }

        /// <summary>
        /// Returns the first section whose Name equals p exactly, or null if none does.
        /// </summary>
        public MeasuredCrossSection GetNodeByName(string p)
        {
            foreach (MeasuredCrossSection section in this.crossSections)
            {
                if (section.Name == p)
                {
                    return section;
                }
            }

            return null;
        }

        public MeasuredCrossSection GetNearestSection(IPoint Point1)
        {
            MeasuredCrossSection aux = null;
            double distance = double.MaxValue;
            double aux2;

            foreach (MeasuredCrossSection section in this.crossSections)
            {
                aux2 = section.Localization.Distance(Point1);
                // The strict comparison keeps the earliest of equally close sections: distances 3,
                // 2, 2 select the second section, and an empty list returns null.
                if (aux2 < distance)
                {
                    distance = aux2;
                    aux = section;
                }
            }

            return aux;
        }

        public GisDataItemTypes GisDataItemType
        {
            get { return GisDataItemTypes.MeasuredCrossSection; }
        }
    }
}
