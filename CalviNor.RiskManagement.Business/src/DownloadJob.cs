/*
 * A Quartz job that logs its start and calls FTPHandler.FetchFTPFiles with -7, which fetches the
 * generated files and stores them in the database, then returns an already completed task.
 */
using CalviNor.RiskManagement.Domain;
using Quartz;
using Common.Logging;

namespace CalviNor.RiskManagement.Business
{
    public class DownloadJob : IJob
    {
        public DownloadJob()
        {
        }

        public System.Threading.Tasks.Task Execute(IJobExecutionContext context)
        {
            ILog log = LogManager.GetLogger(typeof(DownloadJob));
            log.Info("* JOB STARTED: Download from FTP");

            // Vai buscar os ficheiros que estão a ser gerados pelas IDLs e guarda-os na BD
            FTPHandler.FetchFTPFiles(-7);
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
}
