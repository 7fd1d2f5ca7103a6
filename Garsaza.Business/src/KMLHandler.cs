/*
 * Reads a KML file and turns each folder inside its "Carta" blocks into a KMLParserView with a
 * name, description, line geometry and two index strings. The XML is loaded only to get its text.
 * All fields are then cut out of that text with regular expressions, nested as block, then folder,
 * then tag. Coordinate text becomes a LineString through coordinatesKMLtoGeometry, and folders
 * whose coordinates give a single point are dropped. An error while reading one folder is logged
 * and only that folder is skipped, while a failure to load the file is logged and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GeoAPI.Geometries;
using GisSharpBlog.NetTopologySuite.Geometries;
using System.Text.RegularExpressions;
using System.Xml.XPath;
using CalviNor.Utils;
using Garsaza.DAL;
using Garsaza.Domain;
using log4net;

namespace Garsaza.Business
{
    /// <summary>
    /// Parses the KML file
    /// </summary>
    public static class KMLHandler
    {
        /// <summary>
        /// Parses the KML file
        /// </summary>
        /// <param name="filename">KML Filename/path</param>
        /// <returns></returns>
        public static IList<KMLParserView> ParseKMLfile(string filename)
        {
            // Returns one entry per folder inside each "Carta" block that gives a line geometry.
            // An error inside one block is logged and that block is skipped. Any other failure
            // is logged and rethrown to the caller.
            ILog log = Logger.GetLogger();
            log.Debug("KML Reader: Start");

            IList<KMLParserView> kmlInformation = new List<KMLParserView>();
            try
            {
                /*XML parsing*/
                XPathDocument xmlDoc = new XPathDocument(filename);
                XPathNavigator navigator = xmlDoc.CreateNavigator();


                    string pattern_name_carta = "<name>Carta";
                    // The \r?\n here are regex escapes. A block is found only if these closing tags
                    // are separated by line ends (CR LF, or LF as the XML writer gives under Mono)
                    // with exactly this indentation.
                    string pattern_endHeader = "</Placemark>\\r?\\n      </Folder>\\r?\\n    </Folder>\\r?\\n";

                    //Seleciona as cartas
                    Regex myRegex = new Regex(pattern_name_carta + "((.|\n)*?)" + pattern_endHeader, RegexOptions.IgnoreCase);

                    // InnerXml is the serialized text of the whole document, so the patterns match
                    // raw markup and depend on its exact layout, not on the XML structure.
                    foreach (Match match in myRegex.Matches(navigator.InnerXml))
                    {
                        try
                        {
                            string pattern_startHeader = "<Folder>";
                            string pattern_endHeaderName = "</Folder>";

                            // The lazy (.|\n)*? makes each match stop at the nearest closing tag.
                            // The same lazy form is used for every tag pattern below.
                            Regex myRegex2 = new Regex(pattern_startHeader + "((.|\n)*?)" + pattern_endHeaderName, RegexOptions.IgnoreCase);

                            // The folder search starts five characters into the block, past the
                            // opening of its <name> tag.
                            foreach (Match match2 in myRegex2.Matches(match.Value.Substring(5)))
                            {
                                // This inner catch keeps one malformed folder from dropping the
                                // other folders of the same block.
                                try
                                {

                                KMLParserView temp = new KMLParserView();

                                string pattern_startName = "<name>";
                                string pattern_endName = "</name>";

                                myRegex2 = new Regex(pattern_startName + "((.|\n)*?)" + pattern_endName, RegexOptions.IgnoreCase);
                                Match match3 = myRegex2.Match(match2.Value);

                                // Name is the first <name> element in the folder with its tags
                                // removed. With no match, Value is empty, so Name becomes an empty
                                // string.
                                temp.Name = match3.Value.Replace(pattern_startName, "").Replace(pattern_endName, "");

                                string pattern_startDescription = "<description>";
                                string pattern_endDescription = "</description>";
                                myRegex2 = new Regex(pattern_startDescription + "((.|\n)*?)" + pattern_endDescription, RegexOptions.IgnoreCase);
                                match3 = myRegex2.Match(match2.Value);
                                // The kept text starts 45 characters into the match and ends 44
                                // characters before its end (45 + 44 = 89). A match shorter than
                                // 89 characters, including no match at all, throws, and the catch
                                // below skips the folder.
                                temp.Description = match3.Value.Substring(45, match3.Value.Length - 89);

                                string pattern_startCoordinates = "<coordinates>";
                                string pattern_endCoordinates = "</coordinates>";
                                myRegex2 = new Regex(pattern_startCoordinates + "((.|\n)*?)" + pattern_endCoordinates, RegexOptions.IgnoreCase);
                                match3 = myRegex2.Match(match2.Value);
                                temp.Geometry = coordinatesKMLtoGeometry(match3.Value.Replace(pattern_startCoordinates, "").Replace(pattern_endCoordinates, ""));

                                // Only folders whose coordinates produced a line are added. A
                                // single-point folder gets null here and is left out.
                                if (temp.Geometry != null)
                                {
                                    // The parentheses in "(ISL)" form a regex group, so the match
                                    // starts at the letters ISL and runs to the next "tr".
                                    // Example: the span "ISL: x; 2a (note) </tr" loses "tr", is
                                    // cut before the first '(' to "ISL: x; 2a ", and keeps the
                                    // part after the last ';', trimmed to "2a".
                                    string pattern_startIndex = "(ISL)";
                                    string pattern_endIndex = "tr";
                                    myRegex2 = new Regex(pattern_startIndex + "((.|\n)*?)" + pattern_endIndex, RegexOptions.IgnoreCase);
                                    match3 = myRegex2.Match(match2.Value);
                                    string result = match3.Value.Replace(pattern_startIndex, "").Replace(pattern_endIndex, "");
                                    result = result.Split('(')[0];
                                    result = result.Split(';')[result.Split(';').Length - 1].Trim();
                                    temp.AmbientalIndexStr = result;

                                    string pattern_startIndex2 = "Índice Socio-Económico";
                                    string pattern_endIndex2 = "tr";
                                    myRegex2 = new Regex(pattern_startIndex2 + "((.|\n)*?)" + pattern_endIndex2, RegexOptions.IgnoreCase);
                                    match3 = myRegex2.Match(match2.Value);
                                    string result2 = match3.Value.Replace(pattern_startIndex2, "").Replace(pattern_endIndex2, "");
                                    result2 = result2.Split('-')[0];
                                    // Keeps the part of the remaining text before its first
                                    // hyphen, minus that part's first 39 characters. A shorter
                                    // part makes Substring throw, and the folder is skipped.
                                    temp.SocioEconomicIndexStr = result2.Split('-')[0].Substring(39).Trim();

                                    kmlInformation.Add(temp);
                                }
                                }
                                catch (Exception exItem)
                                {
                                    log.Error("Parse KML minor error detected!", exItem);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            log.Error("Parse KML minor error detected!", ex);
                        }
                    }

                log.Debug("GeoLocations #Founded = " + kmlInformation.Count);
            }
            catch (Exception e)
            {
                log.Error("Error detected on KML File parsing method. Possible cause: Is the path to the KML file correct??", e);
                // The exception is passed on to the caller, so no list is returned after this
                // path.
                throw;
            }

            return kmlInformation;

        }

        /// <summary>
        /// Convert the parsed KML into a given Geometry
        /// </summary>
        /// <param name="parsedKML">KML Parsed into a <c>IList</c> of <c>KMLParserView</c></param>
        /// <returns></returns>
        private static IGeometry coordinatesKMLtoGeometry(string parsedKML)
        {
            try
            {
                // Example: "-9.1,38.7,0 -9.2,38.8,0" becomes "-9.1,38.7, -9.2,38.8," and splits
                // into five items, the last one empty.
                string[] coordinates = parsedKML.Replace(",0", ",").Replace("\r\n", "").Trim().Split(',');
                IList<ICoordinate> points = new List<ICoordinate>(); //Will hold the required Coodinate to build the LineString
                // Items are read as x,y pairs while i < Length - 2, which leaves out the trailing
                // item. In the example above, i takes the values 0 and 2, giving two points.
                for (int i = 0, position = 0; i < (coordinates.Length - 2) /*descarta sempre o ultimo*/; i += 2, position++)
                {
                    double x = NumberConverter.ConvertSpecialStringToDouble(coordinates[i]);
                    double y = NumberConverter.ConvertSpecialStringToDouble(coordinates[i + 1]);
                    points.Add(new Coordinate(x, y));
                }
                // A single pair such as "x,y,0" splits into three items and gives one point. It is
                // logged and returned as null, so the caller drops the folder.
                if (points.Count == 1)
                {
                    ILog log = Logger.GetLogger();
                    log.Info("Point excluded: The Geometry is not a line (" + coordinates[0].ToString() + "," + coordinates[1].ToString() + ")");
                    Console.WriteLine("Point excluded: The Geometry is not a line (" + coordinates[0].ToString() + "," + coordinates[1].ToString() + ")"); 
                    return null;
                }
                else
                {
                   return new LineString(points.ToArray());
                }
            }
            catch (Exception)
            {
                // Any parse failure is replaced by a NotImplementedException, which the per-folder
                // catch in ParseKMLfile logs.
                throw new NotImplementedException("Method not implemented (Recursive method?");
            }
        }

    }
}
