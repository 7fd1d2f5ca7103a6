/*
 * Defines the persisted entities for operational model setups, mapped to the database through
 * NHibernate attributes on each class and property. ModelDomain is the hub: it forms a tree of
 * nested domains through FatherDomain and ChildDomains, and owns the domain's model runs, boundary
 * conditions, restart files and an FTP connection record. Its one-to-many collections are inverse,
 * so each Add method puts the item in the list and also points the item back at the domain, and
 * that back reference is what writes the foreign key. ModelRun holds a run's time window and error
 * texts and reaches HDF files through HDFFileInModelRun link rows. TimeSeriesProvider serves
 * points from a stored time series, and StorageTimeSeries ties a domain to a parameter and a
 * monitoring station.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using CalviNor.Shared.Domain;
using NHibernate.Mapping.Attributes;

namespace MOHID.Operational.Domain
{
    /// <summary>
    /// Equality and hash code rest only on ID, while sorting through CompareTo uses Name. Only ID,
    /// Name and ModelType are marked as DataMember for data-contract serialization.
    /// </summary>
    [Serializable, Class(DynamicUpdate = true)]
    [DataContract]
    public class ModelDomain : IComparable
    {
        /// <summary>
        /// Type of the model that is provided for this model domain.
        /// </summary>
        public enum ModelTypes
        {
            /// Mohid Water model
            MohidWater,
            /// Mohid Land model
            MohidLand,
            /// SWAN Wave model
            Swan,
            /// CEQUALW2 water quality model
            CeQualW2, 
            /// Mesoscale meteorological model generated from MM5
            MM5,
            /// EPA Storm Water Management Model
            SWMM,
            /// MERCATOR Ocean forcing
            Mercator,
            /// GFS meteorological forcing
            GFS, 
            /// WW3 wave forcing
            WW3,
            /// Mesoscale meteorological model generated from WRF
            WRF,
            /// NCEP meteorological forcing
            NCEP,
            /// Names the other callers use (model runs, server plugins, simulation tools), each a value of its own
            MOHIDWaterModel, MOHIDLandModel, MARETEC_WWM, CE_QUAL_W2, SWAN, GOTM, MOHID2000Water,
            MOHID_Water, MOHID_Land, MOHID_2D_Water, MOHID_2D_Land, Drifter, FARFIELD, LagrangianOilSpill, HFRadar,
            MohidLand1D, MohidLand2D, MohidLand3D, MohidWater1D, MohidWater2D, MohidWater3D, MohidLandSWAT,
            MohidWaterWaveModel, Mohid3DGeneric, MohidLandfillsModel, HDFStructured, MOHID, CalmetSimarsul,
            ATM, ATM2D, SEA, ERA, WindCalc, SimpleAtmosphere, AtmosphereRun,
            /// Any other model.
            Other = 99
        }

        private long _id;
        private string _name;
        private string _gridFile;
        private string _geometryFile;
        private string _workingDirectory;
        private string _storageDirectory;
        private int _nestedLevel;
        private bool _showOnMap;
        /// <summary>
        /// Null for a root domain; IsRootDomain and RootDomain are both derived from this field.
        /// </summary>
        private ModelDomain _fatherDomain;

        private IList<ModelDomain> _childDomains;
        private IList<ModelRun> _modelRuns;
        private IList<BoundaryCondition> _boundaryConditions;
        private IList<InitialCondition> _initialConditions;
        private IList<RestartFile> _restartFiles;
        private ModelTypes _modelType;
        private double _hindcastHours;
        private double _forecastHours;
        private double _spinUpHours;
        private string _cronExpression;
        private bool _enableScheduling;
        private bool _isLocalDomain;
        private FTPConnectionInfo _fTPConnectionInfo;

        [Id(Name = "ID"), DataMember, Generator(1, Class = "native")]
        public virtual long ID { get { return _id; } set { _id = value; } }
        [Property(Unique = true), DataMember]
        public virtual String Name { get { return _name; } set { _name = value; } }
        [Property]
        public virtual string GridFile { get { return _gridFile; } set { _gridFile = value; } }
        [Property]
        public virtual string GeometryFile { get { return _geometryFile; } set { _geometryFile = value; } }
        [Property]
        public virtual string WorkingDirectory { get { return _workingDirectory; } set { _workingDirectory = value; } }
        [Property]
        public virtual string StorageDirectory { get { return _storageDirectory; } set { _storageDirectory = value; } }
        [Property]
        public virtual int NestedLevel { get { return _nestedLevel; } set { _nestedLevel = value; } }
        [Property]
        public virtual bool ShowOnMap { get { return _showOnMap; } set { _showOnMap = value; } }
        [ManyToOne(Name = "FatherDomain", Column = "FATHERDOMAIN_ID", NotNull = false)]
        public virtual ModelDomain FatherDomain { get { return _fatherDomain; } set { _fatherDomain = value; } }

        /// <summary>
        /// Climbs FatherDomain one level per recursive call until it reaches a domain with no
        /// father. For a chain A, B, C, where B's father is A and C's father is B, C.RootDomain
        /// returns A, and A.RootDomain returns A itself.
        /// </summary>
        public virtual ModelDomain RootDomain
        {
            get
            {
                return FatherDomain == null ? this : FatherDomain.RootDomain;
            }
        }

        /// <summary>
        /// This is the inverse side of the FatherDomain reference and uses the same FATHERDOMAIN_ID
        /// column, so the child's FatherDomain decides the stored link. With all-delete-orphan,
        /// deleting a domain also deletes its whole subtree.
        /// </summary>
        [OneToMany(2, ClassType = typeof(ModelDomain)), Bag(Name = "ChildDomains", Inverse = true, Cascade = "all-delete-orphan"), Key(1, Column = "FATHERDOMAIN_ID")]
        public virtual IList<ModelDomain> ChildDomains { get { return _childDomains; } set { _childDomains = value; } }
        /// <summary>
        /// Inverse bag: the MODELDOMAIN_ID column is written from each run's ModelDomain property
        /// rather than from this list, which is why AddModelRun sets both.
        /// </summary>
        [Bag(Name = "ModelRuns", Inverse = true, Cascade = "all-delete-orphan"), Key(1, Column = "MODELDOMAIN_ID"), OneToMany(2, ClassType = typeof(ModelRun))]
        public virtual IList<ModelRun> ModelRuns { get { return _modelRuns; } set { _modelRuns = value; } }
        [OneToMany(2, ClassType = typeof(BoundaryCondition)), Bag(Name = "BoundaryConditions", Inverse = true, Cascade = "all-delete-orphan"), Key(1, Column = "MODELDOMAIN_ID")]
        public virtual IList<BoundaryCondition> BoundaryConditions { get { return _boundaryConditions; } set { _boundaryConditions = value; } }
        public virtual IList<InitialCondition> InitialConditions { get { return _initialConditions; } set { _initialConditions = value; } }
        [OneToMany(2, ClassType = typeof(RestartFile)), Bag(Inverse = true, Cascade = "all-delete-orphan"), Key(1, Column = "MODELDOMAIN_ID")]
        public virtual IList<RestartFile> RestartFiles { get { return _restartFiles; } set { _restartFiles = value; } }
        [Property, DataMember]
        public virtual ModelTypes ModelType { get { return _modelType; } set { _modelType = value; } }
        [Property]
        public virtual double HindcastHours { get { return _hindcastHours; } set { _hindcastHours = value; } }
        [Property]
        public virtual double ForecastHours { get { return _forecastHours; } set { _forecastHours = value; } }
        [Property]
        public virtual double SpinUpHours { get { return _spinUpHours; } set { _spinUpHours = value; } }
        public virtual bool IsRootDomain { get { return FatherDomain == null; } }
        [Property]
        public virtual string CronExpression { get { return _cronExpression; } set { _cronExpression = value; } }
        [Property]
        public virtual bool EnableScheduling { get { return _enableScheduling; } set { _enableScheduling = value; } }
        [Property]
        public virtual bool IsLocalDomain { get { return _isLocalDomain; } set { _isLocalDomain = value; } }
        /// <summary>
        /// Loaded lazily through a proxy, so the FTP record is read only when first touched. The
        /// cascade saves and deletes it together with the domain.
        /// </summary>
        [ManyToOne(Column = "FTPCONNECTIONINFO_ID", Lazy = Laziness.Proxy, Cascade = "all-delete-orphan")]
        public virtual FTPConnectionInfo FTPConnectionInfo { get { return _fTPConnectionInfo; } set { _fTPConnectionInfo = value; } }
        /// <summary>The grid data (bathymetry) of GridFile, or null when the domain has no readable grid file.</summary>
        public virtual GridData ModelGridData { get { try { return System.IO.File.Exists(GridFile) ? new GridData(GridFile) : null; } catch (Exception) { return null; } } }
        /// <summary>The grid of GridFile, or null when the domain has no readable grid file.</summary>
        public virtual Grid ModelGrid { get { try { return System.IO.File.Exists(GridFile) ? new Grid(GridFile) : null; } catch (Exception) { return null; } } }

        /// <summary>
        /// Starts every collection as an empty list so the Add methods can be called on a new
        /// domain before it is ever saved.
        /// </summary>
        public ModelDomain()
        {
            ModelRuns = new List<ModelRun>();
            ChildDomains = new List<ModelDomain>();
            BoundaryConditions = new List<BoundaryCondition>();
            InitialConditions = new List<InitialCondition>();
            RestartFiles = new List<RestartFile>();
        }

        /// <summary>
        /// Runs the parameterless constructor first, so the collections exist before Name and
        /// ModelType are set.
        /// </summary>
        public ModelDomain(string modelDomainName, ModelTypes type)
            : this()
        {
            Name = modelDomainName;
            ModelType = type;
        }

        /// <summary>
        /// Chains through the two-argument constructor, then sets NestedLevel last.
        /// </summary>
        public ModelDomain(string modelDomainName, ModelTypes type, int nestedLevel)
            : this(modelDomainName, type)
        {
            NestedLevel = nestedLevel;
        }

        /// <summary>
        /// Sets both sides of the link; adding to the list alone would leave the inverse mapping
        /// with no domain to write into the run's foreign key.
        /// </summary>
        public virtual void AddModelRun(ModelRun NewModelRun)
        {
            ModelRuns.Add(NewModelRun);
            NewModelRun.ModelDomain = this;
        }

        /// <summary>
        /// Only takes the run out of the list. Under the all-delete-orphan cascade, a run dropped
        /// from this bag is treated as an orphan when the session flushes.
        /// </summary>
        public virtual void RemoveModelRun(ModelRun RunToRemove)
        {
            ModelRuns.Remove(RunToRemove);
        }

        /// <summary>
        /// Sets the child's FatherDomain, which is the side that stores the link. NestedLevel is
        /// not touched here and keeps whatever value the caller gave it.
        /// </summary>
        public virtual void AddChildDomain(ModelDomain NewDomain)
        {
            ChildDomains.Add(NewDomain);
            NewDomain.FatherDomain = this;
        }

        /// <summary>
        /// Keeps both sides in step, as the other Add methods do, by setting the condition's Domain
        /// back reference.
        /// </summary>
        public virtual void AddInitialCondition(InitialCondition condition)
        {
            InitialConditions.Add(condition);
            condition.Domain = this;
        }

        /// <summary>
        /// The BoundaryConditions bag is inverse, so condition.Domain is what stores the owning
        /// domain.
        /// </summary>
        public virtual void AddBoundaryCondition(BoundaryCondition condition)
        {
            BoundaryConditions.Add(condition);
            condition.Domain = this;
        }

        /// <summary>
        /// The restart file's ModelDomain property carries the MODELDOMAIN_ID column for the
        /// inverse RestartFiles bag.
        /// </summary>
        public virtual void AddRestartFile(RestartFile restartFile)
        {
            RestartFiles.Add(restartFile);
            restartFile.ModelDomain = this;
        }

        public virtual void RemoveRestartFile(RestartFile file)
        {
            RestartFiles.Remove(file);
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// A null or non-ModelDomain argument gives false. The same reference gives true, and
        /// otherwise the result compares IDs only, so two instances loaded separately for the same
        /// row are equal even if their Names differ.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            
            if (obj == this)
                return true;

            ModelDomain that = obj as ModelDomain;

            if (that == null)
                return false;

            return ID == that.ID;
        }

        /// <summary>
        /// Hashes the same ID that Equals compares, so domains that are equal land in the same hash
        /// bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return this.ID.GetHashCode();
        }

        /// <summary>
        /// Orders by Name using the culture-sensitive string comparison. An argument that is not a
        /// ModelDomain throws InvalidCastException at the cast, and a null Name on this instance
        /// throws NullReferenceException.
        /// </summary>
        public virtual int CompareTo(object obj)
        {
            return Name.CompareTo(((ModelDomain)obj).Name);
        }
    }

    /// <summary>
    /// Link row between a run and an HDF file, so each pairing gets its own ID and table row.
    /// </summary>
    [Class(DynamicUpdate = true)]
    public class HDFFileInModelRun
    {
        private long _id;
        private ModelRun _modelRun;
        private HDFFile _hdfFile;

        [Id(Name = "ID"), Generator(1, Class = "native")]
        public virtual long ID { get { return _id; } set { _id = value; } }
        [ManyToOne(Column = "MODELRUN_ID")]
        public virtual ModelRun ModelRun { get { return _modelRun; } set { _modelRun = value; } }
        /// <summary>
        /// save-update cascades from the link to the file only: saving a link also saves a new
        /// HDFFile, but deleting the link leaves the file row in place.
        /// </summary>
        [ManyToOne(Column = "HDFFILE_ID", Cascade = "save-update")]
        public virtual HDFFile HDFFile { get { return _hdfFile; } set { _hdfFile = value; } }

        public HDFFileInModelRun() { }

        public HDFFileInModelRun(ModelRun modelRun, HDFFile hdfFile) : this()
        {
            this.ModelRun = modelRun;
            this.HDFFile = hdfFile;
        }
    }

    /// <summary>
    /// One execution of a domain's model over StartInstant to EndInstant. The spin-up stretch at
    /// the start is reported separately through ValidStartInstant.
    /// </summary>
    [Class(DynamicUpdate = true)]
    public class ModelRun
    {
        [Id(Name = "ID"), Generator(1, Class = "native")]
        public virtual long ID { get; set; }

        [Property]
        public virtual bool ColdStart { get; set; }

        [Property]
        public virtual DateTime StartInstant { get; set; }

        /// <summary>
        /// StartInstant plus the spin-up length. For example, a start at 00:00 with a SpinUpPeriod
        /// of 6 hours gives 06:00.
        /// </summary>
        public virtual DateTime ValidStartInstant
        {
            get { return StartInstant.Add(SpinUpPeriod); }
        }

        [Property]
        public virtual DateTime EndInstant { get; set; }

        /// <summary>
        /// Stored as fractional hours. Setting 90 minutes stores 1.5, and reading it back gives
        /// TimeSpan.FromHours(1.5).
        /// </summary>
        public virtual TimeSpan SpinUpPeriod
        {
            get { return TimeSpan.FromHours(spinUpHours); }
            set { spinUpHours = value.TotalHours; }
        }
        [Property]
        private double spinUpHours { get; set; }

        [ManyToOne(Column = "MODELDOMAIN_ID")]
        public virtual ModelDomain ModelDomain { get; set; }
        private string dataPreparationError;

        /// <summary>
        /// The stored text is cut to 4000 characters to match the column Length. A 5000-character
        /// message keeps its first 4000 characters, a shorter one is kept whole, and null is stored
        /// as null.
        /// </summary>
        [Property(Length = 4000, NotNull = false)]
        public virtual string DataPreparationError
        {
            get { return dataPreparationError; }
            set
            {
                if (value != null) dataPreparationError = value.Substring(0, Math.Min(value.Length, 4000));
                else dataPreparationError = value;
            }
        }
        private string modelExecutionError;

        /// <summary>
        /// Truncated the same way as DataPreparationError, to the 4000-character column.
        /// </summary>
        [Property(Length = 4000, NotNull = false)]
        public virtual string ModelExecutionError
        {
            get { return modelExecutionError; }
            set
            {
                if (value != null) modelExecutionError = value.Substring(0, Math.Min(value.Length, 4000));
                else modelExecutionError = value;
            }
        }
        private string dataStorageError;

        /// <summary>
        /// Same 4000-character cut as the other two error properties, with null kept as null.
        /// </summary>
        [Property(Length = 4000, NotNull = false)]
        public virtual string DataStorageError
        {
            get { return dataStorageError; }
            set
            {
                if (value != null) dataStorageError = value.Substring(0, Math.Min(value.Length, 4000));
                else dataStorageError = value;
            }
        }

        /// <summary>
        /// Inverse bag of link rows. Each link's ModelRun writes MODELRUN_ID, and dropping a link
        /// from the list deletes it as an orphan.
        /// </summary>
        [Bag(Name = "HDFFiles", Inverse = true, Cascade = "all-delete-orphan"), Key(1, Column = "MODELRUN_ID"), OneToMany(2, ClassType = typeof(HDFFileInModelRun))]
        public virtual IList<HDFFileInModelRun> HDFFiles { get; set; }

        public ModelRun()
        {
            HDFFiles = new List<HDFFileInModelRun>();
        }

        /// <summary>
        /// Sets the link's ModelRun so the inverse mapping can store the run's foreign key.
        /// </summary>
        public virtual void AddHDFFileToModelRun(HDFFileInModelRun NewHDFFile)
        {
            HDFFiles.Add(NewHDFFile);
            NewHDFFile.ModelRun = this;
        }
    }


    /// <summary>
    /// Joined subclass: its row shares the ID column with the PointProvider row it extends.
    /// </summary>
    [Key(Column = "ID"), JoinedSubclass(ExtendsType = typeof(PointProvider), DynamicUpdate = true)]
    public class TimeSeriesProvider : PointProvider
    {
        [ManyToOne(Column = "TIMESERIES_ID")]
        public virtual TimeSeries TimeSeries { get; set; }

        public override IList<TimeSeriesValue> GetValues(DateTime Start, DateTime End, TimeSeriesValue lastValue)
        {
            // Widens the requested window by one hour on each side, keeps both ends inclusive and
            // sorts ascending by Instant. A request for 12:00 to 18:00 returns every stored value
            // from 11:00 through 19:00. TimeSeries must be set, or a NullReferenceException is
            // thrown.
            return TimeSeries.Values.Where(obj => obj.Instant >= Start.AddHours(-1) && obj.Instant <= End.AddHours(1)).OrderBy(obj => obj.Instant).ToList();
        }

        public TimeSeriesProvider() : base() { }

        /// <summary>
        /// Builds Description from the series' string form, and ToString returns that Description.
        /// </summary>
        public TimeSeriesProvider(TimeSeries ts)
        {
            TimeSeries = ts;

            Description = "Time Series from " + TimeSeries;
        }

        public override string ToString()
        {
            return Description;
        }
    }


    /// <summary>
    /// A restart file saved at Instant for one module. Its ModelDomain back reference stores the
    /// link used by ModelDomain.RestartFiles.
    /// </summary>
    [Class(DynamicUpdate = true)]
    public class RestartFile
    {
        private long _id;
        private DateTime _instant;
        private string _path;
        private string _module;
        private ModelDomain _modelDomain;

        [Id(Name = "ID"), Generator(1, Class = "native")]
        public virtual long ID { get { return _id; } set { _id = value; } }
        [Property]
        public virtual DateTime Instant { get { return _instant; } set { _instant = value; } }
        [Property]
        public virtual string Path { get { return _path; } set { _path = value; } }
        [Property]
        public virtual string Module { get { return _module; } set { _module = value; } }
        [ManyToOne(Column = "MODELDOMAIN_ID")]
        public virtual ModelDomain ModelDomain { get { return _modelDomain; } set { _modelDomain = value; } }

        public RestartFile() { }

        /// <summary>
        /// The parameter names match the property names, so this. is needed to assign the
        /// properties rather than the parameters.
        /// </summary>
        public RestartFile(DateTime Instant, string Path, string Module)
        {
            this.Instant = Instant;
            this.Path = Path;
            this.Module = Module;
        }

    }


    /// <summary>
    /// Ties a domain to a water structure, a parameter and a monitoring station. The three NotNull
    /// mappings require all of them to be set when the row is saved.
    /// </summary>
    [Serializable, Class(DynamicUpdate = true)]
    public class StorageTimeSeries
    {
        [Id(Name = "ID"), Generator(1, Class = "native")]
        public virtual long ID { get; set; }

        [ManyToOne(Column = "MODELDOMAIN_ID")]
        public virtual ModelDomain ModelDomain { get; set; }

        [Property(NotNull = true)]
        public virtual string WaterStructureID { get; set; }

        [ManyToOne(Column = "PARAMETER_ID", ClassType = typeof(Parameter), NotNull = true)]
        public virtual Parameter Parameter { get; set; }

        [ManyToOne(Column = "STATION_ID", ClassType = typeof(MonitoringStation), NotNull = true)]
        public virtual MonitoringStation Station { get; set; }
    }
}
