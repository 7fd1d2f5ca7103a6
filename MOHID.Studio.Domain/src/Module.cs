/*
 * Describes one model module as an NHibernate-mapped entity: an ID, a name, a ModuleTypes value
 * and up to four keywords. The mapping comes from the attributes on the class and its properties.
 * DynamicUpdate makes NHibernate write only the changed columns on update. The chained
 * constructors each set a few more fields on top of the shorter one and leave the rest null.
 */
using System;
using NHibernate.Mapping.Attributes;
using NHibernate;

namespace MOHID.Studio.Domain
{
    [Serializable]
    [Class(DynamicUpdate=true)]
    public class Module
    {
        private int _ID;
        private string _DataKeyWord;
        private string _FinalKeyWord;
        private string _HDFKeyWord;
        private string _InitialKeyWord;
        private string _ModuleName;
        private ModuleTypes _Type;

        /// <summary>
        /// "native" lets NHibernate use the database's own key generation, so a new Module has ID 0
        /// until NHibernate assigns one on save. The members are virtual so NHibernate can build
        /// lazy-loading proxies.
        /// </summary>
        [Id(Name = "ID")]
        [Generator(1, Class = "native")]
        public virtual int ID
        {
          get { return _ID; }
          set { _ID = value; }
        }
        
        [Property]
        public virtual string DataKeyWord
        {
          get { return _DataKeyWord; }
          set { _DataKeyWord = value; }
        }
        
        [Property]
        public virtual string FinalKeyWord
        {
          get { return _FinalKeyWord; }
          set { _FinalKeyWord = value; }
        }
        
        [Property]
        public virtual string HdfKeyWord
        {
          get { return _HDFKeyWord; }
          set { _HDFKeyWord = value; }
        }
        
        [Property]
        public virtual string InitialKeyWord
        {
          get { return _InitialKeyWord; }
          set { _InitialKeyWord = value; }
        }
        
        [Property]
        public virtual string ModuleName
        {
          get { return _ModuleName; }
          set { _ModuleName = value; }
        }
        
        [Property]
        public virtual ModuleTypes Type
        {
          get { return _Type; }
          set { _Type = value; }
        }
        
        /// <summary>
        /// Parameterless constructor NHibernate uses when loading rows; every field keeps its
        /// default, which is Type Basin (0) and null strings.
        /// </summary>
        public Module()
        {
            
        }
        
        /// <summary>
        /// Sets only the type, name and data keyword; HdfKeyWord, InitialKeyWord and FinalKeyWord
        /// stay null.
        /// </summary>
        public Module(ModuleTypes type, string ModuleName, string DataKeyword)
        {
            Type = type;
            this.ModuleName = ModuleName;
            DataKeyWord = DataKeyword;
        }
        
        /// <summary>
        /// Runs the three-argument constructor first, then adds the HDF keyword.
        /// </summary>
        public Module(ModuleTypes type, string ModuleName, string DataKeyword, string HDFKeyword)
            : this(type, ModuleName, DataKeyword)
        {
            HdfKeyWord = HDFKeyword;
        }

        /// <summary>
        /// Builds through the four-argument constructor, so all six values end up set.
        /// </summary>
        public Module(ModuleTypes type, string ModuleName, string DataKeyword, string HDFKeyword, string InitialKeyword, string FinalKeyword)
            : this(type, ModuleName, DataKeyword, HDFKeyword)
        {
            InitialKeyWord = InitialKeyword;
            FinalKeyWord = FinalKeyword;
        }

        /// <summary>
        /// Shows the module by its name and returns null when ModuleName was never set.
        /// </summary>
        public override string ToString()
        {
          return ModuleName;
        }
        
        /// <summary>
        /// The explicit numbers are what NHibernate stores for Type by default, so renumbering or
        /// reusing one would change the meaning of rows already saved.
        /// </summary>
        public enum ModuleTypes
        {
            Basin = 0,
            RunOff = 1,
            PorousMedia = 2,
            Atmosphere = 3,
            Vegetation = 4,
            Hydrodynamic = 5,
            Model = 6,
            Geometry = 7,
            BasinGeometry = 8,
            DrainageNetwork = 9,
            Discharges = 10,
            InterfaceWaterAir = 11,
            InterfaceSedimentWater = 12,
            Turbulence = 13,
            WaterProperties = 14,
            FreeVerticalMovement = 15,
            Lagrangian = 16,
            WaterQuality = 17,
            CEQUALW2 = 18,
            BenthicCeQualW2 = 19,
            Benthos = 20,
            MacroAlgae = 21,
            Life = 22,
            SedimentProperties = 23,
            SedimentGeometry = 24,
            Consolidation = 25,
            Assimilation = 26,
            HydrodynamicFile = 27,
            Waves = 28,
            Sand = 29,
            SedimentQuality = 30,
            GOTM = 31,
            Tide = 32,
            PhreeqC = 33,
            PorousMediaProperties = 34,
            RunOffProperties = 35,
            SequentialAssimilation = 36,
            SWMM = 37
        }
   
         
    }
}
