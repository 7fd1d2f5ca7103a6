// CalviNor.DALManager.SQLFeatures2: the typed accessor of SQLFeatures2.resx beside it.
// "drop" is the SQL Server script GenerateResetInitSQL puts after "use <database>" in init.sql: it drops
// every foreign key, view and table of that database before the create script runs. SQL Server only.
using System.Globalization;
using System.Resources;

namespace CalviNor.DALManager
{
    internal class SQLFeatures2
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("CalviNor.DALManager.SQLFeatures2", typeof(SQLFeatures2).Assembly);
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static string drop
        {
            get { return ResourceManager.GetString("drop", Culture); }
        }
    }
}
