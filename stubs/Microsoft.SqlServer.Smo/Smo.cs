// Stand-in for SQL Server Management Objects (Microsoft.SqlServer.Management.Smo/.Common), only the members that
// 005 (BDManagerBaseClassNH: server and database checks, create/drop, backup/restore) and 006 use. There is no SQL
// Server on this machine: every call that would reach the server throws SqlServerNotAvailableException, which
// 005's callers already catch and report ("Error checking for server ...").
using System;
using System.Collections.Generic;
using System.Data;

namespace Microsoft.SqlServer.Management.Common
{
    public class ServerConnection
    {
        public ServerConnection(string serverInstance) { ServerInstance = serverInstance; }
        /// <summary>
        /// The password is discarded and only the login is kept, unlike SMO, which keeps it for the
        /// connection.
        /// </summary>
        public ServerConnection(string serverInstance, string userName, string password) : this(serverInstance) { Login = userName; }
        public string ServerInstance { get; }
        public string Login { get; }
    }

    public class ServerMessageEventArgs : EventArgs { }

    public delegate void ServerMessageEventHandler(object sender, ServerMessageEventArgs e);
}

namespace Microsoft.SqlServer.Management.Smo
{
    using Microsoft.SqlServer.Management.Common;

    /// <summary>Thrown by every call that would talk to SQL Server: there is none here.</summary>
    public class SqlServerNotAvailableException : NotSupportedException
    {
        public SqlServerNotAvailableException(string server)
            : base("SQL Server '" + server + "' cannot be reached: there is no SQL Server on this machine (SMO stand-in). Use PostgreSQL or SQLite in the hibernate-configuration.") { }
    }

    public class Server
    {
        public Server(string name) { Name = name; }
        public Server(ServerConnection connection) : this(connection.ServerInstance) { }
        public string Name { get; }
        public DatabaseCollection Databases { get { throw NotAvailable(); } }
        public LoginCollection Logins { get { throw NotAvailable(); } }
        public int VersionMajor { get { throw NotAvailable(); } }
        public void KillAllProcesses(string databaseName) { throw NotAvailable(); }
        internal Exception NotAvailable() { return new SqlServerNotAvailableException(Name); }
    }

    public class DatabaseCollection
    {
        private DatabaseCollection() { }
        /// <summary>
        /// The collection is always empty here, where SMO lists the server's databases: Count is 0,
        /// Contains is false and any name gives null.
        /// </summary>
        public int Count { get { return 0; } }
        public bool Contains(string name) { return false; }
        public Database this[string name] { get { return null; } }
    }

    public class LoginCollection
    {
        private LoginCollection() { }
        public bool Contains(string name) { return false; }
    }

    public class Database
    {
        private readonly Server server;
        public Database(Server server, string name) { this.server = server; Name = name; }
        public string Name { get; }
        public int ActiveConnections { get { throw server.NotAvailable(); } }
        public string PrimaryFilePath { get { throw server.NotAvailable(); } }
        public IList<LogFile> LogFiles { get { throw server.NotAvailable(); } }
        public void Create() { throw server.NotAvailable(); }
        public void Drop() { throw server.NotAvailable(); }
        public void ExecuteNonQuery(string sqlCommand) { throw server.NotAvailable(); }
    }

    public class LogFile
    {
        public string FileName { get; set; }
    }

    public enum DeviceType { LogicalDevice, Tape, File, Pipe, VirtualDevice }
    public enum BackupTruncateLogType { TruncateOnly, NoTruncate, Truncate }
    public enum RestoreActionType { Database, Files, OnlinePage, OnlineFiles, Log }

    public class PercentCompleteEventArgs : EventArgs
    {
        public int Percent { get; set; }
    }

    public delegate void PercentCompleteEventHandler(object sender, PercentCompleteEventArgs e);

    public class BackupDeviceItem
    {
        public BackupDeviceItem(string name, DeviceType deviceType) { Name = name; DeviceType = deviceType; }
        public string Name { get; }
        public DeviceType DeviceType { get; }
    }

    public class BackupDeviceList : List<BackupDeviceItem>
    {
        public void AddDevice(string name, DeviceType deviceType) { Add(new BackupDeviceItem(name, deviceType)); }
    }

    public class RelocateFile
    {
        public RelocateFile(string logicalFileName, string physicalFileName) { LogicalFileName = logicalFileName; PhysicalFileName = physicalFileName; }
        public string LogicalFileName { get; }
        public string PhysicalFileName { get; }
    }

    /// <summary>What Backup and Restore share: the devices, the database name and the progress events.</summary>
    public abstract class BackupRestoreBase
    {
        public string Database { get; set; }
        public BackupDeviceList Devices { get; } = new BackupDeviceList();
        public int PercentCompleteNotification { get; set; }
        public bool NoRecovery { get; set; }
        /// <summary>
        /// Neither PercentComplete nor Complete is ever raised here, since backup and restore throw
        /// before any work starts.
        /// </summary>
        public event PercentCompleteEventHandler PercentComplete;
        public event ServerMessageEventHandler Complete;
    }

    public class Backup : BackupRestoreBase
    {
        public string BackupSetDescription { get; set; }
        public string BackupSetName { get; set; }
        public bool Incremental { get; set; }
        public BackupTruncateLogType LogTruncation { get; set; }
        public void SqlBackup(Server srv) { throw srv.NotAvailable(); }
    }

    public class Restore : BackupRestoreBase
    {
        public RestoreActionType Action { get; set; }
        public bool ReplaceDatabase { get; set; }
        public List<RelocateFile> RelocateFiles { get; } = new List<RelocateFile>();
        public DataTable ReadFileList(Server srv) { throw srv.NotAvailable(); }
        public void SqlRestore(Server srv) { throw srv.NotAvailable(); }
    }
}
