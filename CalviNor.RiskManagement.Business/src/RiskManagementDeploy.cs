/*
 * Seeds the risk-management database with its fixed risk types and imports geographic areas from
 * shapefiles. Each of the five risk methods opens its own session scope and looks up one RiskType
 * by its kind. Only when none is stored does it build that type with freshly saved colors and
 * numbered levels, so repeated calls leave existing data unchanged. LoadAreasFromShapeFile turns
 * every shapefile feature into a GeoReferenceBase, tags counties with a code read from
 * AreaCode.txt, and saves all areas in one session only after the whole file was read.
 * CorrectLoadedAreasFromShapeFile removes a stored area whose name is empty.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using System.Text;
using CalviNor.GeographicFeatures.DAL;
using CalviNor.GeographicFeatures.Domain;
using CalviNor.RiskManagement.DAL;
using CalviNor.RiskManagement.Domain;
using Common.Logging;
using NetTopologySuite.IO;
using PT.FrameworkIntegration.DAL;
using SharpMap.Data;
using SharpMap.Converters.WellKnownBinary;

namespace CalviNor.RiskManagement.Business
{
    /// <summary>
    /// Has only static methods and no shared fields; every call opens and disposes its own session
    /// scope, so the risk methods do not depend on each other.
    /// </summary>
    public static class RiskManagementDeploy
    {
        #region Set Up Risks

        /// <summary>
        /// Creates the fire risk type with six levels numbered 0 to 5, colored gray through dark
        /// red, unless a Fire risk type is already stored, in which case it does nothing.
        /// </summary>
        public static void SetUpForestFireRisk()
        {
            using (var sessionScope = BDManagerBaseClass.GetInstance().NewISessionScope())
            {
                IRiskManagementDAL rDAL = new RiskManagementDAL(sessionScope);
                // The null check below is what makes repeated calls harmless: creation only runs
                // when this lookup finds nothing.
                var risk = rDAL.RiskType.GetByType(RiskType.RiskTypes.Fire) as RiskType;

                if (risk == null)
                {
                    risk = new RiskType();
                    risk.Description = ResourceRiskManagement.StrNameForestFireRisk;
                    risk.TypeOfRisk = RiskType.RiskTypes.Fire;

                    // Each color is its own record and is saved before the risk itself; every
                    // set-up call creates new color rows, so colors are never shared between risk
                    // types.
                    var colorNone = new RiskLevelColor(Color.Gray);
                    sessionScope.Save(colorNone);
                    var colorGreen = new RiskLevelColor(Color.Green);
                    sessionScope.Save(colorGreen);
                    var colorYellow = new RiskLevelColor(Color.Yellow);
                    sessionScope.Save(colorYellow);
                    var colorOrange = new RiskLevelColor(Color.DarkOrange);
                    sessionScope.Save(colorOrange);
                    var colorRed = new RiskLevelColor(Color.Red);
                    sessionScope.Save(colorRed);
                    var colorDarkRed = new RiskLevelColor(Color.DarkRed);
                    sessionScope.Save(colorDarkRed);

                    // The number given to each level is its rank; levels are added in ascending
                    // order and level 0 takes the gray color.
                    risk.AddNewStateLevel(new RiskLevel(ResourceRiskManagement.StrFireRiskLevel0, 0, colorNone));
                    risk.AddNewStateLevel(new RiskLevel(ResourceRiskManagement.StrFireRiskLevel1, 1, colorGreen));
                    risk.AddNewStateLevel(new RiskLevel(ResourceRiskManagement.StrFireRiskLevel2, 2, colorYellow));
                    risk.AddNewStateLevel(new RiskLevel(ResourceRiskManagement.StrFireRiskLevel3, 3, colorOrange));
                    risk.AddNewStateLevel(new RiskLevel(ResourceRiskManagement.StrFireRiskLevel4, 4, colorRed));
                    risk.AddNewStateLevel(new RiskLevel(ResourceRiskManagement.StrFireRiskLevel5, 5, colorDarkRed));

                    // Saved last, after all levels are attached, so the object being saved already
                    // holds its full level list.
                    sessionScope.Save(risk);
                }
            }
        }


        /// <summary>
        /// Creates the meteorological risk type with five levels numbered 0 to 4, colored gray,
        /// green, yellow, orange and red, only if none is stored yet.
        /// </summary>
        public static void SetUpMeteorologicRisk()
        {
            using (var sessionScope = BDManagerBaseClass.GetInstance().NewISessionScope())
            {
                IRiskManagementDAL rDAL = new RiskManagementDAL(sessionScope);
                var risk = rDAL.RiskType.GetByType(RiskType.RiskTypes.Meteorological) as RiskType;

                if (risk == null)
                {
                    risk = new RiskType();
                    risk.TypeOfRisk = RiskType.RiskTypes.Meteorological;
                    risk.Description = ResourceRiskManagement.StrNameMeteorologicalRisk;

                    var colorNone = new RiskLevelColor(Color.Gray);
                    sessionScope.Save(colorNone);
                    var colorGreen = new RiskLevelColor(Color.Green);
                    sessionScope.Save(colorGreen);
                    var colorYellow = new RiskLevelColor(Color.Yellow);
                    sessionScope.Save(colorYellow);
                    var colorOrange = new RiskLevelColor(Color.Orange);
                    sessionScope.Save(colorOrange);
                    var colorRed = new RiskLevelColor(Color.Red);
                    sessionScope.Save(colorRed);

                    risk.AddNewStateLevel(new RiskLevel(ResourceRiskManagement.StrMeteoRiskLevel0, 0, colorNone));
                    risk.AddNewStateLevel(new RiskLevel(ResourceRiskManagement.StrMeteoRiskLevel1, 1, colorGreen));
                    risk.AddNewStateLevel(new RiskLevel(ResourceRiskManagement.StrMeteoRiskLevel2, 2, colorYellow));
                    risk.AddNewStateLevel(new RiskLevel(ResourceRiskManagement.StrMeteoRiskLevel3, 3, colorOrange));
                    risk.AddNewStateLevel(new RiskLevel(ResourceRiskManagement.StrMeteoRiskLevel4, 4, colorRed));

                    sessionScope.Save(risk);
                }
            }
        }

        /// <summary>
        /// Creates the flood risk type only if none is stored; its five levels are numbered 1 to 5,
        /// with no level 0, running from green to red with orange-red at level 4.
        /// </summary>
        public static void SetUpFloodRisk()
        {
            using (var sessionScope = BDManagerBaseClass.GetInstance().NewISessionScope())
            {
                IRiskManagementDAL rDAL = new RiskManagementDAL(sessionScope);
                var risk = rDAL.RiskType.GetByType(RiskType.RiskTypes.Flood) as RiskType;

                if (risk == null)
                {
                    risk = new RiskType();
                    risk.Description = ResourceRiskManagement.StrNameFloodRisk;
                    risk.TypeOfRisk = RiskType.RiskTypes.Flood;

                    var colorNone = new RiskLevelColor(Color.Gray);
                    sessionScope.Save(colorNone);
                    var colorGreen = new RiskLevelColor(Color.Green);
                    sessionScope.Save(colorGreen);
                    var colorYellow = new RiskLevelColor(Color.Yellow);
                    sessionScope.Save(colorYellow);
                    var colorOrange = new RiskLevelColor(Color.Orange);
                    sessionScope.Save(colorOrange);
                    var colorOrangeRed = new RiskLevelColor(Color.OrangeRed);
                    sessionScope.Save(colorOrangeRed);
                    var colorRed = new RiskLevelColor(Color.Red);
                    sessionScope.Save(colorRed);

                    risk.AddNewStateLevel(new RiskLevel(ResourceRiskManagement.StrFloodRiskLevel1, 1, colorGreen));
                    risk.AddNewStateLevel(new RiskLevel(ResourceRiskManagement.StrFloodRiskLevel2, 2, colorYellow));
                    risk.AddNewStateLevel(new RiskLevel(ResourceRiskManagement.StrFloodRiskLevel3, 3, colorOrange));
                    risk.AddNewStateLevel(new RiskLevel(ResourceRiskManagement.StrFloodRiskLevel4, 4, colorOrangeRed));
                    risk.AddNewStateLevel(new RiskLevel(ResourceRiskManagement.StrFloodRiskLevel5, 5, colorRed));

                    sessionScope.Save(risk);
                }
            }
        }
        
        /// <summary>
        /// Follows the same check-then-create pattern as the set-up methods, adding a water quality
        /// type with four levels numbered 0 to 3, colored gray, green, yellow and red.
        /// </summary>
        public static void CheckForWaterQualityRisk()
        {
            using (var sessionScope = BDManagerBaseClass.GetInstance().NewISessionScope())
            {
                IRiskManagementDAL rDAL = new RiskManagementDAL(sessionScope);
                var risk = rDAL.RiskType.GetByType(RiskType.RiskTypes.WaterQuality) as RiskType;

                if (risk == null)
                {
                    risk = new RiskType();
                    risk.Description = ResourceRiskManagement.StrNameWaterQualityRisk;
                    risk.TypeOfRisk = RiskType.RiskTypes.WaterQuality;

                    var colorNone = new RiskLevelColor(Color.Gray);
                    sessionScope.Save(colorNone);
                    var colorGreen = new RiskLevelColor(Color.Green);
                    sessionScope.Save(colorGreen);
                    var colorYellow = new RiskLevelColor(Color.Yellow);
                    sessionScope.Save(colorYellow);
                    var colorRed = new RiskLevelColor(Color.Red);
                    sessionScope.Save(colorRed);

                    risk.AddNewStateLevel(new RiskLevel(ResourceRiskManagement.StrMeteoRiskLevel0, 0, colorNone));
                    risk.AddNewStateLevel(new RiskLevel(ResourceRiskManagement.StrMeteoRiskLevel1, 1, colorGreen));
                    risk.AddNewStateLevel(new RiskLevel(ResourceRiskManagement.StrMeteoRiskLevel2, 2, colorYellow));
                    risk.AddNewStateLevel(new RiskLevel(ResourceRiskManagement.StrMeteoRiskLevel4, 3, colorRed));

                    sessionScope.Save(risk);
                }
            }
        }

        /// <summary>
        /// Creates the vessel traffic risk type with four levels numbered 0 to 3, colored gray,
        /// green, yellow and red, only if none is stored yet.
        /// </summary>
        public static void SetupVesselTrafficRisk()
        {
            using (var sessionScope = BDManagerBaseClass.GetInstance().NewISessionScope())
            {
                IRiskManagementDAL rDAL = new RiskManagementDAL(sessionScope);
                var risk = rDAL.RiskType.GetByType(RiskType.RiskTypes.Vessels) as RiskType;

                if (risk == null)
                {
                    risk = new RiskType();
                    risk.Description = ResourceRiskManagement.StrNameVesselRisk;
                    risk.TypeOfRisk = RiskType.RiskTypes.Vessels;

                    var colorNone = new RiskLevelColor(Color.Gray);
                    sessionScope.Save(colorNone);
                    var colorGreen = new RiskLevelColor(Color.Green);
                    sessionScope.Save(colorGreen);
                    var colorYellow = new RiskLevelColor(Color.Yellow);
                    sessionScope.Save(colorYellow);
                    var colorRed = new RiskLevelColor(Color.Red);
                    sessionScope.Save(colorRed);

                    risk.AddNewStateLevel(new RiskLevel(ResourceRiskManagement.StrVesselRiskLevel0, 0, colorNone));
                    risk.AddNewStateLevel(new RiskLevel(ResourceRiskManagement.StrVesselRiskLevel1, 1, colorGreen));
                    risk.AddNewStateLevel(new RiskLevel(ResourceRiskManagement.StrVesselRiskLevel2, 2, colorYellow));
                    risk.AddNewStateLevel(new RiskLevel(ResourceRiskManagement.StrVesselRiskLevel3, 3, colorRed));

                    sessionScope.Save(risk);
                }
            }
        }
        #endregion

        #region Configure GeoReferenceClasses
        /// <summary>
        /// Loads the geographic areas base on the Shape file.
        /// </summary>
        /// <param name="geoType">Type of the geo.</param>
        public static bool LoadAreasFromShapeFile(string shapeFile, GeoReferenceBase.GeoReferenceBaseTypes geoType)
        {
            // Maps an area name (second comma-separated field) to its code (first field); it is
            // filled only for counties and stays empty for every other type.
            Dictionary<string, string> dicCODES = new Dictionary<string, string>();
            if (geoType == GeoReferenceBase.GeoReferenceBaseTypes.Counties)
            {
                #region Load AreaName and AreaCode
                // Reads AreaCode.txt from the application's base directory; this happens before
                // the try block, so a missing file throws to the caller instead of making the
                // method return false.
                string[] arrLines =
                       File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AreaCode.txt"), Encoding.UTF7);

                foreach (string s in arrLines)
                {
                    string[] aux = s.Split(',');
                    // Each line needs at least two fields, or the indexing throws, and a repeated
                    // name throws from Dictionary.Add. Keys compare case-sensitively while lookups
                    // use the upper-cased feature name, so names in the file must be upper case.
                    // For example, the line "07,NORTH" gives a feature named "North" the
                    // description "07".
                    dicCODES.Add(aux[1], aux[0]);
                }
                #endregion
            }
            
            // Features are collected here and saved only after the whole file has been read, so a
            // failure while reading stores none of them.
            IList<GeoReferenceBase> listGeoReferenceBase = new List<GeoReferenceBase>();

            SharpMap.Data.Providers.IProvider layer;
            try
            {
                layer = new SharpMap.Data.Providers.ShapeFile(shapeFile);
                layer.Open();
                // Asking for the IDs inside the layer's own full extent returns every feature in
                // the file.
                Collection<uint> ids = layer.GetObjectIDsInView(layer.GetExtents());

                foreach (uint col in ids)
                {
                    FeatureDataRow featRow = layer.GetFeature(col);

                    // The name comes from the Name attribute, and `as string` gives null when that
                    // value is not a string. The geometry is converted from SharpMap's type to
                    // NetTopologySuite's by writing it as well-known binary and reading it back.
                    var geoReferenceBase = new GeoReferenceBase(
                        featRow["Name"] as string,
                        null,
                        geoType,
                        new WKBReader().Read(GeometryToWKB.Write(
                            featRow.Geometry)));

                    if (geoType == GeoReferenceBase.GeoReferenceBaseTypes.Counties)
                    {
                        string strAux;
                        // Looks up the upper-cased area name in the code table; a county with no
                        // match gets the fixed text "Undefined Code" as its description.
                        if (dicCODES.TryGetValue(geoReferenceBase.Name.ToUpper(), out strAux))
                            geoReferenceBase.Description = strAux;
                        else
                            geoReferenceBase.Description = "Undefined Code";
                    }

                    listGeoReferenceBase.Add(geoReferenceBase);
                }
            }
            catch (Exception)
            {
                // Any error while opening or reading the shapefile is logged without its details
                // and ends the import with false; nothing has been saved at this point.
                ILog m_log = LogManager.GetLogger(typeof(RiskManagementDeploy));
                m_log.Error("Error: Trouble on loading ShapeFiles.");
                return false;
            }

            // All collected areas are saved or updated in one session scope; errors here are not
            // caught and propagate to the caller.
            using (ISessionScope session = BDManagerBaseClass.GetInstance().NewISessionScope(false))
            {
                foreach (GeoReferenceBase geoReferenceBase in listGeoReferenceBase)
                {
                    GeoReferenceBase GeBase = geoReferenceBase;
                    session.SaveOrUpdate(GeBase);
                }
            }
            // Reached only when reading succeeded and the save block completed.
            return true;
        }

        /// <summary>
        /// Deletes at most one stored area whose name is the empty string. The loop stops at the
        /// first match, so any further empty-named areas stay until the method is called again.
        /// Areas with a null name do not equal "" and are kept.
        /// </summary>
        public static void CorrectLoadedAreasFromShapeFile()
        {
            IGeographicFeaturesDAL geogaphicFeaturesDAL;
            try
            {
                using (ISessionScope sessionScope = BDManagerBaseClass.GetInstance().NewISessionScope())
                {
                    geogaphicFeaturesDAL = new GeographicFeaturesDAL(sessionScope);
                    IList<GeoReferenceBase> GEOList = geogaphicFeaturesDAL.GeoReferenceBase.GetAll();
                    foreach (GeoReferenceBase geoReferenceBase in GEOList)
                    {
                        if (geoReferenceBase.Name == "")
                        {
                            sessionScope.Delete(geoReferenceBase);
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Failures are logged and swallowed; with no return value, callers cannot tell
                // whether a deletion happened.
                ILog m_log = LogManager.GetLogger(typeof(RiskManagementDeploy));
                m_log.Error("Error on deleting Area named: \" \".");
            }
        }

        #endregion


    }
}
