// Stand-in for NHibernate.Mapping.Attributes' HbmSerializer (not served): writes the hbm.xml of every [Class] and
// [JoinedSubclass] type of an assembly from the mapping attributes on its members, in the nhibernate-mapping-2.2
// form that NHibernate 5 reads (005 hands the stream to Configuration.AddInputStream). With Validate the document
// is checked against the mapping schema that NHibernate itself carries.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;

namespace NHibernate.Mapping.Attributes
{
    using Type = System.Type;

    public class HbmSerializer
    {
        private static readonly XNamespace Hbm = "urn:nhibernate-mapping-2.2";
        private const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly;

        public static HbmSerializer Default { get; } = new HbmSerializer();

        /// <summary>Check each written document against NHibernate's nhibernate-mapping.xsd (throws when it does not match).</summary>
        public bool Validate { get; set; }

        public void Serialize(Stream stream, Assembly assembly)
        {
            var types = LoadableTypes(assembly);
            var root = new XElement(Hbm + "hibernate-mapping");
            // Only types marked [Class] or [JoinedSubclass] are written in this stub. The
            // NHibernate.Mapping.Attributes serializer also writes subclass, union-subclass and
            // other type-level mappings, which this stub leaves out of the document.
            foreach (var type in types.Where(t => Attr<ClassAttribute>(t) != null).OrderBy(t => t.FullName))
                root.Add(ClassElement(type));
            // A joined subclass is bound after the class it extends: shallower ones first.
            foreach (var type in types.Where(t => Attr<JoinedSubclassAttribute>(t) != null).OrderBy(Depth).ThenBy(t => t.FullName))
                root.Add(JoinedSubclassElement(type));

            var doc = new XDocument(new XDeclaration("1.0", "utf-8", null), root);
            if (Validate)
                doc.Validate(MappingSchema(), (s, e) => { throw new MappingException("Mapping of " + assembly.GetName().Name + " does not match nhibernate-mapping.xsd: " + e.Message); });
            var writer = new StreamWriter(stream, new UTF8Encoding(false), 4096, true);
            doc.Save(writer);
            writer.Flush();
        }

        private static XElement ClassElement(Type type)
        {
            var a = Attr<ClassAttribute>(type);
            var element = new XElement(Hbm + "class",
                new XAttribute("name", a.Name ?? TypeName(type)), Opt("entity-name", a.EntityName),
                Opt("table", a.Table), Opt("lazy", a.lazy), Opt("dynamic-update", a.dynamicUpdate));
            AddMembers(element, type);
            return element;
        }

        private static XElement JoinedSubclassElement(Type type)
        {
            var a = Attr<JoinedSubclassAttribute>(type);
            var key = type.GetCustomAttributes(typeof(KeyAttribute), false).Cast<KeyAttribute>().FirstOrDefault();
            var element = new XElement(Hbm + "joined-subclass",
                new XAttribute("name", a.Name ?? TypeName(type)),
                Opt("extends", a.ExtendsType == null ? null : TypeName(a.ExtendsType)),
                Opt("table", a.Table), Opt("dynamic-update", a.dynamicUpdate),
                new XElement(Hbm + "key", Opt("column", key?.Column)));
            AddMembers(element, type);
            return element;
        }

        /// <summary>
        /// The mapped members of the type and of its unmapped base classes (a mapped base maps its own), the id
        /// first as the schema wants it, then the rest in the order they are declared.
        /// </summary>
        private static void AddMembers(XElement element, Type type)
        {
            var members = new List<MemberInfo>();
            for (var t = type; t != null && t != typeof(object) && (t == type || !IsMapped(t)); t = t.BaseType)
                members.AddRange(t.GetProperties(Members).Cast<MemberInfo>().Concat(t.GetFields(Members)).OrderBy(m => m.MetadataToken));

            var written = new HashSet<string>();
            foreach (var member in members.OrderBy(m => Attrs<IdAttribute>(m).Any() ? 0 : 1))
            {
                var attributes = member.GetCustomAttributes(typeof(BaseAttribute), true).Cast<BaseAttribute>().OrderBy(x => x.Position).ToList();
                if (attributes.Count == 0)
                    continue;
                var mapped = MemberElement(member, attributes);
                if (mapped != null && written.Add((string)mapped.Attribute("name")))
                    element.Add(mapped);
            }
        }

