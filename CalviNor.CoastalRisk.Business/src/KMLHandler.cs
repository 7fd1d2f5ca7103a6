/*
 * Reads a KML file as text and pulls each study placemark's name, description, line geometry and
 * index values out of it with regular expressions. The document is loaded once and re-serialized
 * to a string. Blocks starting at a name beginning "Carta" are found first, and each Folder inside
 * them is parsed as one placemark. A failure inside one block or one folder is logged and that
 * entry is skipped. Placemarks whose coordinates do not form a line are dropped.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.XPath;
using System.Xml;
using System.Text.RegularExpressions;
using Common.Logging;
using CalviNor.CoastalRisk.Domain;
using GeoAPI.Geometries;
using NetTopologySuite.Geometries;
using CalviNor.Utils;

namespace CalviNor.CoastalRisk.Business
{
    public static class KMLHandler
    {

        /// <summary>
        /// Opens a KML file that stores the local's information regarding this study
        /// </summary>
        /// <param name="filename">Path to the KML File</param>
        public static IList<KMLParserView> ParseKMLfile(string filename){

            var log = LogManager.GetLogger(typeof(KMLHandler));
            log.Debug("KML Reader: Start");
            IList<KMLParserView> kmlParseValues = new List<KMLParserView>(); 

            // A missing file gives null, while a readable file with no matches gives an empty
            // list.
            if (!File.Exists(filename)){
                log.Debug("KML Reader: File not found");
                return null;
            }

            try
            {
                XPathDocument doc;
                // With no resolver set, external DTDs and entities referenced by the file are not
                // fetched.
                using (var reader = new XmlTextReader(filename) { XmlResolver = null })
                    doc = new XPathDocument(reader);
                var navigatorDoc = doc.CreateNavigator();

                //Filter to make the parse easier
                string fstartTag = "<name>Carta";
                // The end tag relies on line breaks (CR LF, or LF as the XML writer gives under Mono)
                // and fixed indentation, so a file saved with other whitespace yields no matches.
                string fendTag = "</Placemark>\\r?\\n      </Folder>\\r?\\n    </Folder>\\r?\\n"; 
                // The lazy group makes each match stop at the first following end sequence, so
                // consecutive blocks come out as separate matches.
                Regex filterKML = new Regex(fstartTag + "((.|\n)*?)" + fendTag, RegexOptions.IgnoreCase);

                foreach (Match itemKmlF in filterKML.Matches(navigatorDoc.InnerXml))
                {
                    try
                    {
                        string startTag = "<Folder>";
                        string endTag = "</Folder>";
                        Regex parseKML = new Regex(startTag + "((.|\n)*?)" + endTag, RegexOptions.IgnoreCase);
                        // The outer match always begins with the name tag, so dropping its first
                        // five characters skips "<name" before the inner Folder search.
                        foreach (Match itemKml in parseKML.Matches(itemKmlF.Value.Substring(5)))
                        {
                            try
                            {
                            var parseValue = new KMLParserView();
                            string tag1 = "<name>";
                            string tag2 = "</name>";
                            Regex tData = new Regex(tag1 + "((.|\n)*?)" + tag2, RegexOptions.IgnoreCase);
                            Match mData = tData.Match(itemKml.Value);
                            // An absent name tag gives an empty match, so the name becomes an
                            // empty string.
                            parseValue.Name = mData.Value.Replace(tag1, "").Replace(tag2, "");
                            tag1 = "<description>";
                            tag2 = "</description>";
                            tData = new Regex(tag1 + "((.|\n)*?)" + tag2, RegexOptions.IgnoreCase);
                            mData = tData.Match(itemKml.Value);
                            // A fixed 45 characters are dropped from the front and 44 from the end
                            // of the description match, so a 100-character match keeps characters
                            // 45 to 55. A match shorter than 89 characters throws, and only this
                            // placemark is skipped.
                            parseValue.Description = mData.Value.Substring(45, mData.Value.Length - (45 + 44));
                            tag1 = "<coordinates>";
                            tag2 = "</coordinates>";
                            tData = new Regex(tag1 + "((.|\n)*?)" + tag2, RegexOptions.IgnoreCase);
                            mData = tData.Match(itemKml.Value);
                            parseValue.Geometry = coordinatesKMLtoGeometry(mData.Value.Replace(tag1, "").Replace(tag2, ""));
                            // A null geometry means a single point, and such a placemark is not
                            // added.
                            if (parseValue.Geometry != null)
                            {

                                tag1 = "(ISL)";
                                tag2 = "tr";
                                // Because the pattern has no escaped parentheses, "(ISL)" matches
                                // the letters ISL. The span up to the next "tr" is cut at its
                                // first '(' and split on ';', and the last trimmed piece becomes
                                // the environmental index string.
                                tData = new Regex(tag1 + "((.|\n)*?)" + tag2, RegexOptions.IgnoreCase);
                                mData = tData.Match(itemKml.Value);
                                //Clean ENV Value to get only the index
                                string[] parseS = mData.Value.Replace(tag1, "").Replace(tag2, "").Split('(')[0].Split(';');
                                //...using the last information
                                parseValue.EnvironmentalIndexStr = parseS[parseS.Length - 1].Trim();

                                tag1 = "Índice Socio-Económico";
                                tag2 = "tr";
                                tData = new Regex(tag1 + "((.|\n)*?)" + tag2, RegexOptions.IgnoreCase);
                                mData = tData.Match(itemKml.Value);
                                parseS = mData.Value.Replace(tag1, "").Replace(tag2, "").Split('-')[0].Split('-');
                                // Only the text before the first '-' is kept, and a fixed 39
                                // leading characters are removed from it before trimming.
                                parseValue.SocioEconomicIndexStr = parseS[0].Substring(39).Trim();
                                // The KML carries no ecological value, so it is always set to
                                // "0.0".
                                parseValue.EcologicalIndexStr = "0.0";

                                kmlParseValues.Add(parseValue);
                            }
                            }
                            catch (Exception exItem)
                            {
                                // Failures while reading one Folder, including the exception
                                // raised by the geometry conversion, are logged and only that
                                // placemark is lost.
                                log.Error("Parse KML minor error detected!", exItem);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Catches failures on a whole outer block, such as a match too short for
                        // the Substring call.
                        log.Error("Parse KML minor error detected!", ex);
                    }
                }
                log.Debug("GeoLocations #Founded = " + kmlParseValues.Count);
            }
            catch (Exception ex)
            {
                log.Error("Error detected on KML File parsing method. Possible cause: Is the path to the KML file correct??", ex);
                // Any other parse failure is passed on to the caller, so stored locations are not
                // deactivated by an unreadable file.
                throw;
            }
            return kmlParseValues;
        }


        
        /// <summary>
        /// Convert the Coordinates in the KML file to a GeoAPI LineString geometry
        /// </summary>
        private static IGeometry coordinatesKMLtoGeometry(string parsedKML)
        {
            try
            {
                //Split Points and remove empty strings
                string[] points = parsedKML.Replace(",0", ",").Replace("\r\n", "").Trim().Split(',');
                IList<Coordinate> coordinates = new List<Coordinate>();
                int i = 0; int coordinateCounter = 0;
                // Pairs are read as x, y. For example, "-8.1,41.2,0 -8.2,41.3,0" becomes
                // "-8.1,41.2, -8.2,41.3," and splits into five pieces, two coordinates. The loop
                // stops at Length-2 so the empty piece after the final comma is never used.
                while (i < points.Length - 2)
                {
                    double v1 = CalviNor.Utils.NumberConverter.ConvertSpecialStringToDouble(points[i]);
                    double v2 = CalviNor.Utils.NumberConverter.ConvertSpecialStringToDouble(points[i + 1]);
                    coordinates.Add(new Coordinate(v1, v2));
                    i = i + 2; coordinateCounter++;
                }

                //Create Geometry: a single point is not a line
                if (coordinates.Count == 1)
                {
                    // One coordinate cannot form a LineString, so the placemark is reported on
                    // both the log and the console and dropped with null.
                    LogManager.GetLogger(typeof(KMLHandler)).Info("Point excluded: The Geometry is not a line (" + points[0].ToString() + "," + points[1].ToString() + ")");
                    Console.WriteLine("Point excluded: The Geometry is not a line (" + points[0].ToString() + "," + points[1].ToString() +")");
                    return null;
                }
                else return new LineString(coordinates.ToArray());
            }
            catch (Exception)
            {
                // Every conversion failure comes out as this exception type, which the per-item
                // catch in ParseKMLfile logs.
                throw new NotImplementedException("Method not implemented (Recursive method?");
            }
        }
    }
}
