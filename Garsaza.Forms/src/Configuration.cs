/*
 * Holds the UI settings (folders, the risk line's gradient style, pen width and eight lists of
 * RelationKeyFromTo entries) and persists them as XML through XmlSerializer. CurrentConfiguration
 * reads the default file once and caches the result in a static field that all callers share. If
 * reading fails for any reason, it builds defaults with setDefaultValues, and only when no file
 * exists does it cache those defaults and write them out with Save. SaveAs writes the same XML to
 * any path.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using CalviNor.GIS.LayerManager.Style;
using PT.FrameworkIntegration.Utils;
using Garsaza.Business;
using System.IO;

namespace Garsaza.Forms
{
    /// <summary>
    /// XmlSerializer only needs the public parameterless constructor and the public read/write
    /// properties below, and each property maps one-to-one onto a private field.
    /// </summary>
    [Serializable()]
    public class Configuration
    {
        private string _sConfigurationFolder;
        private string _sTemporayDirectory;
        private GradientLayerStyle _RiskLine;
        private float _penLineWidth;
        /// <summary>
        /// The eight relation lists are serialized as repeated elements; a list missing from the
        /// XML stays null after loading.
        /// </summary>
        private List<RelationKeyFromTo> _GenericRiskRelation;
        private List<RelationKeyFromTo> _ShallowWaterCollisionTableRelation;
        private List<RelationKeyFromTo> _ShallowWaterPortCollisionTableRelation;
        private List<RelationKeyFromTo> _ShallowWaterGroundingTableRelation;
        private List<RelationKeyFromTo> _DeepWaterRiskOfShipToShipCollisionTableRelation;
        private List<RelationKeyFromTo> _DeepWaterRiskOfFounderingTableRelation;
        private List<RelationKeyFromTo> _DeepWaterRiskOfGroundingDuringNavigationTableRelation;
        private List<RelationKeyFromTo> _DeepWaterRiskOfDriftGroundingTableRelation;


        // Default configuration file.
        [XmlElement(IsNullable = true)]
        public static string DefaultConfigFile
        {
            // Static, so XmlSerializer never writes it into the file; it only tells Save and
            // CurrentConfiguration where to read and write.
            get { return Path.Combine(ApplicationFolders.ApplicationConfigurationFolder, "GARSAZA.UI.config"); }
        }
        public string ConfigurationFolder
        {
            get { return _sConfigurationFolder; }
            set { _sConfigurationFolder = value; }
        }
        public string TemporaryDirectory
        {
            get { return _sTemporayDirectory; }
            set { _sTemporayDirectory = value; }
        }
        public GradientLayerStyle RiskLineStyle
        {
            get { return _RiskLine; }
            set { _RiskLine = value; }
        }
        public float PenLineWidth
        {
            get { return _penLineWidth; }
            set { _penLineWidth = value; }
        }
        public List<RelationKeyFromTo> GenericRiskTableRelation
        {
            get { return _GenericRiskRelation; }
            set { _GenericRiskRelation = value; }
        }
        public List<RelationKeyFromTo> ShallowWaterCollisionTableRelation
        {
            get { return _ShallowWaterCollisionTableRelation; }
            set { _ShallowWaterCollisionTableRelation = value; }
        }
        public List<RelationKeyFromTo> ShallowWaterPortCollisionTableRelation
        {
            get { return _ShallowWaterPortCollisionTableRelation; }
            set { _ShallowWaterPortCollisionTableRelation = value; }
        }
        public List<RelationKeyFromTo> ShallowWaterGroundingTableRelation
        {
            get { return _ShallowWaterGroundingTableRelation; }
            set { _ShallowWaterGroundingTableRelation = value; }
        }
        public List<RelationKeyFromTo> DeepWaterRiskOfShipToShipCollisionTableRelation
        {
            get { return _DeepWaterRiskOfShipToShipCollisionTableRelation; }
            set { _DeepWaterRiskOfShipToShipCollisionTableRelation = value; }
        }
        public List<RelationKeyFromTo> DeepWaterRiskOfFounderingTableRelation
        {
            get { return _DeepWaterRiskOfFounderingTableRelation; }
            set { _DeepWaterRiskOfFounderingTableRelation = value; }
        }
        public List<RelationKeyFromTo> DeepWaterRiskOfGroundingDuringNavigationTableRelation
        {
            get { return _DeepWaterRiskOfGroundingDuringNavigationTableRelation; }
            set { _DeepWaterRiskOfGroundingDuringNavigationTableRelation = value; }
        }
        public List<RelationKeyFromTo> DeepWaterRiskOfDriftGroundingTableRelation
        {
            get { return _DeepWaterRiskOfDriftGroundingTableRelation; }
            set { _DeepWaterRiskOfDriftGroundingTableRelation = value; }
        }
        // Constructor.
        public Configuration()
        {
            
        }
       
        // Set some default values.
        private void setDefaultValues()
        {
           
            // Folders come from ApplicationFolders at the moment defaults are built.
            ConfigurationFolder = ApplicationFolders.ApplicationConfigurationFolder;
            TemporaryDirectory = ApplicationFolders.ApplicationTempFolder;
            RiskLineStyle = new GradientLayerStyle("Risk", 0, 18.0);
            RiskLineStyle.ShowBelowMin = true;
            RiskLineStyle.ShowAboveMax = true;
            RiskLineStyle.HTMLAboveMaxColor = "Red";
            PenLineWidth = 4;

            // Only the generic table gets defaults; the other seven relation lists stay null in a
            // default configuration.
            GenericRiskTableRelation = new List<RelationKeyFromTo>();
            // Seven entries whose first two numbers chain without gaps from 0 to 16 (6.0 ends the
            // first and starts the second) while the third counts 1 to 7; nothing above 16.0 is
            // covered.
            GenericRiskTableRelation.Add(new RelationKeyFromTo(0, 6.0, 1.0));
            GenericRiskTableRelation.Add(new RelationKeyFromTo(6.0, 8.0, 2.0));
            GenericRiskTableRelation.Add(new RelationKeyFromTo(8.0, 9.0, 3.0));
            GenericRiskTableRelation.Add(new RelationKeyFromTo(9.0, 10.0, 4.0));
            GenericRiskTableRelation.Add(new RelationKeyFromTo(10.0, 11.0, 5.0));
            GenericRiskTableRelation.Add(new RelationKeyFromTo(11.0, 12.0, 6.0));
            GenericRiskTableRelation.Add(new RelationKeyFromTo(12.0, 16.0, 7.0));
        }

        // Serialize the configuration.
        private static void Serialize(string file, Configuration configuration)
        {
            // Uses the runtime type, so a derived instance would be written with its own members.
            XmlSerializer x = new XmlSerializer(configuration.GetType());
            // CreateText creates the file or truncates an existing one, and throws if the folder
            // does not exist.
            StreamWriter serializer = System.IO.File.CreateText(file);
            x.Serialize(serializer, configuration);
            serializer.Flush();
            serializer.Close();
        }

        // Deserialize the configuration.
        private static Configuration Deserialize(string file)
        {
            XmlSerializer x = new XmlSerializer(typeof(Configuration));
            XmlReaderSettings settings = new XmlReaderSettings();
            // A file containing a DTD throws XmlException here, which CurrentConfiguration catches
            // and answers with defaults.
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            using (StreamReader serializer = System.IO.File.OpenText(file))
            using (XmlReader reader = XmlReader.Create(serializer, settings))
            {
                // The deserializer calls the empty constructor, not setDefaultValues, so anything
                // absent from the file stays null or 0.
                Configuration configuration = (Configuration)x.Deserialize(reader);
                return configuration;
            }
        }


        // Save the configuration.
        public void Save()
        {
            // Always targets DefaultConfigFile, overwriting whatever is there.
            Serialize(DefaultConfigFile, this);
        }

        // Save the configuration as a file.
        public void SaveAs(string fileName)
        {
            Serialize(fileName, this);
        }

        // Static member 
        private static Configuration config = null;

        // Get the configuration.
        public static Configuration CurrentConfiguration
        {
            get
            {
                try
                {
                    // Deserialize only when first called.
                    if (config == null)
                        config = Deserialize(DefaultConfigFile);
                    // Once cached, later edits to the file on disk are not reread.
                    return config;
                }
                catch (Exception)
                {
                    Configuration conf = new Configuration();
                    conf.setDefaultValues();
                    // A file that exists but cannot be read is kept untouched and nothing is
                    // cached, so every later access retries the read and returns a fresh default
                    // instance. Edits made to that instance are not kept between accesses.
                    if (!File.Exists(DefaultConfigFile))
                    {
                        config = conf;
                        // config is set before saving, so if Save throws, the exception reaches
                        // the caller but the defaults are still cached for later calls.
                        conf.Save();
                    }
                    return conf;
                }

                
            }
        }
    }
}
