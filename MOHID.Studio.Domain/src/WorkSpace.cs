/*
 * Records a named workspace, the name of its solution and when it was last saved, as an NHibernate
 * entity. It also carries an unmapped Changed flag and a layer-manager file name derived from
 * Name.
 */
using System;
using NHibernate.Mapping.Attributes;
using NHibernate;

namespace MOHID.Studio.Domain
{
    [Class(DynamicUpdate = true)]
    public class WorkSpace
    {
        private int _ID;
        private string _Name;
        private string _SolutionName;
        private DateTime? _LastSavedTime;

        [Generator(1, Class="native")]
        [Id(Name="ID")]
        public virtual int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        [Property]
        public virtual string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        /// <summary>
        /// Holds a name only, not a mapped link to a Solution row.
        /// </summary>
        [Property]
        public virtual string SolutionName
        {
            get { return _SolutionName; }
            set { _SolutionName = value; }
        }

        /// <summary>
        /// Nullable, so it stays null until a time is set.
        /// </summary>
        [Property]
        public virtual DateTime? LastSavedTime
        {
            get { return _LastSavedTime; }
            set { _LastSavedTime = value; }
        }
        
        public virtual string LayerManagerFile
        {
            get
            {
                // Example: Name Main gives Main_LayerManager.xml, a bare file name with no folder.
                return Name + "_LayerManager.xml";
            }
        }

        /// <summary>
        /// Has no Property attribute, so Changed is not stored and starts false for every instance,
        /// whether loaded or new.
        /// </summary>
        private bool _Changed;
        public virtual bool Changed
        {
            get { return _Changed; }
            set { _Changed = value; }
        }
        
        public WorkSpace() 
        {
            Changed = false;
        }

        public WorkSpace(string name): this()
        {
            Name = name;
        }
    }
}
