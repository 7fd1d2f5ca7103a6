// Stand-in for NHibernate.Mapping.Attributes (not served): the mapping attributes the domain parts put on their
// entities, with the named arguments they give. HbmSerializer (HbmSerializer.cs) turns them into hbm.xml that
// NHibernate 5 maps. An argument left unset is not written, so NHibernate's own default applies.
using System;

namespace NHibernate.Mapping.Attributes
{
    using Type = System.Type;

    /// <summary>lazy of a many-to-one: false, proxy or no-proxy.</summary>
    public enum Laziness { False, Proxy, NoProxy }

    /// <summary>fetch of a many-to-one: select or join.</summary>
    public enum FetchMode { Select, Join }

    /// <summary>
    /// Base of every mapping attribute. Position orders the attributes of one member: a member's Bag (0) holds
    /// its Key (1) and its OneToMany/ManyToMany (2), an Id holds its Generator (1).
    /// </summary>
    public abstract class BaseAttribute : Attribute
    {
        protected BaseAttribute() { }
        protected BaseAttribute(int position) { Position = position; }
        public int Position { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface, Inherited = false)]
    public class ClassAttribute : BaseAttribute
    {
        internal bool? lazy, dynamicUpdate;
        public ClassAttribute() { }
        public ClassAttribute(int position) : base(position) { }
        public string Name { get; set; }
        public string EntityName { get; set; }
        public string Table { get; set; }
        public bool Lazy { get { return lazy ?? true; } set { lazy = value; } }
        public bool DynamicUpdate { get { return dynamicUpdate ?? false; } set { dynamicUpdate = value; } }
    }

    /// <summary>A class stored in its own table, joined by its [Key] column to the table of ExtendsType.</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class JoinedSubclassAttribute : BaseAttribute
    {
        internal bool? dynamicUpdate;
        public JoinedSubclassAttribute() { }
        public JoinedSubclassAttribute(int position) : base(position) { }
        public string Name { get; set; }
        public string Table { get; set; }
        public Type ExtendsType { get; set; }
        public bool DynamicUpdate { get { return dynamicUpdate ?? false; } set { dynamicUpdate = value; } }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true)]
    public class IdAttribute : BaseAttribute
    {
        public IdAttribute() { }
        public IdAttribute(int position) : base(position) { }
        public string Name { get; set; }
        public string Column { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true)]
    public class GeneratorAttribute : BaseAttribute
    {
        public GeneratorAttribute() { }
        public GeneratorAttribute(int position) : base(position) { }
        public string Class { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true)]
    public class PropertyAttribute : BaseAttribute
    {
        internal bool? notNull, unique;
        internal int? length;
        public PropertyAttribute() { }
        public PropertyAttribute(int position) : base(position) { }
        public string Name { get; set; }
        public string Column { get; set; }
        public string Type { get; set; }
        public string UniqueKey { get; set; }
        public int Length { get { return length ?? 0; } set { length = value; } }
        public bool NotNull { get { return notNull ?? false; } set { notNull = value; } }
        public bool Unique { get { return unique ?? false; } set { unique = value; } }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true)]
    public class ManyToOneAttribute : BaseAttribute
    {
        internal bool? notNull;
        internal Laziness? lazy;
        internal FetchMode? fetch;
        public ManyToOneAttribute() { }
        public ManyToOneAttribute(int position) : base(position) { }
        public string Name { get; set; }
        public Type ClassType { get; set; }
        public string EntityName { get; set; }
        public string Column { get; set; }
        public string Cascade { get; set; }
        public bool NotNull { get { return notNull ?? false; } set { notNull = value; } }
        public Laziness Lazy { get { return lazy ?? Laziness.Proxy; } set { lazy = value; } }
        public FetchMode Fetch { get { return fetch ?? FetchMode.Select; } set { fetch = value; } }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true)]
    public class BagAttribute : BaseAttribute
    {
        internal bool? inverse, generic;
        public BagAttribute() { }
        public BagAttribute(int position) : base(position) { }
        public string Name { get; set; }
        public string Table { get; set; }
        public string Cascade { get; set; }
        public bool Inverse { get { return inverse ?? false; } set { inverse = value; } }
        public bool Generic { get { return generic ?? false; } set { generic = value; } }
    }

    /// <summary>The foreign-key column of a collection (inside its Bag) or of a joined subclass (on the class).</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Class, AllowMultiple = true)]
    public class KeyAttribute : BaseAttribute
    {
        public KeyAttribute() { }
        public KeyAttribute(int position) : base(position) { }
        public string Column { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true)]
    public class OneToManyAttribute : BaseAttribute
    {
        public OneToManyAttribute() { }
        public OneToManyAttribute(int position) : base(position) { }
        public Type ClassType { get; set; }
        public string EntityName { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true)]
    public class ManyToManyAttribute : BaseAttribute
    {
        public ManyToManyAttribute() { }
        public ManyToManyAttribute(int position) : base(position) { }
        public Type ClassType { get; set; }
        public string Column { get; set; }
    }
}
