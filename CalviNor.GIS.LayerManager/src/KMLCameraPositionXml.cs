/*
 * Stores camera viewpoints and the tours between them, and writes or reads them as one XML
 * document through XmlSerializer. Only the lower-case positions and tours lists are serialized;
 * Positions and Tours hand out new lists. Tours are saved by the names of their endpoints, so
 * reading Tours matches those names against the viewpoints and sets each tour's Origin and
 * Destination objects.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using System.Collections.Generic;
using System.Linq;


namespace CalviNor.GIS.LayerManager
{
    [Serializable]
    public class KMLCameraPositionXml
    {
        private List<KMLCameraPositionView> _positions;
        private List< KMLCameraTour> _tours;

        /// <summary>
        /// Positions and Tours read this list without a null check, so it must be set, e.g. by the
        /// list constructor, before they are used.
        /// </summary>
        public List<KMLCameraPositionView> positions
        {
            get { return this._positions; }
            set { this._positions = value; }
        }

        [XmlIgnore]
        public IList<KMLCameraPositionView> Positions
        {
            // Returns a new list (empty when there are no viewpoints), so callers adding to the
            // result do not change the saved set.
            get 
            {
                if (positions.Count == 0)
                {
                    return new List<KMLCameraPositionView>();
                }
                else
                {
                    IList<KMLCameraPositionView> temp = new List<KMLCameraPositionView>();
                    foreach (KMLCameraPositionView x in positions)
                        temp.Add(x);
                    return temp;
                }
            }
        }

        public List<KMLCameraTour> tours
        {
            get { return this._tours; }
            set { this._tours = value; }
        }

        [XmlIgnore]
        public IList<KMLCameraTour> Tours
        {
            get 
            {
                // Tests the positions list, not tours, so tours are returned only while at least
                // one viewpoint exists (an empty list otherwise).
                if (positions.Count == 0)
                {
                    return new List<KMLCameraTour>();
                }
                else
                {
                    IList<KMLCameraTour> temp = new List<KMLCameraTour>();
                    foreach (KMLCameraTour item in tours)
                    {
                        // Each lookup runs against a new copy of the viewpoints. The first
                        // viewpoint with a matching name wins, and a name with no match leaves
                        // Origin null. The stored tour objects themselves are updated, so the
                        // change is visible to anyone holding them.
                        item.Origin = Positions.Where<KMLCameraPositionView>(p => p.Name == item.OriginString).FirstOrDefault();
                        item.Destination = Positions.Where<KMLCameraPositionView>(p => p.Name == item.DestinationString).FirstOrDefault();
                        temp.Add(item);
                    }
                    return temp;
                }
            }
        }

        public KMLCameraPositionXml()
        {}

        /// <summary>
        /// Copies both lists, so later changes to the caller's lists do not affect this object; the
        /// viewpoint and tour objects themselves are shared.
        /// </summary>
        public KMLCameraPositionXml(IList<KMLCameraPositionView> cameraPositions, IList<KMLCameraTour> cameraTours)
        {
            this.positions = new List<KMLCameraPositionView>();
            this.tours = new List<KMLCameraTour>();
            foreach (KMLCameraPositionView pos in cameraPositions)
            {
                positions.Add(pos);
            }
            foreach (KMLCameraTour tour in cameraTours)
            {
                tours.Add(tour);
            }
        }

        public void Save(String fileName)
        {
            Serialize(fileName);
        }

        /// <summary>
        /// Leaves this instance unchanged; callers must use the returned object, which is null when
        /// reading fails.
        /// </summary>
        public KMLCameraPositionXml Load(String fileName)
        {
            return Deserialize(fileName);
        }

        private void Serialize(String file)
        {
            
            XmlSerializer serializer = new XmlSerializer(typeof(KMLCameraPositionXml));

            // CreateText replaces any existing file of that name.
            StreamWriter xmlStream = File.CreateText(file);
            serializer.Serialize(xmlStream, this);
            xmlStream.Flush();
            xmlStream.Close();
        }

        /// <summary>
        /// Any failure, such as a missing file or XML that does not fit this type, becomes a null
        /// result instead of an exception.
        /// </summary>
        private KMLCameraPositionXml Deserialize(String file)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(KMLCameraPositionXml));

                StreamReader xmlStream = File.OpenText(file);
                KMLCameraPositionXml temp = (KMLCameraPositionXml)serializer.Deserialize(xmlStream);
                xmlStream.Close();

                return temp;
            }
            catch (Exception)
            { return null; }
        }

    }

    
    
}
