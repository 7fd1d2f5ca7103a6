/*
 * Event data for risk dissemination execution. It carries a progress status, the risk information
 * item involved, and a listener status that tells whether execution was vetoed, is about to run or
 * has run. The constructor sets all three through the public settable properties.
 */
using System;
using CalviNor.Utils.Progress;

namespace CalviNor.RiskManagement.Business
{
    public class RiskDisseminationExecutionListenerEventArgs : EventArgs
    {
        /// <summary>
        /// The stage of execution the event reports: vetoed, about to run, or already run.
        /// </summary>
        public enum ListerernStatuses
        {
            Vetoed,
            ToBeExecuted,
            WasExecuted,
        };

        ProgressStatus status;
        Domain.RiskInformation riskInfo;
        ListerernStatuses listerernStatus;


        public ProgressStatus ProgressStatus
        {
            get { return status; }
            set { status = value; }
        }

        public Domain.RiskInformation RiskInformation
        {
            get { return riskInfo; }
            set { riskInfo = value; }
        }

        public ListerernStatuses ListerernStatus
        {
            get { return listerernStatus; }
            set { listerernStatus = value; }
        }

        public RiskDisseminationExecutionListenerEventArgs(ProgressStatus status, Domain.RiskInformation riskInfo, ListerernStatuses listerernStatus)
        {
            this.ProgressStatus = status;
            this.RiskInformation = riskInfo;
            this.ListerernStatus = listerernStatus;
        }
    }
}
