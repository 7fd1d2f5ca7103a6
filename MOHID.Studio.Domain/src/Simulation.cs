/*
 * Simulation is a database-mapped entity that is also written to the project's XML file. Each
 * simulation belongs to one project and may point to a previous simulation. It owns its child
 * simulations and its module entries, and deleting it cascades to both lists. The project link and
 * the two lists are left out of the XML, so a saved file holds only the simulation's own values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate.Mapping.Attributes;
using NHibernate;
using System.Xml.Serialization;

namespace MOHID.Studio.Domain
{
    /// <summary>
    /// SimulationID is the number used in file names, separate from the database key ID.
    /// </summary>
    [Serializable]
    [Class(DynamicUpdate = true)]
    public class Simulation
    {
        private string description;
        private int _ID;
        private int _SimulationID;
        private string _Name;
        private bool _UseSpecificDtm;
        private string _SpecificDtmFile;
        private Project _Project;
        private Simulation _PreviousSimulation;

        [Id(Name="ID")]
        [Generator(1, Class="native")]
        public virtual int ID
        {
        get { return _ID; }
        set { _ID = value; }
        }
        
        [Property]
        public virtual int SimulationID
        {
            get { return _SimulationID; }
            set { _SimulationID = value; }
        }
        [Property]
        public virtual string Name
        {
          get { return _Name; }
          set { _Name = value; }
        }

        /// <summary>
        /// The setter cuts the text at 3999 characters, the length of the column.
        /// </summary>
        [Property(Length = 3999)]
        public virtual string Description
        {
          get { return description; }
          set 
          {
              // Null is stored as is; otherwise Math.Min keeps short text whole (10 characters
              // stay 10), while a 5000-character text keeps its first 3999.
              if (value != null)
                  description = value.Substring(0, Math.Min(value.Length, 3999));
              else
                  description = value; 
          }
        }
        [Property]
        public virtual bool UseSpecificDtm
        {
          get { return _UseSpecificDtm; }
          set { _UseSpecificDtm = value; }
        }
        [Property]
        public virtual string SpecificDtmFile
        {
          get { return _SpecificDtmFile; }
          set { _SpecificDtmFile = value; }
        }
        /// <summary>
        /// The mapping sits on the nullable field rather than the property, so an empty column
        /// loads as null; once written through the property the field is never null again.
        /// </summary>
        [Property(Column = "IsTemplateSimulation")]
        private bool? _IsTemplateSimulation;
        /// <summary>Marks the project's template simulation, which the simulation wizards start from (a row without the flag is no template).</summary>
        public virtual bool IsTemplateSimulation
        {
          get { return _IsTemplateSimulation ?? false; }
          set { _IsTemplateSimulation = value; }
        }

        /// <summary>
        /// The join fetch loads the project in the same query. Leaving it out of the XML keeps a
        /// project's file from looping back from each simulation to its project, so after loading
        /// from XML this stays null until set.
        /// </summary>
        [ManyToOne (Column = "PROJECT_ID", Fetch=NHibernate.Mapping.Attributes.FetchMode.Join)]
        [XmlIgnore]
        public virtual Project Project
        {
          get { return _Project; }
          set { _Project = value; }
        }

        /// <summary>
        /// Uses the same SIMULATION_ID column as the child list, which is the inverse side of this
        /// link.
        /// </summary>
        [ManyToOne (Column = "SIMULATION_ID")]
        public virtual Simulation PreviousSimulation
        {
            get { return _PreviousSimulation; }
            set { _PreviousSimulation = value; }
        }

        private IList<Simulation> childSimulations = new List<Simulation>();
        /// <summary>
        /// Because the list is inverse, each child's PreviousSimulation must be set to this
        /// simulation for the link to be stored; removing a child from the list deletes it.
        /// </summary>
        [Bag(Name = "ChildSimulations", Inverse=true, Cascade="all-delete-orphan")]
        [Key(1, Column = "SIMULATION_ID")]
        [OneToMany(2, ClassType=typeof(Simulation))]
        [XmlIgnore]
        public virtual IList<Simulation> ChildSimulations
        {
            get { return childSimulations; }
            set { childSimulations = value; }
        }

        private IList<ModuleInSimulation> modules = new List<ModuleInSimulation>();

        /// <summary>
        /// The module side holds the SIMULATION_ID key, and removing an entry from this list
        /// deletes that row.
        /// </summary>
        [Bag(Name="Modules", Inverse=true, Cascade="all-delete-orphan")]
        [Key(1, Column = "SIMULATION_ID")]
        [OneToMany(2, ClassType=typeof(ModuleInSimulation))]
        [XmlIgnore]
        public virtual IList<ModuleInSimulation> Modules
        {
            get { return modules; }
            set { modules = value; }
        }

        /// <summary>
        /// XmlSerializer and the NHibernate mapping both need this parameterless constructor.
        /// </summary>
        public Simulation()
        {
        }

        /// <summary>
        /// For example, id 5 gives the name "Sim #5".
        /// </summary>
        public Simulation(int id):this()
        {
            SimulationID = id;
            Name = "Sim #" + SimulationID.ToString();
        }

        public override string ToString()
        {
            return Name;
        }
   }
}
