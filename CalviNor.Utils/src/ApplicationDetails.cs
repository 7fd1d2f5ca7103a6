using System.Reflection;

namespace CalviNor.Utils
{
    /// <summary>
    /// Name and version of the running program, from the attributes of its entry assembly (of this
    /// library when there is none, as under a test runner).
    /// </summary>
    public static class ApplicationDetails
    {
        static Assembly Program
        {
            get { return Assembly.GetEntryAssembly() ?? typeof(ApplicationDetails).Assembly; }
        }

        /// <summary>The product name (AssemblyProduct), else the title (AssemblyTitle), else the assembly name.</summary>
        public static string ProductTitle
        {
            get
            {
                var product = Program.GetCustomAttribute<AssemblyProductAttribute>();
                if (product != null && !string.IsNullOrEmpty(product.Product))
                    return product.Product;
                var title = Program.GetCustomAttribute<AssemblyTitleAttribute>();
                if (title != null && !string.IsNullOrEmpty(title.Title))
                    return title.Title;
                return Program.GetName().Name;
            }
        }

        /// <summary>The program's assembly version, e.g. "3.1.0.0".</summary>
        public static string ProductVersionAux
        {
            get { return Program.GetName().Version.ToString(); }
        }
    }
}
