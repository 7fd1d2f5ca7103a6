/*
 * Quartz job that, on each run, downloads recent time series for every active Cyvolor download
 * definition and stores them through TimeSeriesHandler, all inside one session scope. When a
 * definition has a flow converter, the job also turns the stage values into a "channel flow"
 * series and stores that too. Progress is reported as (percent, message) pairs through an
 * IProgress object read from the job data map under "Progress". A static flag makes a run that
 * starts while another is still executing do nothing.
 */
using System;
using CalviNor.EnvironmentalMonitoring.Business;
using CalviNor.EnvironmentalMonitoring.DAL;
using CalviNor.EnvironmentalMonitoring.Domain;
using CalviNor.Shared.Business;
using CalviNor.Shared.Domain;
using Common.Logging;
using PT.FrameworkIntegration.DAL;
using Quartz;

namespace CalviNor.Plugins.Server.CyvolorDownloader
{
    public class CyvolorDownloadJob : IJob
    {
        private IProgress<Tuple<int, string>> progress;

        /// <summary>
        /// The flag is static so it is shared across the job instances Quartz creates; it is
        /// checked and then set on entry, and the finally block clears it even when the run throws.
        /// </summary>
        private static bool active = false;
        private ILog logger = LogManager.GetLogger(typeof(CyvolorDownloadPlugin));

        public async System.Threading.Tasks.Task Execute(IJobExecutionContext context)
        {
            if (!active)
            {
                active = true;
                try
                {
                // The `as` cast yields null when the "Progress" entry is absent or has another
                // type.
                progress = context.JobDetail.JobDataMap["Progress"] as IProgress<Tuple<int, string>>;
                // The DAL and every save in this run share this single scope.
                using (ISessionScope sessionScope = BDManagerBaseClass.GetInstance().NewISessionScope())
                {

                    IEnvironmentalMonitoringDAL dal;

                    dal = new EnvironmentalMonitoringDAL(sessionScope);

                    // Download data
                    var cyvolorParameters = dal.PeriodicCyvolorDownload.GetActiveDownload();

                    logger.DebugFormat("State: Download running started at {0} \n", DateTime.Now);
                    progress.Report(new Tuple<int, string>(0,
                        $"State: Download running started at {DateTime.Now} \n"));
                    progress.Report(new Tuple<int, string>(0, $"Total Active Downloads : {cyvolorParameters.Count}\n"));

                    double partialIndex = 0;
                    int totalProcessed = 0;
                    foreach (var cyvolorParameter in cyvolorParameters)
                    {
                        // The window runs from BackWardHour hours ago up to now, so BackWardHour
                        // 24 fetches the last day. An exception thrown here is outside the inner
                        // try, so it ends the whole run.
                        TimeSeries tsCyvolor = CYVOLORDownloader.DownloadTimeSeries(cyvolorParameter.CyvolorMonitoringStation,
                            cyvolorParameter.CyvolorParameter, DateTime.Now.AddHours(-cyvolorParameter.BackWardHour),
                            DateTime.Now, cyvolorParameter.MultiplicationFactor, cyvolorParameter.ValueToAdd);
                        // A null or empty result skips saving, but it still counts toward
                        // progress.
                        if (tsCyvolor != null && tsCyvolor.Values.Count > 0)
                        {
                            // A failure while saving one definition is logged, and the loop moves
                            // on to the next one.
                            try
                            {
                                TimeSeriesHandler.BestTimeSeriesToDataBase(sessionScope,
                                    cyvolorParameter.CyvolorMonitoringStation, tsCyvolor);
                                totalProcessed += tsCyvolor.Values.Count;

                                if (cyvolorParameter.FlowConverter != null)
                                {
                                    TimeSeries ts = new TimeSeries(ParameterManager.Instance.GetByName("channel flow"),
                                        tsCyvolor.Location);

                                    foreach (TimeSeriesValue tsValue in tsCyvolor.Values)
                                    {
                                        // Stage is converted to flow as A*(h-Hmin)^B when above
                                        // Hmin, otherwise 0; e.g. Hmin 0.2, A 2, B 1.5 and h 1.2
                                        // give 2*1^1.5 = 2, while h 0.2 gives 0.
                                        var value = tsValue.Value > cyvolorParameter.FlowConverter.Hmin ? cyvolorParameter.FlowConverter.A * Math.Pow(tsValue.Value - cyvolorParameter.FlowConverter.Hmin, cyvolorParameter.FlowConverter.B) : 0;
                                        ts.AddSeriesValue(new TimeSeriesValue(tsValue.Instant, value));

                                        //Add 0 uptriv here because it needs to be here durring the save to database..
                                        TimeSeriesHandler.BestTimeSeriesToDataBase(sessionScope, cyvolorParameter.CyvolorMonitoringStation, ts, TimeSpan.FromTicks(0));
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                logger.ErrorFormat("Exception: \n{0}\n{1}", ex.Message, ex.StackTrace);
                            }

                        }
                        partialIndex++;
                        // The percentage comes from definitions done over the total, rounded; with
                        // 3 definitions it reports 33, 67, then 100. With none, the loop body
                        // never runs, so there is no division by zero.
                        progress.Report(new Tuple<int, string>(Convert.ToInt32(partialIndex / cyvolorParameters.Count * 100),
                            cyvolorParameter.CyvolorMonitoringStation.Name + " - " + cyvolorParameter.CyvolorParameter.ParameterName));
                    }
                }

                // This is reported after the session scope has been disposed, and only when no
                // exception escaped the loop.
                progress.Report(new Tuple<int, string>(100, "Finished"));
                }
                finally
                {
                    active = false;
                }
            }
        }
    }
}
