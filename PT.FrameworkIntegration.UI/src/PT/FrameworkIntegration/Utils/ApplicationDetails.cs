using System.Reflection;

namespace PT.FrameworkIntegration.Utils
{
    /// <summary>Details of the running program, shown in the title bars of the PT dialogs.</summary>
    public static class ApplicationDetails
    {
        /// <summary>The program's product name (AssemblyProduct, else its title, else its assembly name).</summary>
        public static string ProductTitle
        {
            get
            {
                var program = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
                var product = program.GetCustomAttribute<AssemblyProductAttribute>();
                if (product != null && !string.IsNullOrEmpty(product.Product))
                    return product.Product;
                var title = program.GetCustomAttribute<AssemblyTitleAttribute>();
                if (title != null && !string.IsNullOrEmpty(title.Title))
                    return title.Title;
                return program.GetName().Name;
            }
        }
    }
}
