/*
 * Models a project: its numerical model, its root folder, its simulations, its nested child
 * projects and the solutions it belongs to. NHibernate attributes map it to the database, and
 * XmlSerializer can also write it to and read it from an XML project file. The folder paths are
 * derived from RootDirectory on each read, and ResDirectory also creates its folder. AddSimulation
 * keeps three things in step: the simulation list, each simulation's back reference and NextSimID.
 * New simulations should therefore go through AddSimulation rather than straight into the list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using NHibernate.Mapping.Attributes;

namespace MOHID.Studio.Domain
{
    [Class(DynamicUpdate = true)]
    public class Project
    {
        /// <summary>
        /// Set only through the ProjectID setter; while it is null, ProjectID mirrors ID.
        /// </summary>
        private int? projectID;
        private int _ID;
        private NumericalModel _Model;
        private string _RootDirectory;
        private string _Name;
        private bool _UseSpecificExecutable;
        private string _Executable;
        private int _NextSimID;
        private string _DTMFile;
        private Project _FatherProject;
        private IList<Project> _ChildProjects;

        /// <summary>
        /// Left out of the XML file, so a project read back by Deserialize has ID 0 and its number
        /// travels as ProjectID instead.
        /// </summary>
        [XmlIgnore]
        [Id(Name = "ID")]
        [Generator(1, Class="native")]
        public virtual int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        /// <summary>
        /// Not mapped for NHibernate but written to XML. Example: after Deserialize, ID is 0 and
        /// the file's ProjectID, say 7, is held in projectID, so this returns 7. A project never
        /// given a ProjectID returns its ID.
        /// </summary>
        public virtual int ProjectID
        {
            get
            {
                if (projectID.HasValue)
                    return projectID.Value;
                else
                    return ID;
            }
            set
            {
                projectID = value;
            }
        }
        
        /// <summary>
        /// NotNull: a project cannot be saved without a model.
        /// </summary>
        [ManyToOne(NotNull = true)]
        public virtual NumericalModel Model
        {
          get { return _Model; }
          set { _Model = value; }
        }

        /// <summary>
        /// Returns an empty string rather than null when no model is set.
        /// </summary>
        public virtual string NumericalModelName
        {
            get
            {
                if (Model != null)
                    return Model.ModelName;
                return string.Empty;
            }
        }

        [Property]
        public virtual string RootDirectory
        {
          get { return _RootDirectory; }
          set { _RootDirectory = value; }
        }
        [Property]
        public virtual string Name
        {
          get { return _Name; }
          set { _Name = value; }
        }
        
        [Property]
        public virtual bool UseSpecificExecutable
        {
          get { return _UseSpecificExecutable; }
          set { _UseSpecificExecutable = value; }
        }
        [Property]
        public virtual string Executable
        {
          get { return _Executable; }
          set { _Executable = value; }
        }

        /// <summary>
        /// Starts at 1 and is raised by AddSimulation, so after two additions it is 3.
        /// </summary>
        [Property]
        public virtual int NextSimID
        {
            get { return _NextSimID; }
            set { _NextSimID = value; }
        }
        [Property]
        public virtual string DTMFile
        {
          get { return _DTMFile; }
          set { _DTMFile = value; }
        }
        
        private IList<Simulation> simulations = new List<Simulation>();
        /// <summary>
        /// Inverse means the Simulation side's PROJECT_ID column owns the link, which is why
        /// AddSimulation sets Sim.Project. With all-delete-orphan, a simulation removed from this
        /// list is deleted, and deleting the project deletes all of its simulations.
        /// </summary>
        [Bag(Name = "Simulations", Inverse=true, Cascade="all-delete-orphan")]
        [Key(1, Column = "PROJECT_ID")]
        [OneToMany(2, ClassType=typeof(Simulation))]
        [XmlIgnore]
        public virtual IList<Simulation> Simulations
        {
            get { return simulations; }
            set { simulations = value; }
        }

        /// <summary>
        /// The simulations as the project file (Serialize) writes and reads them: an interface list cannot be
        /// written, an array can.
        /// </summary>
        [XmlArray("Simulations")]
        public virtual Simulation[] SimulationsInFile
        {
            get { return simulations.ToArray(); }
            // A null array from the file becomes an empty list, so deserializing does not leave
            // Simulations null.
            set { simulations = new List<Simulation>(value ?? new Simulation[0]); }
        }

        [ManyToOne(Name="FatherProject", Column = "FATHERPROJECT_ID", NotNull=false)]
        public virtual Project FatherProject
        {
            get { return _FatherProject; }
            set { _FatherProject = value; }
        }

        /// <summary>
        /// Parent side of the FatherProject relation. Because it is inverse, a child's
        /// FatherProject decides the FATHERPROJECT_ID value, and a child removed from this list is
        /// deleted as an orphan.
        /// </summary>
        [Bag(Name = "ChildProjects", Inverse = true, Cascade = "all-delete-orphan")]
        [Key(1, Column = "FATHERPROJECT_ID")]
        [OneToMany(2, ClassType = typeof(Project))]
        [XmlIgnore]
        public virtual IList<Project> ChildProjects
        {
            get { return _ChildProjects; }
            set { _ChildProjects = value; }
        }

        private IList<Solution> solutions = new List<Solution>();
        /// <summary>
        /// Many-to-many through the ProjectInSolution table, the same table Solution.Projects maps
        /// with the columns swapped; save-update cascades saves to solutions but not deletes.
        /// </summary>
        [Key(1, Column="PROJECT_ID")]
        [ManyToMany(2, Column = "SOLUTION_ID", ClassType=typeof(Solution))]
        [XmlIgnore]
        [Bag(Table = "ProjectInSolution", Generic = true, Cascade = "save-update")]
        public virtual IList<Solution> Solutions
        {
            get { return solutions; }
            set { solutions = value; }
        }

        public virtual string DataDirectory
        { 
            get
            {
                // Path.Combine throws on a null RootDirectory, so every folder property needs
                // RootDirectory set.
                return System.IO.Path.Combine(RootDirectory, "data");
            }
        }

        public virtual string ExeDirectory
        {
            get
            {
                return System.IO.Path.Combine(RootDirectory, "exe");
            }
        }

        public virtual string ResDirectory
        {
            get
            {
                string resDir = System.IO.Path.Combine(RootDirectory, "res");
                
                // Created on demand, so each read of this property may create the res folder.
                if (!System.IO.Directory.Exists(resDir))
                {
                    System.IO.Directory.CreateDirectory(resDir);
                }
                return resDir;
            }
        }

        public virtual string GeneralDataDirectory
        {
            get
            {
                return System.IO.Path.Combine(RootDirectory, "General Data");
            }
        }

        public virtual string DigitalTerrainDirectory
        {
            get
            {
                // Example: a root P gives P, then General Data, then Digital Terrain, joined with
                // the platform's separator.
                return System.IO.Path.Combine(GeneralDataDirectory, "Digital Terrain");
            }
        }

        public virtual string InitialConditionsDirectory
        {
            get
            {
                return System.IO.Path.Combine(GeneralDataDirectory, "Initial Conditions");
            }
        }

        public virtual string BoundaryConditionsConditionsDirectory
        {
            get
            {
                return System.IO.Path.Combine(GeneralDataDirectory, "Boundary Conditions");
            }
        }

        public virtual string TimeSeriesLocationFile
        {
            get
            {
                return Path.Combine(GeneralDataDirectory, "TimeSeriesLocation.dat");
            }
        }

        public virtual bool IsRootProject
        {
            get
            {
                return FatherProject == null;
            }
        }

        public virtual int NestedLevel
        {
            get
            {
                // A root project is level 1, its child 2 and a grandchild 3; each level walks one
                // step up the FatherProject chain.
                if (IsRootProject)
                    return 1;
                else
                    return FatherProject.NestedLevel + 1;
            }
        }

        /// <summary>
        /// NHibernate and XmlSerializer both need this parameterless constructor. Simulations and
        /// Solutions start empty from their field initializers, and ChildProjects starts empty
        /// here.
        /// </summary>
        public Project()
        {
            NextSimID = 1;
            ChildProjects = new List<Project>();
        }

        public Project(NumericalModel model)
            : this()
        {
            Model = model;
        }

        /// <summary>
        /// All three steps matter: the list feeds the cascade, Sim.Project fills the PROJECT_ID
        /// column, and NextSimID counts the additions.
        /// </summary>
        public virtual void AddSimulation(Simulation Sim)
        {
            simulations.Add(Sim);
            Sim.Project = this;
            NextSimID++;
        }

        /// <summary>
        /// Returns null when Name is unset.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        public static void Serialize(string file, Project project)
        {
            // Simulation is passed as an extra known type for the serializer, and File.CreateText
            // overwrites any existing file.
            XmlSerializer writer = new XmlSerializer(project.GetType(), new Type[] { typeof(Simulation) });
            StreamWriter temp = File.CreateText(file);

            writer.Serialize(temp, project);
            temp.Flush();
            temp.Close();
        }

        public static Project Deserialize(string file)
        {
            XmlSerializer reader = new XmlSerializer(typeof(Project));
            StreamReader temp = File.OpenText(file);
            // DTD content is ignored and no resolver is set, so parsing does not fetch external
            // resources.
            XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
            XmlReader xmlReader = XmlReader.Create(temp, settings);
            // The simulations arrive through the SimulationsInFile setter.
            Project project = (Project)reader.Deserialize(xmlReader);
            xmlReader.Close();
            temp.Close();
            return project;
        }

        public override bool Equals(object obj)
        {
            // Equality is by ID alone, so any two unsaved projects with ID 0 are equal;
            // List.Contains and List.Remove rely on this comparison.
            if (obj == null) return false;
            if (obj is Project && ((Project)obj).ID == ID) return true;
            return false;
        }
    }
}
