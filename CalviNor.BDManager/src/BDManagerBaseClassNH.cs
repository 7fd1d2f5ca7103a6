/*
 * Builds NHibernate session factories for SQL Server, PostgreSQL or SQLite and prepares those
 * databases. The constructor configures NHibernate from the application config or a named XML
 * file, adds mappings serialized from each *Domain.dll, stores the default factory in a shared
 * static dictionary and writes init.sql and update.sql; named factories join that dictionary on
 * first use. The SetupDataBase methods create, check or reset a database and run init.sql or a
 * schema diff, returning error text instead of throwing, and they need the framework instance
 * built first. The static engine and connection properties re-read the application config's
 * hibernate-configuration section on every call.
 */
using CalviNor.BDManager;
using CalviNor.Utils;
using Common.Logging;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Mapping.Attributes;
using NHibernate.Tool.hbm2ddl;
using PT.FrameworkIntegration.DAL;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Security.Principal;
using System.Text;
using Configuration = NHibernate.Cfg.Configuration;
using Environment = System.Environment;


namespace CalviNor.BDManager
{
    /// <summary>
    /// Only one instance may be constructed, because the constructor throws once _instance is set.
    /// Most other members are static and work on the shared factory dictionary and the application
    /// config.
    /// </summary>
    public class BDManagerBaseClassNH : PT.FrameworkIntegration.DAL.IBDManagerBaseClass
    {

        /// <summary>
        /// Key under which the constructor stores the factory built from the main configuration.
        /// NewISessionScope passes it to SessionScope, and PerformFullRestore closes the factory
        /// found under it.
        /// </summary>
        public const string DEFAULT_FACTORY_NAME = "baseFactoryName";

        /// <summary>
        /// Shared by all code in the process and replaced with an empty dictionary by each
        /// constructor call. CreateSessionFactory adds named entries to it.
        /// </summary>
        private static Dictionary<string, ISessionFactory> factory;

        /// <summary>
        /// The configuration the constructor built the default factory from, including the loaded
        /// mappings and, for SQLite, the rewritten Data Source. SetupDataBasePgSQLServer casts the
        /// framework instance back to this class to run SchemaUpdate on it.
        /// </summary>
        private Configuration nHibernateConfiguration;

        /// <summary>
        /// Instance view of _IsSQLLite. That is true only when connection.driver_class in the
        /// application config is exactly NHibernate.Driver.SQLite20Driver, since both other checks
        /// then return false.
        /// </summary>
        public bool IsSQLLite
        {
            get
            {
                return _IsSQLLite;
            }
        }
        /// <summary>
        /// Explicit interface member forwarding to the static property. Callers using the interface
        /// therefore get the application-config answer, not one taken from a named XML file the
        /// constructor may have loaded.
        /// </summary>
        bool PT.FrameworkIntegration.DAL.IBDManagerBaseClass.IsSqlServer
        {
            get
            {
                return IsSqlServer;
            }
        }

        /// <summary>
        /// Derived from the two other engine checks, each of which fetches the configuration
        /// section again, so one read of this property reads the section twice.
        /// </summary>
        private static bool _IsSQLLite
        {
            get
            {
                return !_IsSqlServer && !_IsPgSqlServer;
            }
        }

        private static bool _IsSqlServer
        {
            get
            {
                ConnectionStringSettingsCollection ss = ConfigurationManager.ConnectionStrings;
                // GetSection gives null when the section is absent, and the as-cast keeps that
                // null, so the following property access then throws a NullReferenceException.
                var hc = ConfigurationManager.GetSection("hibernate-configuration") as NHibernate.Cfg.ConfigurationSchema.HibernateConfiguration;
                // Any driver other than SQLite20Driver or NpgsqlDriver, including an unset
                // driver_class, counts as SQL Server. The configuration section is read again on
                // every access.
                var isSQLite = hc.SessionFactory.Properties.ContainsKey("connection.driver_class") && hc.SessionFactory.Properties["connection.driver_class"] == "NHibernate.Driver.SQLite20Driver";
                if (isSQLite)
                    return false;
                var isPgSQLite = hc.SessionFactory.Properties.ContainsKey("connection.driver_class") && hc.SessionFactory.Properties["connection.driver_class"] == "NHibernate.Driver.NpgsqlDriver";
                if (isPgSQLite)
                    return false;
                return true;
            }
        }

        /// <summary>
        /// Public static view of _IsSqlServer; the interface property above ends up here as well.
        /// </summary>
        public static bool IsSqlServer
        {
            get
            {
                return _IsSqlServer;
            }
        }

