using System;
using System.Threading;
using System.Threading.Tasks;
using Quartz;
using PT.FrameworkIntegration.DAL;
using CalviNor.VehicleTracking.DAL;
using CalviNor.VehicleTracking.Domain;
using Garsaza.DAL;
using Garsaza.Domain;
using CalviNor.VehicleTracking.Business;
using GeoAPI.Geometries;




namespace Garsaza.Business
{
    /// <summary>
    /// Event data for a RiskCalculationJob status change
    /// </summary>
    public class RiskCalculationExecutionListenerEventArgs : EventArgs
    {
        /// <summary>
        /// Possible job execution statuses
        /// </summary>
        public enum ListerernStatuses
        {
            /// <summary>
            /// Vetoed
            /// </summary>
            Vetoed,
            /// <summary>
            /// ToBeExecuted
            /// </summary>
            ToBeExecuted,
            /// <summary>
            /// WasExecuted
            /// </summary>
            WasExecuted
        }

        /// <summary>
        /// GeoLocation
        /// </summary>
        public GeoLocation GeoLocation
        {
            get;
            set;
        }

        /// <summary>
        /// ListernerStatus
        /// </summary>
        public ListerernStatuses ListerernStatus
        {
            get;
            set;
        }


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="geoLocation"></param>
        /// <param name="listerernStatus"></param>
        public RiskCalculationExecutionListenerEventArgs(GeoLocation geoLocation, ListerernStatuses listerernStatus)
        {
            // Both values are stored as given. A null geoLocation is accepted.
            GeoLocation = geoLocation;
            ListerernStatus = listerernStatus;
        }
    }

    /// <summary>
    /// Listener for the RiskCalculationJob Status/Execution
    /// </summary>
    public class RiskCalculationExecutionListener : IJobListener
    {
        /// <summary>
        /// Event to be Raised when JobStatus changes
        /// </summary>
        public event System.EventHandler<RiskCalculationExecutionListenerEventArgs> JobExecutionStatusChanged;


        /// <summary>
        /// Quartz refers to this listener by this name, so it must not change once the listener is
        /// added to a scheduler.
        /// </summary>
        private string name;

        /// <summary>
        /// Name of the listner
        /// </summary>
        /// <param name="name"></param>
        public RiskCalculationExecutionListener(string name)
        {
            // Any string is accepted. RiskCalculationManager attaches the job to the listener by
            // this same value.
            this.name = name;
        }

        /// <summary>
        /// Called when the execution of the job is vetoed
        /// </summary>
        /// <param name="context">Job execution context</param>
        public async Task JobExecutionVetoed(IJobExecutionContext context, CancellationToken cancellationToken = default(CancellationToken))
        {
        }
        /// <summary>
        /// Called before the job is executed
        /// </summary>
        /// <param name="context">Job execution context</param>
        public async Task JobToBeExecuted(IJobExecutionContext context, CancellationToken cancellationToken = default(CancellationToken))
        {
        }
        /// <summary>
        /// Called after the job was executed
        /// </summary>
        /// <param name="context">Job execution context</param>
        /// <param name="jobException">Exception that occur during the job execution</param>
        public async Task JobWasExecuted(IJobExecutionContext context, JobExecutionException jobException, CancellationToken cancellationToken = default(CancellationToken))
        {
        }

        /// <summary>
        /// StartRiskCalculationJob adds this value to the job detail, and Quartz matches it against
        /// the listeners added to the scheduler. A job that names a listener the scheduler does not
        /// have is not linked to this one.
        /// </summary>
        public string Name
        {
            get 
            {
                return this.name;
            }
        }


       
    }
}
