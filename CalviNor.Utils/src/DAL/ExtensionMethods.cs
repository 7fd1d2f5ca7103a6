/*
 * Copies and compares the values of properties that carry the NHibernate PropertyAttribute mapping
 * attribute, from a source object to a target object, using reflection. Both methods list the
 * public properties of the source's runtime type and keep those with the attribute, including
 * inherited attribute declarations. They then look up a public property of the same name on the
 * target and skip any source property that has no counterpart.
 */
using NHibernate.Mapping.Attributes;
using System;
using System.Linq;

namespace CalviNor.Utils.DAL
{
    public static class ExtensionMethods
    {
        public static void CopyMappedObjectProperties<TSelf, TSource>(this TSelf self, TSource source)
        {
            var nhMappingAttribute = typeof(PropertyAttribute);

            foreach (var prop in source.GetType().GetProperties())
            {
                if (prop.GetCustomAttributes(nhMappingAttribute, true).Any())
                {
                    var selfProp = self.GetType().GetProperty(prop.Name);

                    if (selfProp != null)
                    {
                        var tmpVal1 = prop.GetValue(source, null);
                        var tmpVal2 = selfProp.GetValue(self, null);
                        // A null source value never overwrites the target, so with source null and
                        // target "a" the target stays "a". The setter runs only when Equals
                        // reports a difference, which leaves unchanged values untouched.
                        if (tmpVal1 != null &&
                            !tmpVal1.Equals(tmpVal2))
                            selfProp.SetValue(self, tmpVal1, null);
                    }
                }
            }
        }
        public static Boolean MappedObjectPropertiesAreEqual<TSelf, TSource>(this TSelf self, TSource source)
        {
            var nhMappingAttribute = typeof(PropertyAttribute);

            foreach (var prop in source.GetType().GetProperties())
            {
                if (prop.GetCustomAttributes(nhMappingAttribute, true).Any())
                {
                    var selfProp = self.GetType().GetProperty(prop.Name);

                    if (selfProp != null)
                    {
                        var tmpVal1 = prop.GetValue(source, null);
                        var tmpVal2 = selfProp.GetValue(self, null);
                        // Two nulls count as equal, and this guard makes sure tmpVal1 is non-null
                        // by the time Equals is called below.
                        if (tmpVal1 == null && tmpVal2 == null) continue;
                        if ((tmpVal1 == null && tmpVal2 != null) || (tmpVal1 != null && tmpVal2 == null) || 
                            !tmpVal1.Equals(tmpVal2)) return false;
                    }
                }
            }
            // The method also returns true when the source has no mapped properties, and mapped
            // properties that exist only on the target are never compared.
            return true;
        }
    }
}
