/*
 * Carries the data sent with a download listener event. It holds a progress status, the vessel
 * concerned, and the stage of a scheduled job run that the event reports. The constructor sets all
 * three, and the setters can change them later.
 */
using System;
using Quartz;
using CalviNor.VehicleTracking.Domain;
using CalviNor.Utils.Progress;
using log4net;

namespace CalviNor.VehicleTracking.Business
{
    public class DownloadExecutionListenerEventArgs : EventArgs
    {
        public enum ListerernStatuses
        {
            Vetoed, ToBeExecuted, WasExecuted
        }

        private ProgressStatus progressStatus;
        public ProgressStatus ProgressStatus
        {
            get { return progressStatus; }
            set { progressStatus = value; }
        }

        private Vessel vessel;
        public Vessel Vessel
        {
            get { return vessel; }
            set { vessel = value; }
        }

        private ListerernStatuses listerernStatus;
        public ListerernStatuses ListerernStatus
        {
            get { return listerernStatus; }
            set { listerernStatus = value; }
        }


        /// <summary>
        /// The download argument is stored as the Vessel property.
        /// </summary>
        public DownloadExecutionListenerEventArgs(ProgressStatus status, Vessel download, ListerernStatuses listerernStatus)
        {
            ProgressStatus = status;
            Vessel = download;
            ListerernStatus = listerernStatus;
        }        
    }
}
