/*
 * Links one Module to one Simulation as an NHibernate entity and derives that module's
 * per-simulation file paths. The module's name is kept in a column of its own and falls back to
 * the linked Module's name when empty. Each file path joins a project folder with the module name
 * and the simulation number.
 */
using System;
using System.Linq;
using NHibernate;
using NHibernate.Mapping.Attributes;

namespace MOHID.Studio.Domain
{
    [Serializable]
    [Class(DynamicUpdate = true)]
    public class ModuleInSimulation
    {
      private int _ID;
      private Simulation _Simulation;
      private Module _Module;
      private string moduleName = null;

      [Generator(1, Class = "native")]
      [Id(Name = "ID")]
      public virtual int ID
      {
        get { return _ID; }
        set { _ID = value; }
      }

      /// <summary>
      /// Many-to-one through SIMULATION_ID; the file-name properties read Simulation.Project, so
      /// both must be set before they are used.
      /// </summary>
      [ManyToOne(Column = "SIMULATION_ID")]
      public virtual Simulation Simulation
      {
          get { return _Simulation; }
          set { _Simulation = value; }
      }

      /// <summary>
      /// The join fetch loads the Module in the same query as this row.
      /// </summary>
      [ManyToOne(Column = "MODULE_ID", Fetch = NHibernate.Mapping.Attributes.FetchMode.Join)]
      [Obsolete("Use ModuleName instead")]
      public virtual Module Module
      {
          get { return _Module; }
          set { _Module = value; }
      }

      [Property]
      public virtual string ModuleName
      {
          get
          {
              // A null or empty stored name is replaced by the linked Module's name and cached, so
              // Module must be set whenever no name was stored.
              if (string.IsNullOrEmpty(moduleName))
                  moduleName = Module.ModuleName;
              return moduleName;
          }
          set
          {
              moduleName = value;
          }
      }

      public virtual string DataFileName
      {
          get
          {
              // Example: ModuleName Hydrodynamic and SimulationID 3 give Hydrodynamic_3.dat in the
              // project's data folder.
              return System.IO.Path.Combine(Simulation.Project.DataDirectory, ModuleName + "_" + Simulation.SimulationID.ToString() + ".dat");
          }
      }

      public virtual string HDFFileName
      {
          get
          {
              // Reading ResDirectory creates the res folder when it is missing, so this getter and
              // FinalFileName can touch the disk.
              return System.IO.Path.Combine(Simulation.Project.ResDirectory, ModuleName + "_" + Simulation.SimulationID.ToString() + ".hdf5");
          }
      }

      public virtual string FinalFileName
      {
          get
          {
              return System.IO.Path.Combine(Simulation.Project.ResDirectory, ModuleName + "_" + Simulation.SimulationID.ToString() + ".fin");
          }
      }

      public ModuleInSimulation()
      { }
    }
}
