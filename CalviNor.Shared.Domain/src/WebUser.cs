using NHibernate.Mapping.Attributes;

namespace CalviNor.Shared.Domain
{
    /// <summary>
    /// A user of the web services, known by an e-mail address (WebUserDAL.GetByEmail finds one by it).
    /// </summary>
    [Class(DynamicUpdate = true, Lazy = false)]
    public class WebUser
    {
        [Id(Name = "ID")]
        [Generator(1, Class = "native")]
        public virtual long ID { get; set; }

        [Property(Unique = true, NotNull = true)]
        public virtual string EMail { get; set; }
    }
}
