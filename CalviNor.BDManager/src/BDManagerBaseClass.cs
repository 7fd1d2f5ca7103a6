// PT.FrameworkIntegration.DAL.BDManagerBaseClass: the static facade every DAL caller asks for the database manager.
// It lives beside BDManagerBaseClassNH, the one manager it hands out.
using CalviNor.BDManager;

namespace PT.FrameworkIntegration.DAL
{
    public static class BDManagerBaseClass
    {
        /// <summary>The edition a program starts as (set first thing in each Main); kept for whoever asks.</summary>
        public enum CompanyTypes
        {
            FrameworkSQLServer,
            Mohid,
            Garsaza,
            CalviNor
        }

        private static readonly object padlock = new object();
        private static IBDManagerBaseClass instance;

        public static CompanyTypes CompanyType { get; set; }

        /// <summary>The one BDManagerBaseClassNH, built on first use (a failed build is tried again on the next call).</summary>
        public static IBDManagerBaseClass GetInstance()
        {
            lock (padlock)
            {
                if (instance == null)
                    instance = new BDManagerBaseClassNH();
                return instance;
            }
        }

        public static IBDManagerBaseClass Instance
        {
            get { return GetInstance(); }
        }

        /// <summary>From the hibernate-configuration section: any driver other than SQLite's or Npgsql's is SQL Server.</summary>
        public static bool IsSqlServer
        {
            get { return BDManagerBaseClassNH.IsSqlServer; }
        }
    }
}