        /// <summary>
        /// True only for an exact, case-sensitive match of the driver class with
        /// NHibernate.Driver.NpgsqlDriver; a missing driver_class key gives false.
        /// </summary>
        private static bool _IsPgSqlServer
        {
            get
            {
                ConnectionStringSettingsCollection ss = ConfigurationManager.ConnectionStrings;
                var hc = ConfigurationManager.GetSection("hibernate-configuration") as NHibernate.Cfg.ConfigurationSchema.HibernateConfiguration;
                var isPgSQLite = hc.SessionFactory.Properties.ContainsKey("connection.driver_class") && hc.SessionFactory.Properties["connection.driver_class"] == "NHibernate.Driver.NpgsqlDriver";
                if (isPgSQLite)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Instance wrapper over _IsPgSqlServer, read fresh from the application config on each
        /// access.
        /// </summary>
        public bool IsPgSqlServer
        {
            get
            {
                return _IsPgSqlServer;
            }
        }

        public static Dialects Dialect
        {
            get
            {
                ConnectionStringSettingsCollection ss = ConfigurationManager.ConnectionStrings;
                var hc = ConfigurationManager.GetSection("hibernate-configuration") as NHibernate.Cfg.ConfigurationSchema.HibernateConfiguration;
                // For example, a dialect of NHibernate.Dialect.PostgreSQLDialect occurs in
                // POSTGREE_SQL_BASE_CONFIG and yields POSTGREE_SQL.
                // NHibernate.Dialect.PostgreSQL82Dialect occurs in none of the templates and falls
                // through to SQL_SERVER_2008.
                var dialectres = hc.SessionFactory.Properties["dialect"];

                foreach (KeyValuePair<Dialects, string> item in DIALECTS)
                {
                    // Each DIALECTS value is a full XML template, so this is a substring test of
                    // the configured dialect class against that text; if nothing matches, the
                    // result falls back to SQL_SERVER_2008.
                    if (item.Value.Contains(dialectres))
                    {
                        return item.Key;
                    }
                }
                return Dialects.SQL_SERVER_2008;
            }
        }

        /// <summary>
        /// Always the connection string of the application config's session factory. It ignores
        /// DBConfigName, named XML files and the SQLite folder the constructor prepends to its own
        /// copy.
        /// </summary>
        public static string ConnectionString
        {
            get
            {
                ConnectionStringSettingsCollection ss = ConfigurationManager.ConnectionStrings;
                var hc = ConfigurationManager.GetSection("hibernate-configuration") as NHibernate.Cfg.ConfigurationSchema.HibernateConfiguration;
                return hc.SessionFactory.Properties["connection.connection_string"];
            }
        }

        /// <summary>
        /// Uses the same template matching as Dialect, but against '&lt;namedConnection&gt;.xml' in
        /// the connection folder. Each call parses the file into a new Configuration, and a missing
        /// or invalid file makes Configure throw.
        /// </summary>
        public static Dialects GetDialect(String namedConnection)
        {
            var customPath = Path.Combine(ConfigurationBase.ApplicationDatabaseConnectionFolder, namedConnection + ".xml");
            var nhibernateConfiguration = new Configuration();
            nhibernateConfiguration.Configure(customPath);
            var dialectres = nhibernateConfiguration.Properties["dialect"];
            foreach (KeyValuePair<Dialects, string> item in DIALECTS)
            {
                if (item.Value.Contains(dialectres))
                    return item.Key;
            }
            return Dialects.SQL_SERVER_2008;
        }

        /// <summary>
        /// Reads connection.connection_string from the same named XML file and returns it unmasked,
        /// exactly as written in the file.
        /// </summary>
        public static string GetNamedConnectionString(string namedConnection)
        {
            var customPath = Path.Combine(ConfigurationBase.ApplicationDatabaseConnectionFolder, namedConnection + ".xml");
            var nhibernateConfiguration = new Configuration();
            nhibernateConfiguration.Configure(customPath);
            return nhibernateConfiguration.Properties["connection.connection_string"];
        }

        public static string DatabaseName
        {
            get
            {
                String cs;
                if (_IsSqlServer)
                {
                    // The key is found case-insensitively, but the value ends at the first ';'
                    // after it; a connection string that ends with the catalog and has no trailing
                    // ';' makes Substring throw. The 16, 8 and 12 are the lengths of "initial
                    // catalog=", "database=" and "Data Source=".
                    cs = ConnectionString.Substring(ConnectionString.ToLower().IndexOf("initial catalog="));
                    // For 'Data Source=.;Initial Catalog=Shop;Integrated Security=True', cs
                    // becomes 'Initial Catalog=Shop;Integrated Security=True'. Its first ';' is at
                    // 20, and Substring(16, 4) gives 'Shop'.
                    return cs.Substring(16, cs.IndexOf(";") - 16);
                }
                else if (_IsPgSqlServer)
                {
                    // The key is found case-insensitively, so 'Server=localhost;database=shop;User
                    // ID=u;' gives 'shop'. Without a 'database=' key, IndexOf returns -1 and
                    // Substring throws.
                    cs = ConnectionString.Substring(ConnectionString.ToLower().IndexOf("database="));
                    return cs.Substring(8, cs.IndexOf(";") - 8);
                }
                else
                {
                    // The SQLite search is case-sensitive and must match "Data Source=" exactly,
                    // unlike the other two engines.
                    cs = ConnectionString.Substring(ConnectionString.IndexOf("Data Source="));
                    // 'Data Source=app.db;Version=3;' gives 'app.db'. SetupDataBaseSQLite and
                    // ValidateDatabaseExistence combine this name with the configuration folder.
                    return cs.Substring(12, cs.IndexOf(";") - 12);

                }
            }
        }

        /// <summary>
        /// Returns the live static dictionary, not a copy. A reference taken before a later
        /// constructor call keeps pointing at the discarded dictionary.
        /// </summary>
        public static Dictionary<String, ISessionFactory> SessionFactory
        {
            get
            {
                return factory;
            }
        }

        /// <summary>
        /// Builds the default session factory from app.config, or from "&lt;DBConfigName&gt;.xml"
        /// in the connection folder, and writes init.sql and update.sql into the configuration
        /// folder. The static factory dictionary is replaced before the singleton check, so a
        /// second construction attempt still clears the existing factories before it throws.
        /// </summary>
        public BDManagerBaseClassNH()
        {
            factory = new Dictionary<string, ISessionFactory>();

            if (_instance != null)
            {
                throw new Exception("This is a Singleton, use GetInstance instead...");
            }
            nHibernateConfiguration = new Configuration();

            try
            {
                // Equals is case-sensitive. Only the exact text DEFAULT, or an empty name, selects
                // the application config; any other value, 'default' included, is looked up as
                // '<name>.xml' in the connection folder.
                if (string.IsNullOrEmpty(CalviNor.Utils.Configuration.CurrentConfiguration.DBConfigName) || CalviNor.Utils.Configuration.CurrentConfiguration.DBConfigName.Equals("DEFAULT"))
                {
                    nHibernateConfiguration.Configure();
                }
                else
                {
                    var customPath = "";
                    customPath = Path.Combine(ConfigurationBase.ApplicationDatabaseConnectionFolder, CalviNor.Utils.Configuration.CurrentConfiguration.DBConfigName + ".xml");
                    nHibernateConfiguration.Configure(customPath);
                }
            }
            catch (Exception e)
            {
                logger.Error("BDManagerBaseClass Error Configure", e);
                throw e;
            }
            // Mappings must be added before BuildSessionFactory, because the factory is built from
            // whatever the configuration holds at that moment.
            LoadDomainAssemblysToConfiguration(nHibernateConfiguration);

            // SQLite paths in the connection string are made relative to the configuration folder;
            // this must happen before BuildSessionFactory so the factory opens the file there.
            string cfgDriverClass;
            // TryGetValue leaves cfgDriverClass null when the key is missing. Both comparisons are
            // then false and the configuration is treated as SQL Server, matching the rule of
            // _IsSqlServer.
            nHibernateConfiguration.Properties.TryGetValue("connection.driver_class", out cfgDriverClass);
            bool cfgPgSql = cfgDriverClass == "NHibernate.Driver.NpgsqlDriver";
            bool cfgSQLite = cfgDriverClass == "NHibernate.Driver.SQLite20Driver";
            bool cfgSqlServer = !cfgPgSql && !cfgSQLite;
            if (cfgSQLite)
                nHibernateConfiguration.Properties["connection.connection_string"] = nHibernateConfiguration.Properties["connection.connection_string"].Replace("Data Source=", "Data Source=" + ConfigurationBase.ApplicationConfigurationFolder + "\\");

            logger.Info("BDManagerBaseClass connString " + HidePassword(nHibernateConfiguration.Properties["connection.connection_string"]));

            try
            {
                // The dictionary was replaced at the top of the constructor, so this Add cannot
                // meet an existing key.
                factory.Add(DEFAULT_FACTORY_NAME, nHibernateConfiguration.BuildSessionFactory());
            }
            catch (Exception ex)
            {
                logger.Error("BDManagerBaseClass sessionManager", ex);
                throw;
            }
            // _instance is set only after the factory builds successfully. Script generation below
            // can fail without failing construction, because those errors are only logged.
            _instance = this;
            try
            {
                // The script branch follows the engine of the loaded configuration. DatabaseName
                // and the post-processing in GetUpdateDomainSchema read the application config
                // instead, so the two agree only when the loaded file and the application config
                // name the same engine.
                if (cfgSqlServer)
                {
                    var sqlBasePath = Path.Combine(ConfigurationBase.ApplicationConfigurationFolder, "init.sql");

                    // SqlConnectionStringBuilder parses keys case-insensitively and accepts
                    // synonyms such as Database. It can therefore find a catalog where the string
                    // search in DatabaseName would not.
                    File.WriteAllText(sqlBasePath, GenerateResetInitSQL(nHibernateConfiguration, new System.Data.SqlClient.SqlConnectionStringBuilder(nHibernateConfiguration.Properties["connection.connection_string"]).InitialCatalog));

                    var sqlUpdatePath = Path.Combine(ConfigurationBase.ApplicationConfigurationFolder, "update.sql");

                    // SchemaUpdate reads the live database's metadata, so the constructor connects
                    // to the database here. An unreachable server is only logged by the catch
                    // below.
                    var sqlUpdate = GetUpdateDomainSchema(nHibernateConfiguration);
                    // update.sql is written only when there are changes, so an older update.sql
                    // from an earlier run can remain in place.
                    if (!String.IsNullOrEmpty(sqlUpdate))
                        File.WriteAllText(sqlUpdatePath, sqlUpdate);
                }
                else if (cfgPgSql)
                {
                    var sqlBasePath = Path.Combine(ConfigurationBase.ApplicationConfigurationFolder, "init.sql");

                    // PostgreSQL uses GenerateResetInitPgSQL, which builds on the ';'-delimited
                    // SQLite-style script.
                    File.WriteAllText(sqlBasePath, GenerateResetInitPgSQL(nHibernateConfiguration, DatabaseName));

                    var sqlUpdatePath = Path.Combine(ConfigurationBase.ApplicationConfigurationFolder, "update.sql");

                    var sqlUpdate = GetUpdateDomainSchema(nHibernateConfiguration);
                    if (!String.IsNullOrEmpty(sqlUpdate))
                        File.WriteAllText(sqlUpdatePath, sqlUpdate);
                }
                else if (cfgSQLite)
                {
                    var sqlBasePath = Path.Combine(ConfigurationBase.ApplicationConfigurationFolder, "init.sql");

                    // SQLite gets one statement per line, the form that ExecuteInitSQLite runs
                    // line by line.
                    File.WriteAllText(sqlBasePath, GenerateResetInitSQLLite(nHibernateConfiguration));

                    var sqlUpdatePath = Path.Combine(ConfigurationBase.ApplicationConfigurationFolder, "update.sql");

                    var sqlUpdate = GetUpdateDomainSchema(nHibernateConfiguration);
                    if (!String.IsNullOrEmpty(sqlUpdate))
                        File.WriteAllText(sqlUpdatePath, sqlUpdate);

                }
                else
                    throw new NotSupportedException("Not supported data base engine!");
            }
            catch (Exception e)
            {
                // Any failure while generating or writing scripts is swallowed after logging. A
                // constructed instance therefore does not prove that init.sql exists or is
                // current.
                logger.Error("BDManagerBaseClass WriteAllText", e);
            }
        }

        /// <summary>
        /// Starts from GenerateResetInitSQLLite's ';'-delimited, one-statement-per-line output.
        /// Both replacements are case-sensitive, so only lowercase 'drop table ' and 'drop sequence
        /// ' gain 'if exists'.
        /// </summary>
        private string GenerateResetInitPgSQL(Configuration nHibernateConfiguration, string p)
        {
            // PostgreSQLDialect drops without "if exists", which stops the script on a new database.
            return GenerateResetInitSQLLite(nHibernateConfiguration).Replace("drop table ", "drop table if exists ").Replace("drop sequence ", "drop sequence if exists ");
        }

        /// <summary>
        /// Turns the mapping attributes of one assembly into hbm XML and adds it to config. The XML
        /// is cached in the configuration folder, so later starts skip serialization while the DLL
        /// is unchanged.
        /// </summary>
        private static void LoadAssembly(Configuration config, String filePath)
        {
            try
            {
                // Both branches fill this stream with the same XML text, from the cache file or
                // from the serializer, so the single AddInputStream call at the end serves both.
                var s = new MemoryStream();

                var file = new FileInfo(filePath);
                var dir = ConfigurationBase.ApplicationConfigurationFolder;
                if (!Directory.Exists(dir))
                    Directory.CreateDirectory(dir);

                var fileNoExt = Path.GetFileNameWithoutExtension(filePath);
                // The cached mapping XML is keyed by the DLL's last-write ticks, so rebuilding the
                // assembly forces new serialization and removes older cached copies matching
                // "<name>.*.xml".
                var tempPath = Path.Combine(dir, fileNoExt + "." + file.LastWriteTime.Ticks + ".xml");

                if (File.Exists(tempPath))
                {
                    // On a cache hit the XML is copied into the memory stream, which is then
                    // rewound before it is handed to NHibernate.
                    var readStream = new StreamReader(tempPath);
                    var writeStream = new StreamWriter(s);
                    writeStream.Write(readStream.ReadToEnd());
                    writeStream.Flush();
                }
                else
                {
                    // Runs only on a cache miss. For ShopDomain.dll the pattern 'ShopDomain.*.xml'
                    // removes cached copies from earlier builds; a file that cannot be deleted is
                    // logged and skipped.
                    var deleteOldPath = Directory.GetFiles(dir, fileNoExt + ".*.xml");
                    foreach (var oldFile in deleteOldPath)
                    {
                        try
                        {
                            File.Delete(oldFile);
                        }
                        catch (Exception e)
                        {
                            logger.Error("Unable to delete old NHibernate mapping file: " + oldFile + " - Cause: " + e.Message);
                        }
                    }

                    // Validate is set on the shared default serializer, so the setting stays in
                    // effect for every later use of HbmSerializer.Default in the process.
                    NHibernate.Mapping.Attributes.HbmSerializer.Default.Validate = true;
                    // Assembly.LoadFile loads the DLL from this exact path so its attributes can
                    // be read.
                    NHibernate.Mapping.Attributes.HbmSerializer.Default.Serialize(s, Assembly.LoadFile(filePath));
                    // Serialize leaves the position at the end, so the stream is rewound before
                    // its text is copied into the cache file.
                    s.Position = 0;
                    var readStream = new StreamReader(s);
                    File.WriteAllText(tempPath, readStream.ReadToEnd());
                }
                // On a cache miss the reader's ReadToEnd has also left the stream at its end, so
                // this second rewind is needed on that path too.
                s.Position = 0;
                config.AddInputStream(s);
            }
            catch (ReflectionTypeLoadException ex)
            {
                var loaderErrors = string.Empty;
                int num = 0;

                foreach (Exception e in ex.LoaderExceptions)
                {
                    num++;
                    loaderErrors += ("Exception " + num + ": " + e.Message + "\n");
                }
                logger.Error("ReflectionTypeLoadException " + loaderErrors);
            }
            catch (Exception e)
            {
                logger.Error("Error Loading Assembly", e);
                throw;
            }
        }

        /// <summary>
        /// Unlike NewISessionScope, useTransaction defaults to true here. The factory name, rather
        /// than DEFAULT_FACTORY_NAME, goes to SessionScope.
        /// </summary>
        public ISessionScope NewNamedISessionScope(string name, bool useTransaction = true)
        {
            // Named factories are created on first use from "<name>.xml". The check-then-add is
            // not synchronized, so two concurrent first uses can make Dictionary.Add throw on the
            // duplicate key.
            if (!SessionFactory.ContainsKey(name))
            {
                CreateSessionFactory(name);
            }
            var newScope = new SessionScope(useTransaction, name);
            return newScope;
        }

        /// <summary>
        /// Builds a named factory from '&lt;name&gt;.xml' with the same mapping assemblies as the
        /// default one. It does not rewrite SQLite paths, generate scripts or keep the
        /// configuration, as the constructor does.
        /// </summary>
        private static void CreateSessionFactory(string name)
        {
            var nhibernateConfiguration = new Configuration();
            try
            {
                var customPath = Path.Combine(ConfigurationBase.ApplicationDatabaseConnectionFolder, name + ".xml");
                nhibernateConfiguration.Configure(customPath);
            }
            catch (Exception e)
            {
                logger.Error("BDManagerBaseClass Error Configure", e);
                throw e;
            }

            LoadDomainAssemblysToConfiguration(nhibernateConfiguration);
            logger.InfoFormat("BDManagerBaseClass connectionString for named Factory[{0}] = {1}", name, HidePassword(nhibernateConfiguration.Properties["connection.connection_string"]));

            try
            {
                // Add throws ArgumentException if name is already present; that exception is
                // logged and rethrown like a build failure.
                factory.Add(name, nhibernateConfiguration.BuildSessionFactory());
            }
            catch (Exception ex)
            {
                logger.Error("BDManagerBaseClass sessionManager", ex);
                throw;
            }
        }

        private static void LoadDomainAssemblysToConfiguration(Configuration nHibernateConfiguration)
        {
            // RelativeSearchPath is used when the application domain sets one. Otherwise it is
            // empty or null, and the application's base directory is searched instead.
            string baseDirectory = AppDomain.CurrentDomain.RelativeSearchPath;
            logger.Info("BDManagerBaseClass baseDirectory " + baseDirectory);

            if (string.IsNullOrEmpty(baseDirectory))
                baseDirectory = AppDomain.CurrentDomain.BaseDirectory;

            logger.Info("BDManagerBaseClass baseDirectory " + baseDirectory);

            // Only the top directory is searched. GetFiles returns paths already rooted in
            // baseDirectory, so the Path.Combine below returns each path unchanged.
            var files = Directory.GetFiles(baseDirectory, "*Domain.dll");
            foreach (var file in files)
            {
                logger.Info("BDManagerBaseClass Loading Assembly: " + file);
                LoadAssembly(nHibernateConfiguration, Path.Combine(baseDirectory, file));
            }
        }

        public ISessionScope NewISessionScope()
        {
            // The parameterless overload opens a scope without a transaction.
            return NewISessionScope(false);
        }

        /// <summary>
        /// The three flags are ORed into SessionScope's first argument. For example, (false, true,
        /// false) passes true, exactly as useTransaction=true would, and only all-false passes
        /// false.
        /// </summary>
        public ISessionScope NewISessionScope(bool useTransaction = false, bool readOnly = false, bool closeSessionAtEnd = false)
        {
            var newScope = new SessionScope(useTransaction || readOnly || closeSessionAtEnd, DEFAULT_FACTORY_NAME);
            return newScope;
        }

        /// <summary>
        /// Produces the SQL Server init script: a use line, the shared drop block from
        /// SQLFeatures2, then SchemaExport's statements with its own drop statements filtered out.
        /// </summary>
        public static String GenerateResetInitSQL(Configuration config, string DBName)
        {
            var schemaExport = new SchemaExport(config);
            var tempFile = System.IO.Path.GetTempFileName();
            schemaExport.SetOutputFile(tempFile);
            // Create(false, false) neither echoes the script to the console nor runs it, so with
            // SetOutputFile the statements only go to the temporary file.
            schemaExport.Create(false, false);
            var scripts = System.IO.File.ReadAllLines(tempFile);
            StringBuilder result = new StringBuilder();
            // The first line is always "use <DBName>"; ExecuteInitSQL relies on this and
            // overwrites line 0 with a quoted name before running the script.
            result.Append("use " + DBName + "\r\n");
            var dropSQL = CalviNor.DALManager.SQLFeatures2.drop;
            result.Append(dropSQL + "\r\n");
            bool found = false;

            // No delimiter is set, so the exported lines carry no ';'. Each kept line is copied as
            // it stands and ends with a bare \n.
            foreach (string script in scripts)
            {
                if (!string.IsNullOrEmpty(script))
                {

                    // SchemaExport also emits its own drop statements (constraint drops, "if
                    // exists" guards, DROP VIEW). These are filtered out so only the shared drop
                    // block and the create statements remain.
                    var validScript = true;
                    if (script.Contains("drop constraint"))
                        validScript = false;
                    if (script.Trim().StartsWith("if exists") || script.Trim().StartsWith("IF  EXISTS"))
                        validScript = false;
                    if (script.Contains("DROP VIEW"))
                        validScript = false;

                    // Drops of the the_geom column are kept only after the first "create table"
                    // line has been seen; earlier ones belong to the drop phase that is already
                    // replaced by the SQLFeatures2 drop block.
                    if (script.Contains("DROP COLUMN [the_geom]") && !found)
                        validScript = false;

                    if (validScript)
                        result.Append(script + "\n");

                    if (script.Trim().StartsWith("create table"))
                        found = true;
                }
            }
            // The temporary file from GetTempFileName is removed once its lines are in memory.
            File.Delete(tempFile);
            return result.ToString();
        }
        /// <summary>
        /// Produces ';'-terminated statements, one per line. The lines 'create table A (', 'Id
        /// INTEGER,' and 'primary key (Id));' are appended as they stand and come out as 'create
        /// table A (Id INTEGER,primary key (Id));' with one line break.
        /// </summary>
        public static String GenerateResetInitSQLLite(Configuration config)
        {
            var schemaExport = new SchemaExport(config);
            var tempFile = System.IO.Path.GetTempFileName();

            schemaExport.SetDelimiter(";");
            schemaExport.SetOutputFile(tempFile);
            schemaExport.Create(false, false);
            var scripts = System.IO.File.ReadAllLines(tempFile);
            StringBuilder result = new StringBuilder("");
            bool found = false;

            foreach (string script in scripts)
            {
                // Empty lines are dropped but also clear found. The next line then gets a line
                // break even if the open statement has not reached its ';'.
                if (!string.IsNullOrEmpty(script))
                {

                    // Consecutive lines of one create table statement are joined without line
                    // breaks until the line ending in ';'. Each finished statement then sits on a
                    // single line, which ExecuteInitSQLite needs because it runs the file line by
                    // line.
                    if (script.Trim().StartsWith("create table"))
                        found = true;

                    if (script.EndsWith(";"))
                        found = false;

                    // A ';'-terminated line clears found before this test. The closing line of a
                    // statement, and any single-line statement, therefore ends with AppendLine.
                    if (found)
                        result.Append(script);
                    else
                        result.AppendLine(script);



                }
                else
                    found = false;
            }
            File.Delete(tempFile);
            return result.ToString();
        }

        /// <summary>
        /// Returns the text SchemaUpdate prints for bringing the database of localConfig in line
        /// with its mappings; when nothing differs, nothing is printed and the text is empty.
        /// </summary>
        private static String GetUpdateDomainSchema(Configuration localConfig)
        {
            String result;

            // SchemaUpdate.Execute(true, false) prints its script to the console, so Console.Out
            // is swapped for a memory writer and restored afterwards. Locking Console.Out keeps
            // two concurrent calls from capturing each other's output.
            lock (Console.Out)
            {
                SchemaUpdate v = new SchemaUpdate(localConfig);
                Console.Out.Flush();
                TextWriter standardOut = Console.Out;
                var myWriter = new MemoryStream();
                StreamWriter sw = new StreamWriter(myWriter);
                Console.SetOut(sw);
                // script=true, doUpdate=false: the differences are only printed, never applied to
                // the database.
                v.Execute(true, false);
                // The writer is flushed before Console.Out is restored, otherwise buffered output
                // could still be missing from the memory stream.
                sw.Flush();
                Console.SetOut(standardOut);

                myWriter.Seek(0, SeekOrigin.Begin);
                StreamReader sr = new StreamReader(myWriter);
                result = sr.ReadToEnd();
                sr.Close();
                sr.Dispose();
                sw.Close();
                sw.Dispose();
                myWriter.Dispose();
            }
            // The engine used for the post-processing is read from the application config, not
            // from localConfig.
            if (_IsSqlServer)
            {
                return result;
            }
            else
            {
                // For PostgreSQL and SQLite every line break becomes a statement separator; SQL
                // Server output is returned unchanged with its line breaks.
                result = result.Replace("\r\n", ";");
                if (_IsPgSqlServer)
                {
                    // PostgreSQL drops the sequence creation from the update script, so running
                    // the script again does not try to create hibernate_sequence a second time.
                    result = result.Replace("create sequence hibernate_sequence;", "");
                }
                return result;
            }
        }
        /// <summary>
        /// Sends the entire file as one command text on the default scope of the framework
        /// instance, so the engine must accept several statements in one command. A 'use' line in
        /// the file is run as written.
        /// </summary>
        public static void ResetDataBase(string PathToSQLScript)
        {
            using (var scope = PT.FrameworkIntegration.DAL.BDManagerBaseClass.GetInstance().NewISessionScope(false))
            {
                var sqlScript = File.ReadAllText(PathToSQLScript);
                var command = scope.Session.Connection.CreateCommand();
                command.CommandText = sqlScript;
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Uses the same single-command execution as ResetDataBase, for script text passed in
        /// directly; errors propagate to the caller.
        /// </summary>
        public static void ExecuteSQL(string sqlScript)
        {
            using (var scope = PT.FrameworkIntegration.DAL.BDManagerBaseClass.GetInstance().NewISessionScope(false))
            {
                var command = scope.Session.Connection.CreateCommand();
                command.CommandText = sqlScript;
                command.ExecuteNonQuery();
            }

        }

        /// <summary>
        /// Asks whether the current process's Windows identity is in the built-in Administrators
        /// role.
        /// </summary>
        public static bool UserAdministrator()
        {
            var wi = WindowsIdentity.GetCurrent();
            var wp = new WindowsPrincipal(wi);
            bool isAdmin = wp.IsInRole(WindowsBuiltInRole.Administrator);
            return isAdmin;
        }

        /// <summary>
        /// Prepares the SQL Server database in steps: check rights, connect, find the database and
        /// drop it if forced. It then creates it if absent, enables CLR and deploys geospatial
        /// support on major version 9, runs init.sql on a new database or a schema diff on an
        /// existing one, and grants permissions. It returns an empty string on success, otherwise
        /// the error text. dataBaseCreated is true only after step 3 created the database.
        /// </summary>
        public static string SetupDataBaseSQLServer(bool forceNewDataBase, out bool dataBaseCreated)
        {
            logger.Debug("SetupDataBaseSQLServer: Started");
            dataBaseCreated = false;
            string result, resultOP, userID, pass;
            // Server name and credentials come from the application config's connection string. An
            // empty userID later selects Windows authentication in CheckForServer.
            resultOP = GetConnectionElements(out userID, out pass);
            logger.Debug("Server name: " + resultOP);
            Server srv;
            Database database;
            WindowsIdentity wi = WindowsIdentity.GetCurrent();
            WindowsPrincipal principal = new WindowsPrincipal(wi);
            logger.Info("Step 0");
            CreateNewDataBaseStepIdentification(wi, principal);
            string returnResult;
            // Without Administrator membership nothing on the server is touched, and the message
            // is returned with dataBaseCreated still false.
            if (!principal.IsInRole(WindowsBuiltInRole.Administrator))
            {
                returnResult = "You don't have administrator rights.";
            }
            else
            {
                logger.Info("Step 1");
                result = CheckForServer(resultOP, userID, pass, out srv);
                if (!string.IsNullOrEmpty(result))
                {
                    logger.Error(result);
                    returnResult = result;
                }
                else
                {
                    logger.Info("Step 2");
                    // A non-empty result here only means the lookup threw. A database that does
                    // not exist is reported by database being null with an empty result.
                    result = CheckForDataBase(srv, DatabaseName, out database);
                    if (!string.IsNullOrEmpty(result))
                    {
                        logger.Error(result);
                        returnResult = result;
                    }
                    else
                    {
                        logger.Info("Step 2a");
                        // forceNewDataBase drops only a database that exists. Setting database to
                        // null afterwards sends the flow into creation in step 3.
                        if (database != null && forceNewDataBase)
                        {
                            result = DeleteDataBase(srv, database);
                            if (!string.IsNullOrEmpty(result))
                            {
                                logger.Error(result);
                                returnResult = result;
                                // Each failing step after step 2 returns at once, so later steps
                                // such as granting permissions are skipped.
                                return returnResult;
                            }
                            database = null;
                        }


                        logger.Info("Step 3");
                        if (database == null)
                        {
                            result = CreateNewDataBase(srv, DatabaseName, out database);
                            if (!string.IsNullOrEmpty(result))
                            {
                                logger.Error(result);
                                returnResult = result;
                                return returnResult;
                            }
                            dataBaseCreated = true;
                        }

                        logger.Info("Step 4");
                        // CLR enabling and the msscmd geospatial deploy run only when the server
                        // major version is 9.
                        if (srv.VersionMajor == 9)
                        {
                            result = EnableCLR(database);
                            if (!string.IsNullOrEmpty(result))
                            {
                                logger.Error(result);
                                returnResult = result;
                                return returnResult;
                            }
                        }

                        logger.Debug("Step 5");
                        if (srv.VersionMajor == 9)
                        {
                            result = MakeGeoSpatial(resultOP, DatabaseName);
                            if (!string.IsNullOrEmpty(result))
                            {
                                logger.Error(result);
                                returnResult = result;
                                return returnResult;
                            }
                        }


                        logger.Debug("Step 6 (optional)");
                        if (dataBaseCreated)
                        {
                            logger.Debug("Step 6");
                            // CreateInitSQL only opens and closes a scope on the singleton; it
                            // succeeds only if the instance, and the init.sql it writes during
                            // construction, can be obtained.
                            result = CreateInitSQL();
                            if (!string.IsNullOrEmpty(result))
                            {
                                logger.Error("Error creating INIT SQL. Suggestion: Run twice");
                                returnResult = result;
                                return returnResult;
                            }
                            logger.Debug("Step 7");
                            result = ExecuteInitSQL(database);
                            if (!string.IsNullOrEmpty(result))
                            {
                                logger.Error("Error executing INIT SQL. Suggestion: Run twice");
                                returnResult = result;
                                return returnResult;
                            }
                        }
                        else
                        {
                            logger.Debug("Step 6 and 7 skiped)");
                            // An existing database is brought up to date with a schema diff
                            // instead of running init.sql.
                            result = UpdateDataBase(resultOP, DatabaseName);
                            if (!string.IsNullOrEmpty(result))
                            {
                                logger.Error(result);
                                returnResult = result;
                                return returnResult;
                            }
                        }

                        logger.Debug("Step 8");
                        // Permissions are granted in both the new and the existing case. A failure
                        // here still reaches the final return with its error text instead of
                        // returning early.
                        result = GrantPermissions(DatabaseName, srv);
                        if (!string.IsNullOrEmpty(result))
                        {
                            logger.Error(result);
                            returnResult = result;
                        }
                        else
                        {
                            logger.Debug("Steps: Complete");
                            returnResult = string.Empty;
                        }
                    }
                }
            }
            return returnResult;
        }

        /// <summary>
        /// Only writes the operating system, machine, runtime and user details to the log at Info
        /// level; it returns nothing and changes nothing.
        /// </summary>
        public static void CreateNewDataBaseStepIdentification(WindowsIdentity wi, WindowsPrincipal principal)
        {
            logger.Info("System and User authentication");
            logger.Info("Operative System: " + Environment.OSVersion);
            logger.Info("Machine Name: " + Environment.MachineName);
            logger.Info("Version: " + Environment.Version);
            logger.Info("UserName: " + Environment.UserName);
            logger.Info("UserDomainName: " + Environment.UserDomainName);
            logger.Info("User name: " + principal.Identity.Name);
            logger.Info("User type : " + principal.Identity.AuthenticationType);
        }

        /// <summary>
        /// Returns an empty string with server set on success. An empty user connects with Windows
        /// authentication, otherwise with SQL authentication using user and pass. On failure server
        /// may still hold the object created before the error, so callers check the returned text
        /// first.
        /// </summary>
        public static string CheckForServer(string serverName, string user, string pass, out Microsoft.SqlServer.Management.Smo.Server server)
        {
            server = null;
            try
            {
                logger.Info("CheckForServer: Start");
                ServerConnection srvconn;
                if (string.IsNullOrEmpty(user))
                    srvconn = new ServerConnection(serverName);
                else
                    srvconn = new ServerConnection(serverName, user, pass);
                server = new Server(srvconn);
                // Reading Databases.Count forces a real connection, so an unreachable server or
                // bad credentials fail here instead of in a later step.
                int side = server.Databases.Count;
                logger.Info("CheckForServer: Done");
                return string.Empty;
            }
            catch (Exception ex)
            {
                logger.Error("CheckForServer", ex);
                return "Error checking for server\n\r" + ex.ToString();
            }
        }

        /// <summary>
        /// An empty result with database null means the server has no database of that name. The
        /// out value is set only when Databases.Contains finds it.
        /// </summary>
        public static string CheckForDataBase(Microsoft.SqlServer.Management.Smo.Server server, string dataBaseName, out Microsoft.SqlServer.Management.Smo.Database database)
        {
            database = null;
            try
            {
                logger.Info("CheckForDataBase: Start");
                if (server.Databases.Contains(dataBaseName))
                    database = server.Databases[dataBaseName];
                logger.Info("CheckForDataBase: Done");
                return string.Empty;
            }
            catch (Exception ex)
            {
                logger.Error("CheckForDataBase", ex);
                return "Error checking for server\n\r" + ex.ToString();
            }
        }
        /// <summary>
        /// Creates the database with SMO's default settings. If Create throws, database still
        /// refers to the uncreated object, so the returned text must be checked before using it.
        /// </summary>
        public static string CreateNewDataBase(Microsoft.SqlServer.Management.Smo.Server server, string dataBaseName, out Microsoft.SqlServer.Management.Smo.Database database)
        {
            database = null;
            try
            {
                logger.Info("CreateNewDataBase: Start");
                database = new Microsoft.SqlServer.Management.Smo.Database(server, dataBaseName);
                database.Create();
                logger.Info("CreateNewDataBase: Done");
                return string.Empty;
            }
            catch (Exception ex)
            {
                logger.Error("CreateNewDataBase", ex);
                return "Error creating database\n\r" + ex.ToString();
            }
        }
        /// <summary>
        /// Drops the given database through SMO. SQL Server refuses to drop a database that is in
        /// use, and that error comes back as the returned text.
        /// </summary>
        public static string DeleteDataBase(Microsoft.SqlServer.Management.Smo.Server srv, Database DB)
        {
            try
            {
                logger.Info("DeleteDataBase: Start");
                DB.Drop();
                logger.Info("DeleteDataBase: Done");
                return string.Empty;
            }
            catch (Exception ex)
            {
                logger.Error("DeleteDataBase", ex);
                return "Error dropping database\n\r" + ex.ToString();
            }
        }
        /// <summary>
        /// Both batches switch to master, so they change server-wide settings whichever database
        /// object runs them. The closing sp_configure lists the settings, and ExecuteNonQuery
        /// discards that output.
        /// </summary>
        public static string EnableCLR(Database database)
        {
            try
            {
                logger.Info("EnableCLR: Start");
                database.ExecuteNonQuery("USE master; EXEC sp_configure 'show advanced options' , '1'; RECONFIGURE; EXEC sp_configure;");
                database.ExecuteNonQuery("USE master; EXEC sp_configure 'clr enabled' , '1'; RECONFIGURE; EXEC sp_configure;");

                logger.Info("EnableCLR: Done");
                return string.Empty;
            }
            catch (Exception ex)
            {
                logger.Error("EnableCLR: Failed", ex);
                return "Error enabling CLR\n\r" + ex.ToString();
            }
        }
        /// <summary>
        /// Runs Deploy\msscmd.exe under the application's base directory, with that folder as the
        /// working directory. For server '.\SQLEXPRESS' and database 'Shop' the arguments are
        /// '-deploy -server=.\SQLEXPRESS -db=Shop'.
        /// </summary>
        public static string MakeGeoSpatial(string ServerName, string DatabaseName)
        {
            Process msscmd = new Process();
            try
            {
                logger.Info("MakeGeoSpatial: Start");
                string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Deploy");
                msscmd.StartInfo.UseShellExecute = false;
                msscmd.StartInfo.CreateNoWindow = true;

                msscmd.StartInfo.WorkingDirectory = dir;
                msscmd.StartInfo.FileName = dir + "\\msscmd.exe";
                msscmd.StartInfo.Arguments = "-deploy -server=" + ServerName + " -db=" + DatabaseName;
                msscmd.Start();
                // Waits for the tool to exit without checking its exit code; only a failure to
                // start the process is reported as an error.
                msscmd.WaitForExit();
                logger.Info("MakeGeoSpatial: Done");
                return string.Empty;
            }
            catch (Exception ex)
            {
                logger.Error("MakeGeoSpatial: Fail", ex);
                return "Error MakeGeoSpatial\n\r" + ex.ToString();
            }
        }
        /// <summary>
        /// The using block is empty. The result depends only on GetInstance and NewISessionScope
        /// not throwing, and any exception becomes the returned error text.
        /// </summary>
        public static string CreateInitSQL()
        {
            try
            {
                logger.Info("CreateInitSQL: Start");
                using (PT.FrameworkIntegration.DAL.ISessionScope scope = PT.FrameworkIntegration.DAL.BDManagerBaseClass.GetInstance().NewISessionScope())
                {
                }
                logger.Info("CreateInitSQL: Done!");
                return string.Empty;
            }
            catch (Exception e)
            {
                logger.Error("CreateInitSQL: Fail", e);
                return "Error CreateInitSQL\n\r" + e.ToString();
            }
        }

        public static string ExecuteInitSQL(Database dataBase)
        {
            try
            {
                logger.Info("ExecuteInitSQL: Start");
                string[] contents = File.ReadAllLines(Path.Combine(ConfigurationBase.ApplicationConfigurationFolder, "init.sql"));
                // Replaces the "use" line written by GenerateResetInitSQL with a bracket-quoted
                // name, so database names containing spaces or ']' still parse.
                contents[0] = "use " + QuoteIdentifier(dataBase.Name);
                StringBuilder allSQL = new StringBuilder();

                foreach (string line in contents)
                {
                    allSQL.AppendLine(line);
                }
                dataBase.ExecuteNonQuery(allSQL.ToString());
                logger.Info("ExecuteInitSQL: Done!");
                return string.Empty;
            }
            catch (Exception e)
            {
                logger.Error("ExecuteInitSQL: Fail", e);
                return "Error ExecuteInitSQL\n\r" + e.ToString();
            }
        }

        /// <summary>
        /// Opens the SQLite file directly, outside NHibernate, and runs each line of init.sql as
        /// its own command. This relies on GenerateResetInitSQLLite writing one statement per line.
        /// The first failing line stops the run, and its exception text is returned.
        /// </summary>
        public static string ExecuteInitSQLite(string dataBaseName)
        {
            try
            {
                var sqLiteStr = new SQLiteConnection("Data Source=" + dataBaseName +
                    ";Version=3;New=True;");
                sqLiteStr.Open();
                string[] contents = File.ReadAllLines(Path.Combine(ConfigurationBase.ApplicationConfigurationFolder, "init.sql"));
                foreach (var contentComandText in contents)
                {
                    var Stat1 = new SQLiteCommand(contentComandText, sqLiteStr);
                    Stat1.ExecuteNonQuery();
                }
                sqLiteStr.Close();
                return string.Empty;
            }
            catch (Exception ex)
            {
                return ex.ToString();
            }
        }

        /// <summary>
        /// Computes the diff between the mappings in the application's base directory and the given
        /// database, and prefixes it with a USE of the quoted name, for example 'USE [Shop]\r\n'.
        /// It then runs everything as one command on the default scope; when there is no
        /// difference, nothing is executed.
        /// </summary>
        public static string UpdateDataBase(string serverName, string dataBaseName)
        {
            try
            {
                logger.Info("UpdateSQL: Start");

                // Credentials are read again from the application config, while the server name
                // comes from the caller.
                GetConnectionElements(out var userID, out var pass);
                var sqlUpdate = ValidateDomain(AppDomain.CurrentDomain.BaseDirectory, dataBaseName, serverName, userID, pass);
                logger.Info("UpdateSQL: Script generated");

                if (sqlUpdate != string.Empty)
                {
                    sqlUpdate = "USE " + QuoteIdentifier(dataBaseName) + "\r\n" + sqlUpdate;
                }
                else
                {
                    logger.Info("UpdateSQL: Done - No update needed");
                    return string.Empty;
                }

                logger.Info("UpdateSQL: Start executing");
                // The USE prefix selects the target database, whichever database the session's
                // connection opened on.
                using (var scope = PT.FrameworkIntegration.DAL.BDManagerBaseClass.Instance.NewISessionScope(false))
                {
                    var command = scope.Session.Connection.CreateCommand();
                    command.CommandText = sqlUpdate;
                    command.ExecuteNonQuery();
                }
                logger.Info("UpdateSQL: Done - Update executed");
                return string.Empty;

            }
            catch (Exception e)
            {
                logger.Error("UpdateSQL: Fail", e);
                return "Error UpdateSQL\n\r" + e.ToString();
            }
        }

        /// <summary>
        /// Finds the Users group login, then adds it as a database user and to five fixed database
        /// roles. All of this runs as one script on the default scope; for database 'Shop' the
        /// script starts 'USE [Shop]' followed by sp_grantdbaccess for that login.
        /// </summary>
        public static string GrantPermissions(string DatabaseName, Server srv)
        {
            logger.Info("GrantPermissions: Start");

            string serverUsername;
            // Looks for the built-in Users group login under its English name and then its
            // Portuguese one; any other localized name yields "User not found".
            if (srv.Logins.Contains(@"BUILTIN\" + "USERS"))
            {
                serverUsername = @"BUILTIN\" + "USERS";
                logger.Info("GrantPermissions: Executing! (User found: " + serverUsername);
            }
            else if (srv.Logins.Contains(@"BUILTIN\" + "UTILIZADORES"))
            {
                serverUsername = @"BUILTIN\" + "UTILIZADORES";
                logger.Info("GrantPermissions: Executing! (User found: " + serverUsername);
            }
            else
            {
                logger.Error("GrantPermissions: User not found.");
                return "GrantPermissions: User not found.";
            }

            string quotedDatabaseName = QuoteIdentifier(DatabaseName);
            string sqlScript = "USE " + quotedDatabaseName + "\r\n";
            sqlScript += "EXEC sp_grantdbaccess '" + serverUsername + "'\r\n";
            //Fixed-Database Roles
            sqlScript += "USE " + quotedDatabaseName + "\r\n";
            sqlScript += "EXEC sp_addrolemember N'db_owner', '" + serverUsername + "'\r\n";
            sqlScript += "USE " + quotedDatabaseName + "\r\n";
            sqlScript += "EXEC sp_addrolemember N'db_accessadmin', '" + serverUsername + "'\r\n";
            sqlScript += "USE " + quotedDatabaseName + "\r\n";
            sqlScript += "EXEC sp_addrolemember N'db_backupoperator', '" + serverUsername + "'\r\n";
            sqlScript += "USE " + quotedDatabaseName + "\r\n";
            sqlScript += "EXEC sp_addrolemember N'db_ddladmin', '" + serverUsername + "'\r\n";
            sqlScript += "USE " + quotedDatabaseName + "\r\n";
            sqlScript += "EXEC sp_addrolemember N'db_securityadmin', '" + serverUsername + "'\r\n";

            logger.Info("GrantPermissions: Creating rolmembers");
            try
            {
                using (var scope = PT.FrameworkIntegration.DAL.BDManagerBaseClass.Instance.NewISessionScope(false))
                {
                    logger.Debug("GrantPermissions: Executing rolmembers");
                    var command = scope.Session.Connection.CreateCommand();
                    command.CommandText = sqlScript;
                    command.ExecuteNonQuery();
                }
                logger.Info("GrantPermissions: Done");
                return string.Empty;
            }
            catch (Exception e)
            {
                logger.Error("GrantPermissions: Fail", e);
                return "Error GrantPermissions\n\r" + e.ToString();
            }
        }

        /// <summary>
        /// PostgreSQL, as the SQLite branch: the database and its role exist already (README "Database"); a
        /// database without tables, or forceNewDataBase, gets init.sql (written by the instance), an existing one
        /// gets the tables and columns it lacks.
        /// </summary>
        public static string SetupDataBasePgSQLServer(bool forceNewDataBase, out bool dataBaseCreated)
        {
            dataBaseCreated = false;
            // CreateInitSQL runs first so that the framework instance, and with it init.sql,
            // exists before either branch. Its error text is returned unchanged.
            string result = CreateInitSQL();
            if (!string.IsNullOrEmpty(result))
                return result;
            try
            {
                if (forceNewDataBase || !ValidateDatabaseExistence())
                {
                    // A new or forced database runs init.sql as one command, and its drops carry
                    // 'if exists' from GenerateResetInitPgSQL.
                    ResetDataBase(Path.Combine(ConfigurationBase.ApplicationConfigurationFolder, "init.sql"));
                    dataBaseCreated = true;
                }
                else
                    new SchemaUpdate(((BDManagerBaseClassNH)PT.FrameworkIntegration.DAL.BDManagerBaseClass.GetInstance()).nHibernateConfiguration).Execute(false, true);
                return string.Empty;
            }
            catch (Exception ex)
            {
                logger.Error("SetupDataBasePgSQLServer", ex);
                return ex.ToString();
            }
        }

        /// <summary>
        /// Works on the file formed from the configuration folder and DatabaseName. A missing,
        /// empty or force-deleted file is recreated and then filled by ExecuteInitSQLite, but only
        /// after CreateInitSQL has succeeded.
        /// </summary>
        public static string SetupDataBaseSQLite(bool forceNewDataBase, out bool dataBaseCreated)
        {
            string result;
            String dataBaseName = "";
            dataBaseCreated = false;

            {
                // With 'app.db' in the application config and configuration folder C:\cfg, this is
                // C:\cfg\app.db, the same path the constructor writes into its connection string.
                // Path.Combine keeps a rooted name as it stands.
                dataBaseName = Path.Combine(ConfigurationBase.ApplicationConfigurationFolder, DatabaseName);
                bool dataBaseExistsAndValid;
                result = checkForDataBaseSQLite(dataBaseName, out dataBaseExistsAndValid);
                if (!string.IsNullOrEmpty(result))
                {
                    return result;
                }
                else
                {
                    // Clearing the flag after the delete makes the next block create a fresh file.
                    if (dataBaseExistsAndValid && forceNewDataBase)
                    {
                        result = deleteDataBaseSQLite(dataBaseName);
                        if (!string.IsNullOrEmpty(result))
                        {
                            return result;
                        }
                        dataBaseExistsAndValid = false;
                    }

                    if (!dataBaseExistsAndValid)
                    {
                        result = createNewDataBaseSQLite(dataBaseName);
                        if (!string.IsNullOrEmpty(result))
                        {
                            return result;
                        }
                        dataBaseCreated = true;
                    }


                    if (dataBaseCreated)
                    {
                        result = CreateInitSQL();
                        if (!string.IsNullOrEmpty(result))
                        {
                            return result;
                        }
                        // Runs against the file just made by SQLiteConnection.CreateFile, which
                        // stays at zero length until these statements fill it.
                        result = ExecuteInitSQLite(dataBaseName);
                        if (!string.IsNullOrEmpty(result))
                        {
                            return result;
                        }
                    }
                    else
                    {
                        // When the SQLite file already exists, init.sql is run as one command
                        // through the default session, which recreates the schema instead of
                        // diffing it.
                        ResetDataBase(Path.Combine(ConfigurationBase.ApplicationConfigurationFolder, "init.sql"));
                    }
                    return string.Empty;

                }
            }
        }

        /// <summary>
        /// Returns error text only when deleting or opening throws. Otherwise the result is empty,
        /// and the out flag says whether a non-empty, openable file is present.
        /// </summary>
        private static String checkForDataBaseSQLite(String dataBaseName, out bool dataBaseExistsAndValid)
        {
            if (System.IO.File.Exists(dataBaseName))
            {

                try
                {
                    System.IO.FileInfo myFile = new System.IO.FileInfo(dataBaseName);
                    // A zero-length file is deleted and treated as missing, so a fresh file is
                    // created and initialised.
                    if (myFile.Length == 0) // is empty, no need to check
                    {
                        dataBaseExistsAndValid = false;
                        System.IO.File.Delete(dataBaseName);
                    }
                    else
                    {
                        // Opening a connection only checks that the file can be opened; it does
                        // not check the schema.
                        SQLiteConnection myNewFile = new SQLiteConnection("Data Source=" + dataBaseName + ";Version=3;New=True;");
                        myNewFile.Open();
                        myNewFile.Close();
                        dataBaseExistsAndValid = true;
                    }
                }
                catch (Exception ex)
                {
                    dataBaseExistsAndValid = false;
                    return ex.ToString();
                }

                return string.Empty;
            }
            else
            {
                dataBaseExistsAndValid = false;
                return string.Empty;
            }
        }

        /// <summary>
        /// A file that does not exist counts as deleted and returns an empty string.
        /// </summary>
        private static string deleteDataBaseSQLite(string databaseName)
        {
            try
            {
                if (System.IO.File.Exists(databaseName))
                {
                    System.IO.File.Delete(databaseName);
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                return ex.ToString();
            }
        }

        /// <summary>
        /// CreateFile writes a zero-length file. If it stays empty, the next checkForDataBaseSQLite
        /// call deletes it as invalid.
        /// </summary>
        private static string createNewDataBaseSQLite(String databaseName)
        {
            try
            {
                SQLiteConnection.CreateFile(databaseName);
                return string.Empty;
            }
            catch (Exception ex)
            {
                return ex.ToString();
            }
        }

        /// <summary>
        /// Answers per engine. SQL Server needs a reachable server holding a database named
        /// DatabaseName, PostgreSQL needs at least one table in the current schema, and SQLite
        /// needs a non-empty file that opens. Errors reported by the helpers, and PostgreSQL query
        /// failures, yield false.
        /// </summary>
        public static bool ValidateDatabaseExistence()
        {
            if (_IsSqlServer)
            {
                var resultOP = GetConnectionElements(out var userID, out var pass);

                // Any connection error makes CheckForServer return text, which counts here as the
                // database not existing.
                if (string.IsNullOrEmpty(CheckForServer(resultOP, userID, pass, out var srv)))
                {
                    if (!string.IsNullOrEmpty(CheckForDataBase(srv, DatabaseName, out var database)) || database == null)
                        return false;
                    else
                        return true;
                }
                else
                    return false;

            }
            if (_IsPgSqlServer)
            {
                // PostgreSQL: the database (made with its role by the administrator) counts as existing once it
                // has tables; SetupDataBasePgSQLServer makes them.
                try
                {
                    using (var scope = PT.FrameworkIntegration.DAL.BDManagerBaseClass.GetInstance().NewISessionScope(false))
                    {
                        var command = scope.Session.Connection.CreateCommand();
                        command.CommandText = "select count(*) from information_schema.tables where table_schema = current_schema()";
                        // Convert.ToInt64 accepts whatever numeric type the driver returns for
                        // count(*).
                        return Convert.ToInt64(command.ExecuteScalar()) > 0;
                    }
                }
                catch (Exception ex)
                {
                    logger.Error("ValidateDatabaseExistence", ex);
                    return false;
                }
            }
            else
            {

                // This check can delete a zero-length database file as a side effect, through
                // checkForDataBaseSQLite.
                if (string.IsNullOrEmpty(checkForDataBaseSQLite(System.IO.Path.Combine(ConfigurationBase.ApplicationConfigurationFolder, DatabaseName), out var resultValidation)))
                {
                    if (resultValidation)
                        return true;
                    else
                        return false;
                }
                else
                    return false;

            }
        }

        private static string GetConnectionElements(out string userID, out string pass)
        {
            // Expects exact-case "Data Source=", "User Id=" and "Password=" keys. Password takes
            // everything to the end of the string, so it must be the last key; "...;User
            // Id=sa;Password=x" gives user "sa" and password "x".
            string cs = ConnectionString.Substring(ConnectionString.IndexOf("Data Source="));

            // 'Data Source=.\SQLEXPRESS;Initial Catalog=Shop;...' gives '.\SQLEXPRESS'.
            string result = cs.Substring(12, cs.IndexOf(";") - 12);
            userID = "";
            pass = "";
            // Contains is case-sensitive, so a string written with 'User ID=' leaves both values
            // empty, and callers fall back to Windows authentication.
            if (ConnectionString.Contains("User Id="))
            {
                cs = ConnectionString.Substring(ConnectionString.IndexOf("User Id="));
                userID = cs.Substring(8, cs.IndexOf(";") - 8);

                cs = ConnectionString.Substring(ConnectionString.IndexOf("Password="));
                pass = cs.Substring(9);
            }

            return result;
        }

        /// <summary>
        /// Example: 'Server=x;Password=abc;' becomes 'Server=x;Password=*****;'. $1 keeps the key's
        /// original case, and spaces before '=' are dropped, as in 'pwd =abc' becoming 'pwd=*****'.
        /// </summary>
        private static string HidePassword(string connectionString)
        {
            if (string.IsNullOrEmpty(connectionString))
                return connectionString;
            // The regex masks any password= or pwd= value up to the next ';', case-insensitive,
            // before the string is logged.
            return System.Text.RegularExpressions.Regex.Replace(connectionString, @"(password|pwd)\s*=[^;]*", "$1=*****", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Used by ExecuteInitSQL, UpdateDataBase and GrantPermissions wherever a database name
        /// goes into a USE statement.
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            if (name == null)
                return null;
            // Closing brackets are doubled inside the brackets: "a]b" becomes "[a]]b]".
            return "[" + name.Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Its signature matches ServerMessageEventHandler, so PerformFullBackup and
        /// PerformFullRestore wrap its Invoke method in that handler.
        /// </summary>
        public delegate void BackupCompleteInfo(object sender, ServerMessageEventArgs e);

        /// <summary>
        /// Its signature matches PercentCompleteEventHandler, so the backup and restore methods
        /// wrap its Invoke method in that handler for progress events.
        /// </summary>
        public delegate void BackupProgressInfo(object sender, PercentCompleteEventArgs e);

        /// <summary>
        /// Keys of DIALECTS. Dialect and GetDialect return SQL_SERVER_2008 when no template
        /// matches.
        /// </summary>
        public enum Dialects
        {
            SQL_SERVER_2008,
            POSTGREE_SQL,
            SQLLITE
        };

        public static void PerformFullBackup(string BackupName, BackupProgressInfo UpdateInfoDelegate, BackupCompleteInfo CompleteInfoDelegate)
        {
            string csOri = ConnectionString;
            var split = csOri.Split(';');
            // Server and database names are read positionally: the first two ';' segments must be
            // the server and the catalog in that order. For "Data Source=.\SQLEXPRESS;Initial
            // Catalog=Shop;..." this gives ".\SQLEXPRESS" and "Shop".
            string serverName = split[0].Substring(split[0].IndexOf("=") + 1);
            string dataBase = split[1].Substring(split[1].IndexOf("=") + 1);

            // Server(string) connects with Windows authentication, so any user and password in the
            // connection string are not used for the backup.
            Server server = new Server(serverName);
            // If the catalog does not exist, the indexer yields null and db.Name below throws.
            Database db = server.Databases[dataBase];
            Backup bk = new Backup();
            bk.BackupSetDescription = "Full Backup of  " + db.Name;
            bk.BackupSetName = BackupName;
            bk.Database = dataBase;
            BackupDeviceItem bdi;
            // BackupName is the path of the backup file as seen by the SQL Server service, not
            // necessarily by this process.
            bdi = new BackupDeviceItem(BackupName, DeviceType.File);
            bk.Devices.Add(bdi);
            // NoRecovery and TruncateOnly are set on a full backup; the backup file is named by
            // BackupName, and the device is detached again after SqlBackup returns.
            bk.NoRecovery = true;
            bk.Incremental = false;
            bk.LogTruncation = BackupTruncateLogType.TruncateOnly;
            // If either delegate argument is null, taking its Invoke method throws here, before
            // the backup starts.
            bk.PercentComplete += new PercentCompleteEventHandler(UpdateInfoDelegate.Invoke);
            bk.Complete += new ServerMessageEventHandler(CompleteInfoDelegate.Invoke);
            // A value of 1 raises PercentComplete at every percent, so the progress delegate can
            // be called up to about 100 times.
            bk.PercentCompleteNotification = 1;
            // SqlBackup blocks until the backup ends, and the progress and completion delegates
            // are raised during this call.
            bk.SqlBackup(server);
            Console.WriteLine("Full Backup complete.");
            bk.Devices.Remove(bdi);
        }

        public static void PerformFullRestore(string BackupName, BackupProgressInfo UpdateInfoDelegate, BackupCompleteInfo CompleteInfoDelegate)
        {
            string csOri = ConnectionString;
            var split = csOri.Split(';');
            string serverName = split[0].Substring(split[0].IndexOf("=") + 1);
            string dataBase = split[1].Substring(split[1].IndexOf("=") + 1);

            Server server = new Server(serverName);
            // The default session factory is closed and the database's processes are killed before
            // restoring, because SQL Server cannot replace a database that has open connections.
            BDManagerBaseClassNH.SessionFactory[DEFAULT_FACTORY_NAME].Close();
            GC.Collect();
            var activeConnections = server.Databases[dataBase].ActiveConnections;
            server.KillAllProcesses(dataBase);
            Restore res = new Restore();
            res.Database = dataBase;
            res.Action = RestoreActionType.Database;
            res.Devices.AddDevice(BackupName, DeviceType.File);
            // This value is overwritten with 1 before the restore runs.
            res.PercentCompleteNotification = 10;

            Database db = server.Databases[dataBase];
            String mdfFileName = db.PrimaryFilePath;
            // Takes only the first log file; any further log files of the current database get no
            // relocation entry.
            String ldfFileName = db.LogFiles[0].FileName;
            // ReadFileList is called twice and the code assumes row 0 is the data file and row 1
            // the log file; a backup with a different file layout maps the wrong logical names.
            String backupMdfFileName = (String)res.ReadFileList(server).Rows[0][0];
            String backupldfFileName = (String)res.ReadFileList(server).Rows[1][0];
            // The data file target is "<database>.mdf" inside the folder from PrimaryFilePath.
            res.RelocateFiles.Add(new RelocateFile(backupMdfFileName, System.IO.Path.Combine(mdfFileName, dataBase + ".mdf")));
            // The backup's log file is restored to the path of the current database's first log
            // file.
            res.RelocateFiles.Add(new RelocateFile(backupldfFileName, ldfFileName));
            // ReplaceDatabase lets the restore overwrite the existing database of the same name.
            res.ReplaceDatabase = true;

            res.PercentCompleteNotification = 1;
            res.PercentComplete += new PercentCompleteEventHandler(UpdateInfoDelegate.Invoke);
            res.Complete += new ServerMessageEventHandler(CompleteInfoDelegate.Invoke);
            res.SqlRestore(server);
        }

        /// <summary>
        /// Builds a configuration from the application config, points it at the given server and
        /// catalog, and loads every *Domain.dll from applicationPath. It returns the update script
        /// SchemaUpdate produces, or an empty string. Address '.\SQLEXPRESS', name 'Shop' and no
        /// user give 'Data Source=.\SQLEXPRESS;Initial Catalog=Shop;Integrated Security=True'.
        /// </summary>
        public static string ValidateDomain(string applicationPath, string dbName, string dbAddress, string dbUsername, string dbPassword)
        {
            string dbConnectionString = null;
            if (!string.IsNullOrEmpty(dbUsername))
            {
                // The application's NHibernate configuration is reused but pointed at the given
                // server and catalog, so the diff is computed against that database.
                dbConnectionString = "Data Source=" + dbAddress + ";Initial Catalog=" + dbName + ";User ID=" + dbUsername + "; Password=" + dbPassword;
            }
            else
            {
                dbConnectionString = "Data Source=" + dbAddress + ";Initial Catalog=" + dbName + ";Integrated Security=True";
            }
            Configuration localConfig = new Configuration();
            try
            {
                localConfig.Configure();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            localConfig.Properties["connection.connection_string"] = dbConnectionString;
            string baseDirectory = applicationPath;
            if (baseDirectory == string.Empty || baseDirectory == null)
            {
                baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            }
            var files = Directory.GetFiles(baseDirectory, "*Domain.dll");
            foreach (string file in files)
            {
                LoadAssembly(localConfig, Path.Combine(baseDirectory, file));
            }
            // SchemaUpdate connects to the given server here with the supplied credentials.
            String sqlUpdate = GetUpdateDomainSchema(localConfig);

            if (sqlUpdate == null || sqlUpdate.Length == 0)
            {
                return string.Empty;
            }
            else
            {
                return sqlUpdate;
            }
        }

        /// <summary>
        /// Returns normally if a factory can be built and a session opened, either from the
        /// application config for the exact name DEFAULT or from '&lt;namedConnection&gt;.xml'. Any
        /// failure reaches the caller as the exception itself.
        /// </summary>
        public static void TestConnection(string namedConnection)
        {
            Configuration nHibernateConfiguration;
            // Building a factory and opening a session proves the connection works; neither the
            // factory nor the session is disposed.
            if (namedConnection.Equals("DEFAULT"))
            {
                nHibernateConfiguration = new Configuration();
                nHibernateConfiguration.Configure();
                ISessionFactory sessionFactory = nHibernateConfiguration.BuildSessionFactory();
                sessionFactory.OpenSession();
            }
            else
            {
                String customPath = Path.Combine(ConfigurationBase.ApplicationDatabaseConnectionFolder, namedConnection + ".xml");
                nHibernateConfiguration = new Configuration();
                nHibernateConfiguration.Configure(customPath);
                ISessionFactory sessionFactory = nHibernateConfiguration.BuildSessionFactory();
                sessionFactory.OpenSession();
            }
        }

        private static string ReplaceTextBetweenTags(string allContent, string START_TAG, string END_TAG, string newValue)
        {
            int startTagIndex = allContent.IndexOf(START_TAG);
            int endTagIndex = allContent.IndexOf(END_TAG, startTagIndex, allContent.Length - startTagIndex);
            // The text kept before the start tag stops one character short, so the character just
            // before START_TAG is dropped. A START_TAG at index 0 makes the length -1 and throws.
            string beforeText = allContent.Substring(0, startTagIndex - 1);
            string afterText = allContent.Substring(endTagIndex + END_TAG.Length, allContent.Length - (endTagIndex + END_TAG.Length));
            string returnText = String.Format("{0}{1}{2}{3}{4}", beforeText, START_TAG, newValue, END_TAG, afterText);
            return returnText;
        }

        /// <summary>
        /// Dialect and GetDialect search these texts for the configured dialect class, so the
        /// dialect line of each template decides the match. The SQL Server text has no driver_class
        /// line, which _IsSqlServer also reads as SQL Server.
        /// </summary>
        public static string MICROSOFT_SQL_SERVER_2008_BASE_CONFIG = @"<property name=""show_sql"">false</property> 
<property name=""connection.provider"">NHibernate.Connection.DriverConnectionProvider</property> 
<property name=""dialect"">NHibernate.Dialect.MsSql2008Dialect</property> 
<property name=""connection.connection_string"">Data Source=.\SQLEXPRESS;Initial Catalog=xxxxx;Integrated Security=True</property> 
<property name=""connection.isolation"">ReadUncommitted</property> 
";

        public static string POSTGREE_SQL_BASE_CONFIG = @"<property name=""show_sql"">false</property> 
<property name=""connection.provider"">NHibernate.Connection.DriverConnectionProvider</property> 
<property name=""connection.driver_class"">NHibernate.Driver.NpgsqlDriver</property> 
<property name=""dialect"">NHibernate.Dialect.PostgreSQLDialect</property> 
<property name=""connection.connection_string"">Server=localhost;database=xxxxx;User ID=xxxxxx;Password=xxxxx;</property> 
";

        public static string SQLLITE_BASE_CONFIG = @"<property name=""show_sql"">false</property> 
<property name=""connection.provider"">NHibernate.Connection.DriverConnectionProvider</property> 
<property name=""dialect"">NHibernate.Dialect.SQLiteDialect</property> 
<property name=""connection.connection_string"">Data Source=xxxxxxxx.db;Version=3;New=True;</property> 
<property name=""connection.driver_class"">NHibernate.Driver.SQLite20Driver</property>";

        /// <summary>
        /// Mutable public static map. Dialect and GetDialect return the key of the first entry
        /// whose template contains the configured dialect.
        /// </summary>
        public static Dictionary<Dialects, string> DIALECTS = new Dictionary<Dialects, string>()
{
            {Dialects.SQL_SERVER_2008,MICROSOFT_SQL_SERVER_2008_BASE_CONFIG},{Dialects.POSTGREE_SQL,POSTGREE_SQL_BASE_CONFIG},{Dialects.SQLLITE,SQLLITE_BASE_CONFIG}
};

        /// <summary>
        /// Checked at the start of the constructor and set only after the default factory builds. A
        /// construction that failed to build the factory leaves it null, so construction may be
        /// tried again.
        /// </summary>
        private static PT.FrameworkIntegration.DAL.IBDManagerBaseClass _instance = null;

        /// <summary>
        /// Shared by static and instance members. Connection strings reach it only after passing
        /// through HidePassword.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(typeof(BDManagerBaseClassNH));
    }
}
