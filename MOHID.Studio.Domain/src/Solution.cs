/*
 * A named group of projects, mapped through NHibernate attributes and linked to projects through
 * the ProjectInSolution join table, which Project.Solutions also maps. Equality is by ID, as in
 * Project.
 */
using System.Collections.Generic;
using NHibernate.Mapping.Attributes;
using NHibernate;

namespace MOHID.Studio.Domain
{
    [Class(DynamicUpdate = true)]
    public class Solution: ISolution
    {
        private int _ID;
        private string _SolutionName;

        [Id(Name = "ID")]
        [Generator(1, Class = "native")]
        public virtual int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        /// <summary>
        /// Unique in the generated schema, so two saved solutions cannot share a name.
        /// </summary>
        [Property(Unique=true)]
        public virtual string SolutionName
        {
            get { return _SolutionName; }
            set { _SolutionName = value; }
        }

        private IList<Project> projects = new List<Project>();
        /// <summary>
        /// save-update cascades the saving of projects added here, not their deletion.
        /// </summary>
        [Bag(Table="ProjectInSolution", Generic=true, Cascade="save-update"),
        Key(1, Column="SOLUTION_ID"),
        ManyToMany(2, Column = "PROJECT_ID", ClassType = typeof(Project))]
        public virtual IList<Project> Projects
        {
            get { return projects; }
            set { projects = value; }
        }

        public Solution() { }

        public Solution(string Name)
            : this()
        {
            SolutionName = Name;
        }

        public override bool Equals(object obj)
        {
            // Compares IDs only, so all unsaved solutions (ID 0) are equal to one another.
            if (obj == null) return false;
            if (obj is Solution && ((Solution)obj).ID == ID) return true;
            return false;
        }
    }
}
