/*
 * Downloads a zip archive from the given URL into the application temp folder, unpacks it into a
 * fresh AIS_HUB subfolder and reads its data.xml through XmlSerializer into the VESSELS and
 * VESSELSVessel classes below. ConvertFile walks the records inside one session scope. For each
 * record it finds or creates a Vessel by MMSI, starts a voyage or updates the latest one depending
 * on the destination, adds a position with a heading of 360 or more and a speed of 102.3 or more
 * stored as -99, and estimates a missing dead weight. A new vessel is committed at once so it has
 * an ID before its voyages are queried. After a successful download, the archive and the folder
 * are removed whether processing succeeds or fails.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Serialization;
using CalviNor.Utils;
using CalviNor.VehicleTracking.DAL;
using CalviNor.VehicleTracking.Domain;
using Common.Logging;
using ICSharpCode.SharpZipLib.Zip;
using PT.FrameworkIntegration.DAL;

namespace CalviNor.VehicleTracking.Business.AISHUB
{
    public static class AisHubDownloader
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(AisHubDownloader));

        /// <summary>
        /// Set on every DownloadXml call and read only there; ConvertFile works only from the path
        /// it is given.
        /// </summary>
        private static string zipFile;

        public static void DownloadXml(string url)
        {
            // The name is fixed, so each run writes over any archive a previous run left behind.
            zipFile = Path.Combine(ConfigurationBase.ApplicationTempFolder,
                                        "AIS_HUB.zip");

            // Becomes true only when DownloadFile returns without throwing. Only WebException is
            // caught, so a malformed or null URL throws out of this method before anything is
            // written.
            bool download = false;
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.DownloadFile(new Uri(url), zipFile);
                    download = true;
                }
            }
            catch (WebException e)
            {
                logger.Error("Error downloading: " + zipFile, e);
                try
                {
                    // A failed download may have left a partial file; it is removed so nothing
                    // half-written stays in the temp folder.
                    if (File.Exists(zipFile))
                        File.Delete(zipFile);
                }
                catch (Exception e2)
                {
                    logger.Error("Error deleting file: " + zipFile, e2);
                }
            }

            // Skipped entirely after a failed download, so that run does no database work.
            if (download)
            {
                string tempDir = Path.Combine(ConfigurationBase.ApplicationTempFolder, "AIS_HUB");
                try
                {
                    // Recreating the folder empty keeps files from an earlier archive from being
                    // mixed with this one.
                    if (Directory.Exists(tempDir))
                        Directory.Delete(tempDir, true);
                    Directory.CreateDirectory(tempDir);
                    FastZip fastZip = new FastZip();

                    fastZip.ExtractZip(zipFile, tempDir, null);

                    // The archive must hold data.xml at its top level. A missing file, bad XML or
                    // any database error is caught below and only logged, so the caller never sees
                    // it.
                    ConvertFile(Path.Combine(tempDir, "data.xml"));
                }
                catch (Exception e)
                {
                    logger.Error("Error while processing AIS_HUB file", e);
                }
                finally
                {
                    // Runs after success or failure. Each deletion has its own try, so a folder
                    // that cannot be deleted still lets the zip be removed, and neither failure
                    // escapes the method.
                    try
                    {
                        if (Directory.Exists(tempDir))
                            Directory.Delete(tempDir, true);
                    }
                    catch (Exception e)
                    {
                        logger.Error("Error deleting temp directory", e);
                    }
                    try
                    {
                        if (File.Exists(zipFile))
                            File.Delete(zipFile);
                    }
                    catch (Exception e)
                    {
                        logger.Error("Error deleting zip file", e);
                    }
                }
            }
        }

        /// <summary>
        /// Can also be called directly on an extracted XML file. It catches nothing itself, so a
        /// parse or database error stops the remaining records and reaches the caller.
        /// </summary>
        public static void ConvertFile(string fileName)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(VESSELS));

            StreamReader reader = File.OpenText(fileName);
            VESSELS temp = (VESSELS)serializer.Deserialize(reader);
            // The reader is closed before any database work, so the file is not held open during
            // the loop.
            reader.Close();
            reader.Dispose();

            // When the root's ERROR attribute is true the file is ignored and nothing is written.
            if (temp.ERROR) return;

            // One scope serves every record in the file.
            using (ISessionScope scope = BDManagerBaseClass.GetInstance().NewISessionScope(false))
            {
                IVehicleTrackingDAL dal = new VehicleTrackingDAL(scope);

                foreach (VESSELSVessel vessel in temp.vessel)
                {
                    #region logica
                    // busco el buque en la BD
                    Vessel bddVessel = dal.Vessel.GetVesselByMMSI(Convert.ToString(vessel.MMSI));
                    // An existing vessel is kept as stored: this record's name, type and
                    // dimensions are not applied to it, and only the dead weight estimate below
                    // may change it.
                    if (bddVessel == null)
                    {
                        // Length is the sum of the A and B attributes and Breadth the sum of C and
                        // D; for example, A=120 and B=30 give a length of 150. TIME is parsed with
                        // the current culture here, whereas the position below parses it with the
                        // US culture as UTC.
                        bddVessel = new Vessel()
                                        {
                                            Name = vessel.NAME,
                                            MMSI = Convert.ToString(vessel.MMSI),
                                            IMO = vessel.IMO,
                                            DateCreated = DateTime.Now,
                                            DateUpdated = DateTime.Parse(vessel.TIME),
                                            VesselType = CalviNor.VehicleTracking.Domain.Vessel.GetTypeFromAIVDMProtocol(vessel.TYPE),
                                            Length = EnterData.ConvertToDouble(vessel.ToBow) +
                                                 EnterData.ConvertToDouble(vessel.ToStern),
                                            Breadth = EnterData.ConvertToDouble(vessel.ToPort) +
                                                  EnterData.ConvertToDouble(vessel.ToStarboard),
                                            NextVesselPropertiesUpdateDateTime = DateTime.Now.AddDays(1),
                                        };
                        scope.Save(bddVessel);
                        scope.CommitWithoutClose();         // hago esto aqui, para que me de id y pueda pasarsela al viaje
                    }

                    // busco el viaje (ultimo que haya)
                    VehicleVoyage oldVoyage = dal.VehicleVoyage.GetAllQueryable()
                            .Where(x => x.Vehicle.ID == bddVessel.ID)
                            .OrderByDescending(x => x.UpdateDateTime)
                            .FirstOrDefault();

                    // caclulo eta
                    DateTime? eta = null;

                    // ETA is read at fixed offsets as month, day, hour and minute, e.g. "03-15
                    // 14:30". Text shorter than 11 characters or with non-digits at those places
                    // is treated as no ETA.
                    int tokens1 = 0, tokens2 = 0, tokens3 = 0, tokens4 = 0;
                    try
                    {
                        tokens1 = Convert.ToInt32(vessel.ETA.Substring(0, 2));
                        tokens2 = Convert.ToInt32(vessel.ETA.Substring(3, 2));
                        tokens3 = Convert.ToInt32(vessel.ETA.Substring(6, 2));
                        tokens4 = Convert.ToInt32(vessel.ETA.Substring(9, 2));
                    }
                    catch (Exception)
                    {
                        // A null ETA also lands here. Clearing only the month is enough, because
                        // the check below needs both month and day to be nonzero; the other parts
                        // may keep their parsed values.
                        tokens1 = 0;
                    }

                    // A month or day of zero means no ETA; for example, "00-00 24:60" leaves eta
                    // null. Hour and minute may be zero.
                    if (tokens1 != 0 && tokens2 != 0)
                    {
                        // The text has no year, so the current UTC year is assumed and corrected
                        // below.
                        int year = DateTime.UtcNow.Year;

                        // % arreglos para que no de error la conversion
                        if (tokens3 == 24) tokens3 = 0;             // no existen las 24:00, son 00:00
                        if (tokens4 == 60) tokens4 = 0;             // hay minutos que vienen en 60, no existen 60 minutos

                        
                        // fix, a veces envian fechas incorrectas (ejemplo: 30 feb)
                        try
                        {
                            // Any out-of-range part, such as month 13 or hour 25, throws here and
                            // leaves eta null.
                            eta = new DateTime(year, tokens1, tokens2, tokens3, tokens4, 0);
                        }
                        catch
                        { }

                        // Together with the checks below, this keeps only ETAs from 14 days back
                        // to 120 days ahead. A date more than six months back is taken as next
                        // year. For example, in December an ETA naming a January day first gives
                        // January of this year, about eleven months back, and becomes January of
                        // next year. A date two months back is not shifted, and the 14-day rule
                        // then drops it.
                        const int monthMargin = 6;                  // si es menor a hace 6 meses, pongo el proximo año
                        if (eta.HasValue && (eta.Value < DateTime.UtcNow.AddMonths(-monthMargin)))
                        {
                            eta = eta.Value.AddYears(1);
                        }

                        // si el ETA esta muy lejano en el pasado, no lo guardo
                        if (eta == null || eta.Value < DateTime.UtcNow.AddDays(-14))
                            eta = null; // no lo guardo
                        else
                        {
                            if (eta != null && eta.Value > DateTime.UtcNow.AddDays(120)) // no muy a futuro tampoco
                                eta = null;
                        }
                    }

                    // guardo los datos del viaje
                    if (oldVoyage == null || oldVoyage.Destination != vessel.DEST)
                        bddVessel.AddNewVoyage(new VehicleVoyage() { Destination = vessel.DEST, Draught = Convert.ToDouble(vessel.DRAUGHT), ETA = eta, UpdateDateTime = DateTime.UtcNow });
                    else
                    {
                        // With the same destination as the latest voyage, that voyage is updated
                        // in place. Its ETA is overwritten even with null when this record's ETA
                        // was unusable. Destinations are compared as exact strings, so any change
                        // in spelling starts a new voyage.
                        oldVoyage.Draught = Convert.ToDouble(vessel.DRAUGHT);
                        oldVoyage.ETA = eta;
                        oldVoyage.UpdateDateTime = DateTime.UtcNow;
                        scope.Update(oldVoyage);
                    }


                    // posicion
                    bddVessel.AddNewPosition(new VehiclePosition()
                    {
                        Longitude = Convert.ToDouble(vessel.LONGITUDE),
                        Latitude = Convert.ToDouble(vessel.LATITUDE),
                        Course = (vessel.HEADING < 360) ? vessel.HEADING : -99,     // 360 es si no esta disponible el rumbo
                        Speed = (Convert.ToDouble(vessel.SOG) < 102.3) ? Convert.ToDouble(vessel.SOG) : -99,         // 102.3 es si no esta disponible la velocidad
                        VehicleStatusType = VehiclePosition.GetTypeFromAIVDMProtocol(vessel.NAVSTAT),
                        UpdateDateTime = DateTime.Parse(vessel.TIME, EnterData.CultureInfoUS, DateTimeStyles.AssumeUniversal)
                    });

                    // Estimate DeadWeight
                    if (Math.Abs(bddVessel.DeadWeight) < 0.00001 &&
                        (bddVessel.VesselType == Vessel.VesselTypes.GeneralCargoShipTypes || bddVessel.VesselType == Vessel.VesselTypes.SpecialType || bddVessel.VesselType == Vessel.VesselTypes.TankerTypes)
                        )
                    {
                        // Reached only when no dead weight is stored and the type is general
                        // cargo, tanker or special, with shares of 0.72, 0.88 and 0.85. For a
                        // general cargo ship of 150 by 20 with draught 8: 150 × 20 × 8 × 0.72 =
                        // 17280, and times 1.025 this gives 17712.
                        double percent = 0;
                        switch (bddVessel.VesselType)
                        {
                            case Vessel.VesselTypes.GeneralCargoShipTypes:
                                percent = 0.72;
                                break;
                            case Vessel.VesselTypes.TankerTypes:
                                percent = 0.88;
                                break;
                            case Vessel.VesselTypes.SpecialType:
                                percent = 0.85;
                                break;
                            default:
                                percent = 0;
                                break;
                        }
                        var result = bddVessel.Length * bddVessel.Breadth * Convert.ToSingle(vessel.DRAUGHT) * percent;
                        // Once the value is nonzero, the estimate is never redone for this vessel.
                        // If length, breadth or draught is zero the result stays zero, so the
                        // estimate runs again on the vessel's next record.
                        bddVessel.DeadWeight = result * 1025d / 1000d;
                        bddVessel.DeadWeightEstimated = true;
                    }

                    // Runs for new and existing vessels alike; no commit follows it inside the
                    // loop.
                    scope.SaveOrUpdate(bddVessel);
                    #endregion
                }
            }
        }
    }
}

#region data.xml definition

/// <summary>
/// Root element of data.xml. Its attributes describe the whole response, and each vessel child
/// element becomes one VESSELSVessel.
/// </summary>
[XmlType(AnonymousType = true)]
[XmlRoot(Namespace = "", IsNullable = false)]
public class VESSELS
{

    private VESSELSVessel[] vesselField;

    private bool eRRORField;

    private string uSERNAMEField;

    private double lATITUDE_MINField;

    private double lATITUDE_MAXField;

    private double lONGITUDE_MINField;

    private double lONGITUDE_MAXField;

    private string fORMATField;

    private ushort rECORDSField;

    /// <summary>
    /// Every vessel element under the root fills this array in document order.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("vessel")]
    public VESSELSVessel[] vessel
    {
        get
        {
            return this.vesselField;
        }
        set
        {
            this.vesselField = value;
        }
    }

    /// <summary>
    /// Checked by ConvertFile before any record is used; true stops all processing of the file.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool ERROR
    {
        get
        {
            return this.eRRORField;
        }
        set
        {
            this.eRRORField = value;
        }
    }

    /// <summary>
    /// USERNAME, the latitude and longitude bounds, FORMAT and RECORDS are read but not used by
    /// ConvertFile.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string USERNAME
    {
        get
        {
            return this.uSERNAMEField;
        }
        set
        {
            this.uSERNAMEField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public double LATITUDE_MIN
    {
        get
        {
            return this.lATITUDE_MINField;
        }
        set
        {
            this.lATITUDE_MINField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public double LATITUDE_MAX
    {
        get
        {
            return this.lATITUDE_MAXField;
        }
        set
        {
            this.lATITUDE_MAXField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public double LONGITUDE_MIN
    {
        get
        {
            return this.lONGITUDE_MINField;
        }
        set
        {
            this.lONGITUDE_MINField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public double LONGITUDE_MAX
    {
        get
        {
            return this.lONGITUDE_MAXField;
        }
        set
        {
            this.lONGITUDE_MAXField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string FORMAT
    {
        get
        {
            return this.fORMATField;
        }
        set
        {
            this.fORMATField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public ushort RECORDS
    {
        get
        {
            return this.rECORDSField;
        }
        set
        {
            this.rECORDSField = value;
        }
    }
}

/// <summary>
/// One vessel record, with every value read from an attribute. An attribute that does not parse
/// into its declared numeric type makes deserialization of the whole file fail, while the dimension
/// attributes are kept as strings and converted later with EnterData.ConvertToDouble.
/// </summary>
[XmlType(AnonymousType = true)]
public class VESSELSVessel
{

    private uint mMSIField;

    private string tIMEField;

    private decimal lONGITUDEField;

    private decimal lATITUDEField;

    private decimal cOGField;

    private decimal sOGField;

    private ushort hEADINGField;

    private byte nAVSTATField;

    private string iMOField;

    private string nAMEField;

    private string cALLSIGNField;

    private string tYPEField;

    private string toBowField;

    private string toSternField;

    private string toPortField;

    private string toStarboardField;

    private decimal dRAUGHTField;

    private string dESTField;

    private string eTAField;

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public uint MMSI
    {
        get
        {
            return this.mMSIField;
        }
        set
        {
            this.mMSIField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TIME
    {
        get
        {
            return this.tIMEField;
        }
        set
        {
            this.tIMEField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal LONGITUDE
    {
        get
        {
            return this.lONGITUDEField;
        }
        set
        {
            this.lONGITUDEField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal LATITUDE
    {
        get
        {
            return this.lATITUDEField;
        }
        set
        {
            this.lATITUDEField = value;
        }
    }

    /// <summary>
    /// COG and CALLSIGN are read but not used by ConvertFile.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal COG
    {
        get
        {
            return this.cOGField;
        }
        set
        {
            this.cOGField = value;
        }
    }

    /// <summary>
    /// ConvertFile stores a speed of 102.3 or more as -99.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal SOG
    {
        get
        {
            return this.sOGField;
        }
        set
        {
            this.sOGField = value;
        }
    }

    /// <summary>
    /// ConvertFile stores a heading of 360 or more as a course of -99.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public ushort HEADING
    {
        get
        {
            return this.hEADINGField;
        }
        set
        {
            this.hEADINGField = value;
        }
    }

    /// <summary>
    /// Passed as a number to VehiclePosition.GetTypeFromAIVDMProtocol to choose the position's
    /// status.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public byte NAVSTAT
    {
        get
        {
            return this.nAVSTATField;
        }
        set
        {
            this.nAVSTATField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string IMO
    {
        get
        {
            return this.iMOField;
        }
        set
        {
            this.iMOField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string NAME
    {
        get
        {
            return this.nAMEField;
        }
        set
        {
            this.nAMEField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string CALLSIGN
    {
        get
        {
            return this.cALLSIGNField;
        }
        set
        {
            this.cALLSIGNField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string TYPE
    {
        get
        {
            return this.tYPEField;
        }
        set
        {
            this.tYPEField = value;
        }
    }

    /// <summary>
    /// The XML names these four dimension attributes A, B, C and D.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute("A")]
    public string ToBow
    {
        get
        {
            return this.toBowField;
        }
        set
        {
            this.toBowField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute("B")]
    public string ToStern
    {
        get
        {
            return this.toSternField;
        }
        set
        {
            this.toSternField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute("C")]
    public string ToPort
    {
        get
        {
            return this.toPortField;
        }
        set
        {
            this.toPortField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute("D")]
    public string ToStarboard
    {
        get
        {
            return this.toStarboardField;
        }
        set
        {
            this.toStarboardField = value;
        }
    }

    /// <summary>
    /// Converted to double for the voyage and to float for the dead weight estimate.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public decimal DRAUGHT
    {
        get
        {
            return this.dRAUGHTField;
        }
        set
        {
            this.dRAUGHTField = value;
        }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DEST
    {
        get
        {
            return this.dESTField;
        }
        set
        {
            this.dESTField = value;
        }
    }

    /// <summary>
    /// Free text read at fixed character offsets in ConvertFile, so any other layout yields no ETA.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string ETA
    {
        get
        {
            return this.eTAField;
        }
        set
        {
            this.eTAField = value;
        }
    }
}
#endregion
