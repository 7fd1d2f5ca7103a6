using System;
using CalviNor.BDManager;
using CalviNor.Server.Service;
using Common.Logging;
using Mono.Unix;
using Mono.Unix.Native;

namespace CalviNor.Server
{
    /// <summary>
    /// Console start of the Action Server (Windows services don't run here): does what the service's OnStart
    /// does and runs until Ctrl+C or SIGTERM, then does what OnStop does.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            using (var service = new ActionService(true))
            {
                service.StartServer(args);
                Console.WriteLine("Action Server running; Ctrl+C stops it.");
                UnixSignal.WaitAny(new[] { new UnixSignal(Signum.SIGINT), new UnixSignal(Signum.SIGTERM) });
                service.StopServer();
            }
        }

        /// <summary>
        /// As the Garsaza console's setupDatabase, on PostgreSQL: the database and its role exist (README
        /// "Database"); a database without tables gets its schema, an existing one the tables and columns it lacks.
        /// </summary>
        public static void CheckDb()
        {
            ILog log = LogManager.GetLogger(typeof(Program));
            bool created;
            string msgErro = BDManagerBaseClassNH.SetupDataBasePgSQLServer(false, out created);
            if (msgErro != "")
            {
                log.Error("Database: " + msgErro);
                throw new InvalidOperationException("Database set-up failed: " + msgErro);
            }
            log.Debug(created ? "Database: Created with success." : "Database: Ok");
        }
    }
}
