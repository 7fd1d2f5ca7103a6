/*
 * Keeps an ordered list of dashboard gauges, each tied to one area at risk, and refreshes their
 * risk levels on a timer. Adding, moving and removing gauges changes the list under a lock on the
 * list itself and raises a list-changed event, whose handlers are attached without a lock. Each
 * timer tick raises that event too, from a pool thread, and then recomputes each gauge's level:
 * from stored risk status when historical results are shown, and from a fresh risk determination
 * otherwise. Gauge changes are passed to the thread that made the gauge's window. Save and Load
 * write and read the settings as XML, where the gauges travel only as area IDs and are rebuilt
 * from the database when read back.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using PT.FrameworkIntegration.DAL;

namespace CalviNor.RiskManagement.UI
{
    /// <summary>
    /// Saved and loaded through XmlSerializer, which needs the public parameterless constructor; a
    /// deserialized manager therefore starts its own refresh timer as well.
    /// </summary>
    [Serializable]
    public class UCDashBoardManager : IDisposable
    {

        /// <summary>
        /// Backing delegate for UCDashboardListChanged; it is null while no handler is attached,
        /// which OnUCDashboardListChanged checks before raising.
        /// </summary>
        private EventHandler<EventArgs> UCDashboardListChangedEvent;

        public event EventHandler<EventArgs> UCDashboardListChanged
        {
            // Combines without a lock: it reads the current delegate, builds the combined one and
            // stores it only if the field still holds what was read. CompareExchange returns the
            // value it found, so if another thread changed the field in between, the loop retries
            // on that newer value instead of dropping the other thread's handler.
            add
            {
                EventHandler<EventArgs> oldEvent;
                EventHandler<EventArgs> prevEvent = UCDashboardListChangedEvent;

                do
                {
                    oldEvent = prevEvent;
                    EventHandler<EventArgs> newEvent = (EventHandler<EventArgs>)Delegate.Combine(oldEvent, value);
                    prevEvent = System.Threading.Interlocked.CompareExchange<EventHandler<EventArgs>>(ref UCDashboardListChangedEvent, newEvent, oldEvent);
                } while (prevEvent != oldEvent);
            }
            // Same retry loop as add. Delegate.Remove gives null once the last handler is gone,
            // and leaves the list as it is when the handler was never added.
            remove
            {
                EventHandler<EventArgs> oldEvent;
                EventHandler<EventArgs> prevEvent = UCDashboardListChangedEvent;

                do
                {
                    oldEvent = prevEvent;
                    EventHandler<EventArgs> newEvent = (EventHandler<EventArgs>)Delegate.Remove(oldEvent, value);
                    prevEvent = System.Threading.Interlocked.CompareExchange<EventHandler<EventArgs>>(ref UCDashboardListChangedEvent, newEvent, oldEvent);
                } while (prevEvent != oldEvent);
            }
        }

        /// <summary>
        /// The gauge controls in display order; every add, move and remove changes it under a lock
        /// on this list, which Snapshot also takes.
        /// </summary>
        private IList<UCDashBoard> ucDashBoardsField;
        /// <summary>
        /// Chooses the refresh source in UpdateDashBoard: stored results when true, a live
        /// determination when false.
        /// </summary>
        private bool showHistoricalRiskResultsField = false;

        /// <summary>
        /// Not written to XML; the areas are saved as IDs through DashBoardAreaAtRisk, and the
        /// controls are rebuilt from them on load.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public IList<UCDashBoard> ucDashBoards
        {
            get
            {
                return ucDashBoardsField;
            }
            set
            {
                ucDashBoardsField = value;
            }
        }

        public bool ShowHistoricalRiskResults
        {
            get { return showHistoricalRiskResultsField; }
            set { showHistoricalRiskResultsField = value; }
        }

        /// <summary>
        /// Builds a new list on each read, in the same order as ucDashBoards; changing the returned
        /// list does not change the manager.
        /// </summary>
        public IList<CalviNor.Generic.UI.Controls.DashBoard> Dashboards
        {
            get
            {
                IList<CalviNor.Generic.UI.Controls.DashBoard> lst = new List<CalviNor.Generic.UI.Controls.DashBoard>();
                foreach (UCDashBoard db in this.ucDashBoards)
                    lst.Add(db.DashBoard);
                return lst;
            }
        }

        /// <summary>
        /// Also a new list on each read; its order matches ucDashBoards, which the ID array below
        /// relies on.
        /// </summary>
        public IList<CalviNor.RiskManagement.Domain.AreaAtRisk> AreaAtRiskFromDashBoards
        {
            get
            {
                IList<CalviNor.RiskManagement.Domain.AreaAtRisk> lst = new List<CalviNor.RiskManagement.Domain.AreaAtRisk>();
                foreach (UCDashBoard db in this.ucDashBoards)
                    lst.Add(db.AreaAtRisk);
                return lst;
            }
        }

        /// <summary>
        /// Kept in a field so the timer stays reachable while the manager lives, and so Dispose can
        /// stop it.
        /// </summary>
        private Timer refreshTimer;       

        /// <summary>
        /// Each area ID is written as its own DashBoardAreaAtRiskIDs element.
        /// </summary>
        [System.Xml.Serialization.XmlElement("DashBoardAreaAtRiskIDs")]
        public long[] DashBoardAreaAtRisk
        {
            get
            {
                // Sized from the gauge count and filled in list order. For example, gauges for
                // areas 7, 3 and 12 give {7, 3, 12}, which the setter turns back into gauges in
                // that same order.
                long[] arr = new long[this.ucDashBoards.Count];
                int i = 0;
                foreach (CalviNor.RiskManagement.Domain.AreaAtRisk aar in AreaAtRiskFromDashBoards)
                {
                    arr[i] = aar.ID;
                    i = i + 1;
                }
                return arr;
            }
            set
            {
                // XmlSerializer calls this during Load. A null array does nothing. Otherwise every
                // ID is read in one scope and IDs with no area are skipped. Each area found gets a
                // new gauge docked at the top, appended after any gauges already present, and the
                // list-changed event is raised once per gauge.
                if (value != null)
                    using (ISessionScope scope = BDManagerBaseClass.Instance.NewISessionScope(false))
                    {
                        CalviNor.RiskManagement.DAL.IRiskManagementDAL rmDAL = new CalviNor.RiskManagement.DAL.RiskManagementDAL(scope);
                       
                        foreach (long v in value)
                        {
                            CalviNor.RiskManagement.Domain.AreaAtRisk aar = rmDAL.AreaAtRisk.GetByID(v);
                            if (aar != null)
                            {
                                UCDashBoard ucdb = new UCDashBoard(aar, this);
                                ucdb.Dock = System.Windows.Forms.DockStyle.Top;
                                this.AddDashboardControl(ucdb);
                            }
                        }
                        
                    }
            }
        }

        /// <summary>
        /// Finds the control whose DashBoard compares equal with ==, and returns null when none
        /// does, which the move and remove methods below allow for.
        /// </summary>
        public UCDashBoard GetDashboardControlByDashboard(CalviNor.Generic.UI.Controls.DashBoard r)
        {
            foreach (UCDashBoard db in this.ucDashBoards)
                if (db.DashBoard == r)
                    return db;
            return null;
        }

        /// <summary>
        /// Creates the list before the timer starts, so the first tick finds it in place.
        /// </summary>
        public UCDashBoardManager()
        {
            ucDashBoards = new List<UCDashBoard>();

            // First tick after 1 s, then every 5 s, until the manager is disposed.
            refreshTimer = new System.Threading.Timer(new TimerCallback(RefreshTimerCallBack), null, 1000, 5000);
        }

        /// <summary>
        /// Runs on a thread-pool thread, so the list-changed event and the database reads in
        /// ForceRefresh happen off the window's thread.
        /// </summary>
        void RefreshTimerCallBack(object state)
        {
            this.ForceRefresh();
        }

        /// <summary>Stops the refresh timer, so a manager that is replaced or discarded no longer refreshes.</summary>
        public void Dispose()
        {
            refreshTimer.Dispose();
        }

        /// <summary>
        /// Chains to the parameterless constructor, so the list and the timer exist before the flag
        /// is set.
        /// </summary>
        public UCDashBoardManager(bool showHistoricalRiskResults)
            : this()
        {
            this.ShowHistoricalRiskResults = showHistoricalRiskResults;
        }

        /// <summary>
        /// An unknown dashboard gives a null control and an IndexOf of -1, and the last gauge has
        /// nowhere to go; both cases leave the list unchanged and raise no event. With three
        /// gauges, the one at index 0 is removed and reinserted at 1, which swaps it with its
        /// neighbour.
        /// </summary>
        public void MoveUCDashboardDown(CalviNor.Generic.UI.Controls.DashBoard r)
        {
            UCDashBoard ucdashboard = this.GetDashboardControlByDashboard(r);
            int ind = ucDashBoards.IndexOf(ucdashboard);
            if (ind >= 0 && ind < ucDashBoards.Count - 1)
            {
                lock (ucDashBoards)
                {
                    ucDashBoards.RemoveAt(ind);
                    ucDashBoards.Insert(ind + 1, ucdashboard);
                }
                OnUCDashboardListChanged();
            }
        }

        /// <summary>
        /// Index 0 and a not-found -1 both fail ind &gt; 0, so nothing moves. Otherwise the gauge
        /// swaps with the one above it; for example, index 2 is reinserted at 1.
        /// </summary>
        public void MoveUCDashboardUp(CalviNor.Generic.UI.Controls.DashBoard r)
        {
            UCDashBoard ucdashboard = this.GetDashboardControlByDashboard(r);
            int ind = ucDashBoards.IndexOf(ucdashboard);
            if (ind > 0)
            {
                lock (ucDashBoards)
                {
                    ucDashBoards.RemoveAt(ind);
                    ucDashBoards.Insert(ind - 1, ucdashboard);
                }
                OnUCDashboardListChanged();
            }
        }

        /// <summary>
        /// Raises the list-changed event first and then updates the gauges for the current time
        /// from DateTimeManager. The timer calls this on every tick.
        /// </summary>
        public void ForceRefresh()
        {
            this.OnUCDashboardListChanged();
            UpdateDashBoard(CalviNor.Utils.DateTimeManager.Instance.Now);
        }

        /// <summary>
        /// Raises with this manager as sender, on whichever thread made the change or ran the tick.
        /// </summary>
        private void OnUCDashboardListChanged()
        {
            if (UCDashboardListChangedEvent != null)
            {
                UCDashboardListChangedEvent(this, new EventArgs());
            }
        }

        /// <summary>
        /// Removes without disposing the control, unlike the two removals below, and raises the
        /// event even when the control was not in the list.
        /// </summary>
        public void RemoveDashboardControl(UCDashBoard UCDashboard)
        {
            lock (ucDashBoards)
                this.ucDashBoards.Remove(UCDashboard);
            OnUCDashboardListChanged();
        }

        /// <summary>
        /// Disposes the control after taking it out of the list, outside the lock; nothing happens
        /// when the dashboard is not found.
        /// </summary>
        public void RemoveDashboardControlByDashboard(CalviNor.Generic.UI.Controls.DashBoard DashBoard)
        {
            UCDashBoard db = this.GetDashboardControlByDashboard(DashBoard);
            if (db != null)
            {
                lock (ucDashBoards)
                    this.ucDashBoards.Remove(db);
                db.Dispose();
                db = null;
                OnUCDashboardListChanged();
            }
        }

        /// <summary>
        /// Takes the first gauge whose AreaAtRisk compares equal with ==, then removes and disposes
        /// it as the method above does.
        /// </summary>
        public void RemoveDashboardControlByAreaAtRisk(CalviNor.RiskManagement.Domain.AreaAtRisk aar)
        {
            UCDashBoard db = null;
            foreach (UCDashBoard d in this.ucDashBoards)
                if (d.AreaAtRisk == aar)
                {
                    db = d;
                    break;
                }
            if (db != null)
            {
                lock (ucDashBoards)
                    this.ucDashBoards.Remove(db);
                db.Dispose();
                db = null;
                OnUCDashboardListChanged();
            }
        }

        /// <summary>
        /// A control without a DashBoard is refused, because lookups, Dashboards and the refresh
        /// all go through db.DashBoard.
        /// </summary>
        public void AddDashboardControl(UCDashBoard UCDashboard)
        {
            if (UCDashboard.DashBoard == null)
                throw new InvalidOperationException();

            lock (ucDashBoards)
                ucDashBoards.Add(UCDashboard);
            this.OnUCDashboardListChanged();
        }

        /// <summary>
        /// Does nothing when there are no gauges. Otherwise it loads all areas of the first gauge's
        /// risk type and removes each gauge whose area is not in that list by the list's equality
        /// check, so gauges of any other risk type are removed as well.
        /// </summary>
        public void CheckIfAreaAtRiskExists()
        {
            if (ucDashBoards.Count > 0)
            {
                IList<CalviNor.RiskManagement.Domain.AreaAtRisk> lst;
                using (ISessionScope scope = BDManagerBaseClass.Instance.NewISessionScope(false))
                {
                    CalviNor.RiskManagement.DAL.IRiskManagementDAL rmDAL = new CalviNor.RiskManagement.DAL.RiskManagementDAL(scope);
                    lst = rmDAL.AreaAtRisk.GetAllByRiskType(ucDashBoards[0].AreaAtRisk.RiskType);
                }
                
                // Iterates a copy because RemoveDashboardControl changes ucDashBoards, and
                // changing a list while enumerating it would stop the loop.
                foreach (UCDashBoard db in new List<UCDashBoard>(this.ucDashBoards))
                    if (!lst.Contains(db.AreaAtRisk))
                    {
                        this.RemoveDashboardControl(db);
                    }
            }
        }

        /// <summary>The gauges as they are now: the refresh timer's thread reads them while the window's thread adds, moves and removes them, each under this lock.</summary>
        private List<UCDashBoard> Snapshot()
        {
            // The copy lets the refresh loops run without holding the lock while the window's
            // thread changes the list.
            lock (ucDashBoards)
                return new List<UCDashBoard>(ucDashBoards);
        }

        /// <summary>Runs a change of the gauge on the thread that made its window; the refresh timer calls from a pool thread.</summary>
        private static void OnGaugeThread(UCDashBoard db, Action change)
        {
            // BeginInvoke only queues the change and returns, so the change runs later on the
            // window's thread. Changes queued from one thread run in the order they were queued,
            // so Enabled is set before the level is drawn.
            if (db.DashBoard.InvokeRequired)
                db.DashBoard.BeginInvoke(change);
            else
                change();
        }

        /// <summary>
        /// The date is the moment whose risk level each gauge shows.
        /// </summary>
        public void UpdateDashBoard(DateTime date)
        {
            if (ShowHistoricalRiskResults)
                UpdateDashBoardRiskLevelByDataBase(date);
            else
                UpdateDashBoardRiskLevelByLogicalTest(date);
        }

        private void UpdateDashBoardRiskLevelByDataBase(DateTime date)
        {
            using (ISessionScope scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                CalviNor.RiskManagement.DAL.IRiskManagementDAL rmDAL = new CalviNor.RiskManagement.DAL.RiskManagementDAL(scope);
                foreach (UCDashBoard db in Snapshot())
                {
                    // Re-reads each area by ID in this scope, so each refresh works on a fresh
                    // instance; a deleted area keeps the one it had. No stored status shows the
                    // gauge at 0 and disabled, as below.
                    db.AreaAtRisk = rmDAL.AreaAtRisk.GetByID(db.AreaAtRisk.ID) ?? db.AreaAtRisk;
                    CalviNor.RiskManagement.Domain.RiskStatus status = rmDAL.RiskStatus.GetRiskLevelByAreaAndDate(db.AreaAtRisk.GeoReferenceBase, date);
                    // db and status are new variables in each iteration, so these queued lambdas
                    // keep this gauge's values even though they run after the loop has moved on.
                    OnGaugeThread(db, () => db.DashBoard.Enabled = status != null);
                    OnGaugeThread(db, () => db.DashBoard.RefreshDashBoard(status == null ? 0 : status.RiskLevel.Level));
                }
            }
        }

        private void UpdateDashBoardRiskLevelByLogicalTest(DateTime date)
        {
            using (ISessionScope scope = BDManagerBaseClass.Instance.NewISessionScope(false))
            {
                // Auto flush stays off for the whole pass, and the scope is cleared once all
                // gauges are handled, before it is disposed.
                scope.DisableAutoFlush();

                CalviNor.RiskManagement.DAL.IRiskManagementDAL rmDAL = new CalviNor.RiskManagement.DAL.RiskManagementDAL(scope);
                foreach (UCDashBoard db in Snapshot())
                {
                    // A deleted area gives null: the gauge keeps its old area object and gets no
                    // determination.
                    CalviNor.RiskManagement.Domain.AreaAtRisk aar = rmDAL.AreaAtRisk.GetByID(db.AreaAtRisk.ID);
                    db.AreaAtRisk = aar ?? db.AreaAtRisk;
                    CalviNor.RiskManagement.Domain.RiskLevel riskLevel = aar == null ? null : CalviNor.RiskManagement.Business.RiskManagementManager.Instance.DetermineRiskLevel(aar, date);
                    int level;

                    // No determinable level (or a deleted area) shows the gauge at 0 and disabled.
                    // The next non-null result enables it again.
                    if (riskLevel == null)
                    {
                        level = 0;
                        OnGaugeThread(db, () => db.DashBoard.Enabled = false);
                    }
                    else
                    {
                        level = riskLevel.Level;
                        OnGaugeThread(db, () => db.DashBoard.Enabled = true);
                    }

                    // level is declared inside the loop, so each queued lambda draws its own
                    // gauge's value. For example, levels 3 and then 0 for two gauges draw 3 and 0,
                    // not 0 twice.
                    OnGaugeThread(db, () => db.DashBoard.RefreshDashBoard(level));
                }

                scope.Clear();
            }
        }

        /// <summary>
        /// File.Create overwrites an existing file. A failure is passed on to the caller.
        /// </summary>
        public void Save(string FileName)
        {
            System.IO.Stream fStream = null;
            try
            {
                fStream = System.IO.File.Create(FileName);
                System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(UCDashBoardManager));
                // Writes ShowHistoricalRiskResults and the area IDs; the finally block closes the
                // stream whether or not serializing fails.
                xmlSerializer.Serialize(fStream, this);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (fStream != null)
                    fStream.Close();
            }
        }

        /// <summary>
        /// Any failure, such as a missing file, XML that does not match, or an error while the
        /// setter rebuilds gauges, yields a new manager with historical results off and no gauges
        /// instead of an exception.
        /// </summary>
        public static UCDashBoardManager Load(string FileName)
        {
            System.IO.Stream fStream = null;
            UCDashBoardManager ucDashBoardManager;

            try
            {
                fStream = System.IO.File.OpenRead(FileName);
                System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(UCDashBoardManager));
                ucDashBoardManager = (UCDashBoardManager)xmlSerializer.Deserialize(fStream);
            }
            catch (Exception)
            {
                ucDashBoardManager = new UCDashBoardManager(false);
            }
            finally
            {
                if (fStream != null)
                    fStream.Close();
            }

            return ucDashBoardManager;

        }
    }
}
