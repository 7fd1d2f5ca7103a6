using System.Collections.Generic;

namespace CalviNor.Utils
{
    public static class UniqueNameGenerator
    {
        /// <summary>
        /// name when no entry of names has it, else the first of "name (1)", "name (2)" ... that is
        /// not taken.
        /// </summary>
        public static string GenerateUniqueName(string name, IList<string> names)
        {
            if (!names.Contains(name))
                return name;
            int n = 1;
            while (names.Contains(string.Format("{0} ({1})", name, n)))
                n++;
            return string.Format("{0} ({1})", name, n);
        }
    }
}