        /// <summary>
        /// Only id, property, many-to-one and bag elements come out of this stub, and any other
        /// mapping attribute on a member gives null, so the member is dropped. The
        /// NHibernate.Mapping.Attributes serializer also writes sets, lists, maps, components and
        /// the like.
        /// </summary>
        private static XElement MemberElement(MemberInfo member, List<BaseAttribute> attributes)
        {
            var access = member is FieldInfo ? new XAttribute("access", "field") : null;
            foreach (var attribute in attributes)
            {
                if (attribute is IdAttribute id)
                {
                    var generator = attributes.OfType<GeneratorAttribute>().FirstOrDefault();
                    return new XElement(Hbm + "id", new XAttribute("name", id.Name ?? member.Name), access, Opt("column", id.Column),
                        generator == null ? null : new XElement(Hbm + "generator", new XAttribute("class", generator.Class ?? "native")));
                }
                if (attribute is PropertyAttribute p)
                    return new XElement(Hbm + "property", new XAttribute("name", p.Name ?? member.Name), access,
                        Opt("type", p.Type), Opt("column", p.Column), Opt("length", p.length), Opt("not-null", p.notNull),
                        Opt("unique", p.unique), Opt("unique-key", p.UniqueKey));
                if (attribute is ManyToOneAttribute m)
                    return new XElement(Hbm + "many-to-one", new XAttribute("name", m.Name ?? member.Name), access,
                        Opt("class", m.ClassType == null ? null : TypeName(m.ClassType)), Opt("entity-name", m.EntityName), Opt("column", m.Column),
                        Opt("not-null", m.notNull), Opt("cascade", m.Cascade),
                        Opt("fetch", m.fetch?.ToString().ToLowerInvariant()),
                        Opt("lazy", m.lazy == null ? null : m.lazy == Laziness.NoProxy ? "no-proxy" : m.lazy.ToString().ToLowerInvariant()));
                if (attribute is BagAttribute b)
                {
                    // The Bag holds the member's Key and its one-to-many or many-to-many, in the order of their positions.
                    var bag = new XElement(Hbm + "bag", new XAttribute("name", b.Name ?? member.Name), access,
                        Opt("table", b.Table), Opt("inverse", b.inverse), Opt("cascade", b.Cascade), Opt("generic", b.generic));
                    foreach (var child in attributes)
                    {
                        if (child is KeyAttribute k)
                            bag.Add(new XElement(Hbm + "key", Opt("column", k.Column)));
                        else if (child is OneToManyAttribute o)
                            bag.Add(new XElement(Hbm + "one-to-many", new XAttribute("class", TypeName(o.ClassType)), Opt("entity-name", o.EntityName)));
                        else if (child is ManyToManyAttribute mm)
                            bag.Add(new XElement(Hbm + "many-to-many", new XAttribute("class", TypeName(mm.ClassType)), Opt("column", mm.Column)));
                    }
                    return bag;
                }
            }
            return null;
        }

        private static bool IsMapped(Type t)
        {
            return Attr<ClassAttribute>(t) != null || Attr<JoinedSubclassAttribute>(t) != null;
        }

        private static int Depth(Type t)
        {
            var depth = 0;
            for (; t.BaseType != null; t = t.BaseType)
                depth++;
            return depth;
        }

        private static T Attr<T>(Type t) where T : Attribute
        {
            return (T)t.GetCustomAttributes(typeof(T), false).FirstOrDefault();
        }

        private static IEnumerable<T> Attrs<T>(MemberInfo m) where T : Attribute
        {
            return m.GetCustomAttributes(typeof(T), true).Cast<T>();
        }

        /// <summary>"Namespace.Type, Assembly": what NHibernate resolves a mapped class by.</summary>
        private static string TypeName(Type t)
        {
            return t.FullName + ", " + t.Assembly.GetName().Name;
        }

        private static XAttribute Opt(string name, object value)
        {
            if (value == null)
                return null;
            return new XAttribute(name, value is bool flag ? (flag ? "true" : "false") : value.ToString());
        }

        private static Type[] LoadableTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                return ex.Types.Where(t => t != null).ToArray();
            }
        }

        private static XmlSchemaSet schemas;

        private static XmlSchemaSet MappingSchema()
        {
            if (schemas == null)
            {
                var set = new XmlSchemaSet();
                using (var xsd = typeof(NHibernate.Cfg.Configuration).Assembly.GetManifestResourceStream("NHibernate.nhibernate-mapping.xsd"))
                    set.Add(null, XmlReader.Create(xsd));
                schemas = set;
            }
            return schemas;
        }
    }
}
