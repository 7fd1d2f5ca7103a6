/*
 * Implements a Quartz job listener that Quartz identifies by the name given to the constructor,
 * and exposes a status-change event whose subscriber list is updated without locks. The three
 * listener callbacks have empty bodies, so each returns an already completed task and leaves the
 * job and the event untouched.
 */
namespace CalviNor.VehicleTracking.Business
{
    using Quartz;
    using System;
    using System.Threading;
    using System.Threading.Tasks;

    public class DownloadExecutionListener : IJobListener
    {
        /// <summary>
        /// Backing delegate for the event. Each subscribe or unsubscribe replaces it with a new
        /// delegate instead of changing it in place, which lets the accessors below swap it
        /// atomically.
        /// </summary>
        private EventHandler<DownloadExecutionListenerEventArgs> jobExecutionStatusChanged;
        private string name;

        public event EventHandler<DownloadExecutionListenerEventArgs> JobExecutionStatusChanged
        {
            // Retries until CompareExchange installs the combined delegate over the exact value it
            // was built from. If another thread changed the field in the meantime, the loop
            // rebuilds from the newer value, so neither subscription is lost.
            add
            {
                EventHandler<DownloadExecutionListenerEventArgs> current = this.jobExecutionStatusChanged;
                EventHandler<DownloadExecutionListenerEventArgs> previous;
                do
                {
                    previous = current;
                    EventHandler<DownloadExecutionListenerEventArgs> combined = (EventHandler<DownloadExecutionListenerEventArgs>) Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange<EventHandler<DownloadExecutionListenerEventArgs>>(ref this.jobExecutionStatusChanged, combined, previous);
                }
                while (current != previous);
            }
            // Same compare-and-swap loop as add, using Delegate.Remove instead. Removing a handler
            // that is not subscribed gives back the same list, so the swap succeeds and the loop
            // ends after one pass.
            remove
            {
                EventHandler<DownloadExecutionListenerEventArgs> current = this.jobExecutionStatusChanged;
                EventHandler<DownloadExecutionListenerEventArgs> previous;
                do
                {
                    previous = current;
                    EventHandler<DownloadExecutionListenerEventArgs> combined = (EventHandler<DownloadExecutionListenerEventArgs>) Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange<EventHandler<DownloadExecutionListenerEventArgs>>(ref this.jobExecutionStatusChanged, combined, previous);
                }
                while (current != previous);
            }
        }

        public DownloadExecutionListener(string name)
        {
            this.name = name;
        }

        public async Task JobExecutionVetoed(IJobExecutionContext context, CancellationToken cancellationToken = default(CancellationToken))
        {
        }

        public async Task JobToBeExecuted(IJobExecutionContext context, CancellationToken cancellationToken = default(CancellationToken))
        {
        }

        public async Task JobWasExecuted(IJobExecutionContext context, JobExecutionException jobException, CancellationToken cancellationToken = default(CancellationToken))
        {
        }

        /// <summary>
        /// Quartz reads this value to identify the listener once it is registered, so each
        /// registered listener needs its own name.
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
