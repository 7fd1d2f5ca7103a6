using System;
using System.Data;
using System.IO;
using System.Xml.Serialization;
using System.Timers;

namespace CalviNor.Utils
{
    /// <summary>
    /// This Class manage the DateTimeManager provides time presentation for the entire project.
    /// </summary>
    /// <remarks>
    /// The manager has two working modes: uses the virtual time or the sistem time. The virtual time makes it possible to accompany the simulations, evaluating the behavior of the model with time.
    /// The manager also manages the presentation of time in the user interface. This timer has offset presentation which can be relative to the current time. Applications must use this time if you want to display 
    /// time in the user interface, using the DisplayTime property.
    /// The Manager is pseudo-singleton and each instance is loaded from a configuration file and may have different configurations.
    /// </remarks>
    /// <example>
    /// <code>
    /// DateTimeManager currentTime = DateTimeManager.Instance;
    /// DateTime relativeTime = currentTime.DisplayTime;
    /// </code>
    /// </example>
    [Serializable()]
    public sealed class DateTimeManager
    {
        #region atributes
        /// <summary>
        /// Event raised every time the display time is changed
        /// </summary>
        public event EventHandler<EventArgs> DisplayTimeChanged;
        /// <summary>
        /// Event raised when the timer is started
        /// </summary>
        public event EventHandler<EventArgs> TimerStarted;
        /// <summary>
        /// Event raised when the timer is stopped
        /// </summary>
        public event EventHandler<EventArgs> TimerStopped;
        /// <summary>
        /// Event raised on every tick of the timer, after the display time has been stepped
        /// </summary>
        public event EventHandler<EventArgs> TimeChanged;

        static DateTimeManager instance = null;
        static object lockObject = new object();
        System.Timers.Timer timer;

        // virtual time
        bool isVirtual;
        bool autoResetTime;
        double virtualFactor;
        DateTime virtualTime = DateTime.Now;

        // Display time
        DateTime displayTime = System.DateTime.Now;
        TimeSpan displayTimeOffSet = TimeSpan.FromHours(0);
        TimeSpan displayStep = TimeSpan.FromHours(1); // must be multiple of seconds
        bool displayTimeIsRelative = true;
        DateTime? minDisplayTime;
        DateTime? maxDisplayTime;
        TimeSpan maxOffsetFromDisplayTime;

        #endregion atributes

        #region construction and instance methods

        /// <summary>
        /// Display Date And Time Manager, Singelton.
        /// </summary>
        private DateTimeManager()
        {
            // Construction registers this object as the singleton. A second construction in the
            // same process throws.
            if (instance != null)
                throw new NotSupportedException("This is a singelton! Use Instance instead");

            // Defaults are virtual mode, a factor of 1 and one-second ticks. Values read from the
            // configuration file replace them after construction.
            VirtualFactor = 1;
            IsVirtual = true;
            this.AutoResetTime = true;

            // No SynchronizingObject is set, so Elapsed is raised on a thread-pool thread.
            // Stepping and DisplayTimeChanged handlers therefore run off the UI thread.
            timer = new System.Timers.Timer { Interval = 1000 };
            timer.Elapsed += new ElapsedEventHandler(timer_Elapsed);
            instance = this;
        }

        /// <summary>
        /// Current instance of the display time manager
        /// </summary>
        public static DateTimeManager Instance
        {
            get
            {
                // The lock ensures the file is loaded only once, on first access. IsVirtual is
                // then forced to true, whatever the file held.
                lock (lockObject)
                {
                    if (instance == null)
                    {
                        instance = Load();
                        instance.IsVirtual = true;
                    }
                    return instance;
                }
            }
        }


        #endregion construction and instance methods

        #region public concrete get only properties
        /// <summary>
        /// Gets the universal time now,based in the current time mode (virtual or system)
        /// </summary>
        /// <value>Universal Current Time</value>
        /// <remarks>
        /// The current time mode can be virtual or sistem. There are applications that use the virtual time to run temporary series. In that case, the return of this property is the 
        /// result of the system time and virtual factor. If the virtual factor is set to 2, the simulation will run at double speed.
        /// </remarks>
        public DateTime Now
        {
            get
            {
                // Virtual mode returns the stored VirtualTime as is, with whatever Kind it
                // carries. System mode returns UTC.
                if (IsVirtual)
                    return VirtualTime;
                else
                    return DateTime.Now.ToUniversalTime();
            }
        }

        /// <summary>
        /// Gets the local time now,based in the current time mode (virtual or system)
        /// </summary>
        /// <value>Local Current Time</value>
        public DateTime LocalTime
        {
            get
            {
                // ToLocalTime converts Utc and Unspecified values from UTC and returns a Local
                // value unchanged. A virtual time held with Local kind is therefore not shifted.
                return this.Now.ToLocalTime();
            }
        }

        /// <summary>
        /// the datetime of the beginning of the current minute
        /// </summary>
        public DateTime PreviousFullMinute
        {
            get
            {
                // Truncates to the minute, e.g. 10:42:37.5 gives 10:42:00. The result has Kind
                // Unspecified.
                return new DateTime(Now.Year, Now.Month, Now.Day, Now.Hour, Now.Minute, 0);
            }
        }

        /// <summary>
        /// the datetime of the beginning of the current hour
        /// </summary>
        public DateTime PreviousFullHour
        {
            get
            {
                return new DateTime(Now.Year, Now.Month, Now.Day, Now.Hour, 0, 0);
            }
        }

        #endregion public concrete get only properties

        #region concrete get/set properties
        /// <summary>
        /// Gets or sets a value indicating whether the application should use the virtual time.
        /// </summary>
        /// <value>
        /// <c>true</c> if the application should use the virtual time; otherwise, <c>false</c>.
        /// </value>
        /// <example>
        /// <code>
        /// if (DateTimeManager.Instance.IsVirtual)
        ///     DateTimeManager.Instance.VirtualTime = new DateTime(2010,1,1);
        /// </code>
        /// </example>
        public bool IsVirtual
        {
            get { return isVirtual; }
            set { isVirtual = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [auto reset time] when the maximum displayTime is reached
        /// </summary>
        /// <value>
        ///   <c>true</c> if [auto reset time] ; otherwise, <c>false</c>.
        /// </value>
        public bool AutoResetTime
        {
            get { return autoResetTime; }
            set { autoResetTime = value; }
        }
        /// <summary>
        /// Gets or sets the virtual factor. This has only effect when the IsVirtual is set to true.
        /// </summary>
        /// <value>The virtual factor.</value>
        /// <example>
        /// <code>
        /// DateTimeManager.Instance.VirtualTime = new DateTime(2010, 1, 1);
        /// DateTimeManager.Instance.VirtualFactor = 1;
        /// DateTimeManager.Instance.Start();
        /// Thread.Sleep(3000);
        /// DateTimeManager.Instance.Stop();
        /// long duration = DateTimeManager.Instance.VirtualTime.Subtract(new DateTime(2010, 1, 1)).Seconds;
        /// 
        /// In this example, after 3 seconds sleep the virtual time on the DateTimeManager, will present a virtual time 3 seconds higher than the time used 
        /// to initialize the VirtualTime property.
        /// </code>
        /// </example>
        public double VirtualFactor
        {
            get { return virtualFactor; }
            set { virtualFactor = value; }
        }

        /// <summary>
        /// Gets or sets the virtual time. This has only effect when the IsVirtual is set to true.
        /// The time is incremented/decremented, based on the VirtualFactor,
        /// when the time is started
        /// </summary>
        /// <value>The virtual time.</value>
        /// <example>
        /// <code>
        /// DateTimeManager.Instance.VirtualTime = new DateTime(2010, 1, 1);
        /// DateTimeManager.Instance.VirtualFactor = 1;
        /// DateTimeManager.Instance.Start();
        /// Thread.Sleep(3000);
        /// DateTimeManager.Instance.Stop();
        /// long duration = DateTimeManager.Instance.VirtualTime.Subtract(new DateTime(2010, 1, 1)).Seconds;
        /// 
        /// In this example, after 3 seconds sleep the virtual time on the DateTimeManager, will present a virtual time 3 seconds higher than the time used 
        /// to initialize the VirtualTime property.
        /// </code>
        /// </example>
        public DateTime VirtualTime
        {
            get { return virtualTime; }
            set { virtualTime = value; }
        }

        /// <summary>
        /// Gets or sets the display time. The value must be independent of the time mode (System or Virtual).
        /// </summary>
        /// <value>The display time.</value>
        /// <example>
        /// <code>
        /// System.Data.DataRow row = MonitorizationItems.Values.ElementAt(0);
        /// DateTimeManager.Instance.IsVirtual = false; 
        /// DateTimeManager.Instance.MaxDisplayTime = Convert.ToDateTime(row["lastUpdate"]);
        /// DateTimeManager.Instance.DisplayStep = new TimeSpan(0, 0, 5, 0);
        /// DateTimeManager.Instance.DisplayTime = Convert.ToDateTime(row["lastUpdate"]).Subtract(new TimeSpan(0, 0, 30, 0));
        /// DateTimeManager.Instance.DisplayStepInMs = 5000;
        /// </code>
        /// </example>
        [XmlIgnore()]
        public DateTime DisplayTime
        {
            // The getter adds the offset but the setter stores the base only. With an offset of 2
            // h, setting 10:00 then reading gives 12:00. The event fires only when the base value
            // changes.
            get { return displayTime.Add(DisplayTimeOffSet); }
            set
            {
                DateTime oldDisplayTime = displayTime;
                displayTime = value;
                if (!oldDisplayTime.Equals(displayTime))
                    OnDisplayTimeChanged();

            }
        }

        /// <summary>
        /// Gets or sets the min display time.
        /// </summary>
        /// <value>The min display time.</value>
        [XmlIgnore()]
        public DateTime? MinDisplayTime
        {
            get { return minDisplayTime; }
            set { minDisplayTime = value; }
        }
        /// <summary>
        /// Gets or sets the max display time.
        /// </summary>
        /// <value>The max display time.</value>
        [XmlIgnore()]
        public DateTime? MaxDisplayTime
        {
            get { return maxDisplayTime; }
            set { maxDisplayTime = value; }
        }

        /// <summary>
        /// Gets or sets the max offset between the current display time and the real time. This value can be save in the configuration file
        /// </summary>
        /// <value>The max offset from display time.</value>
        [XmlIgnore()]
        public TimeSpan MaxOffsetFromDisplayTime
        {
            get { return maxOffsetFromDisplayTime; }
            set { maxOffsetFromDisplayTime = value; }
        }

        /// <summary>
        /// Gets or sets the display step in ms.
        /// </summary>
        /// <value>The display step in ms.</value>
        public int DisplayStepInMs
        {
            // The timer's Interval is the only storage for this value. That is how the serialized
            // DisplayStepInMs becomes the tick period.
            get
            {
                if (timer == null)
                    timer = new System.Timers.Timer(1000);
                return Convert.ToInt32(timer.Interval);
            }
            set
            {
                if (timer == null)
                    timer = new System.Timers.Timer();
                // Timer throws ArgumentException for zero or negative intervals.
                timer.Interval = (double)value;
            }
        }

        /// <summary>
        /// Gets or sets the offset between the display time and the current time.
        /// </summary>
        /// <value>The display time off set.</value>
        [XmlIgnore()]
        public TimeSpan DisplayTimeOffSet
        {
            get { return displayTimeOffSet; }
            set
            {
                // Raises DisplayTimeChanged only on a real change. StepForward, StepBackward and
                // ResetOffSet all report through here.
                TimeSpan oldDisplayTimeOffSet = displayTimeOffSet;
                displayTimeOffSet = value;
                if (!oldDisplayTimeOffSet.Equals(displayTimeOffSet))
                    OnDisplayTimeChanged();
            }
        }

        /// <summary>
        /// Gets or sets the step of the timer. This must always be an interval in seconds, without milliseconds
        /// </summary>
        /// <value>The step of the timer.</value>
        [XmlIgnore()]
        public TimeSpan DisplayStep
        {
            get { return displayStep; }
            set
            {
                // Drops the millisecond part, then clamps below at one second: 2.750 s becomes 2 s
                // and 0.4 s becomes 1 s. A negative value also ends as 1 s, so StepBackward always
                // moves back by at least one second.
                displayStep = value;
                // Always need a value withou ms
                TimeSpan tms = TimeSpan.FromMilliseconds(-displayStep.Milliseconds);
                if (displayStep.Milliseconds != 0)
                    displayStep = displayStep.Add(tms);

                if (displayStep < TimeSpan.FromSeconds(1))
                    displayStep = TimeSpan.FromSeconds(1);
            }
        }

        /// <summary>
        /// XML form of DisplayStep in TimeSpan's constant format, e.g. "01:00:00". The setter
        /// writes the field directly, so a value from the file skips the trimming and minimum that
        /// DisplayStep applies. Unparsable text throws FormatException, and Load then falls back to
        /// defaults.
        /// </summary>
        [XmlElement("DisplayStep")]
        public string XmlDisplayStep
        {
            get { return displayStep.ToString(); }
            set { displayStep = TimeSpan.Parse(value); }
        }

        /// <summary>
        /// Has no XmlElement attribute, so it is stored under its own property name.
        /// MaxOffsetFromDisplayTime itself is excluded from XML.
        /// </summary>
        public string XmlMaxOffsetFromDisplayTime
        {
            get { return MaxOffsetFromDisplayTime.ToString(); }
            set { MaxOffsetFromDisplayTime = TimeSpan.Parse(value); }
        }

        /// <summary>
        /// Gets a value indicating whether [timer is running].
        /// </summary>
        /// <value><c>true</c> if [timer is running]; otherwise, <c>false</c>.</value>
        public bool TimerRunning
        {
            get
            {
                return timer != null && timer.Enabled;
            }
        }
        #endregion concrete get / set properties

        #region private methods
        /// <summary>
        /// Each tick acts on Instance. With no MaxDisplayTime the lifted comparison is false, so
        /// virtual mode steps forward on every tick without end. Reaching the maximum rebases the
        /// display on VirtualTime. System mode snaps the display to the current minute on every
        /// tick.
        /// </summary>
        void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (Instance.IsVirtual)
            {
                if (Instance.DisplayTime >= Instance.MaxDisplayTime)
                {
                    Instance.ResetOffSet();
                }
                else
                {
                    Instance.StepForward();
                }
            }
            else
            {
                Instance.ResetOffSet();
            }
            if (TimeChanged != null)
                TimeChanged(this, new EventArgs());
        }

        void OnDisplayTimeChanged()
        {
            if (DisplayTimeChanged != null)
                DisplayTimeChanged(this, new EventArgs());
        }
        #endregion private methods

        #region concrete methods

        /// <summary>
        /// Steps the forward on displayTime, only by addind the display step.
        /// </summary>
        public void StepForward()
        {
            // Moves the offset, not the base time. With base 10:00 and a one-hour step, two calls
            // show 12:00.
            DisplayTimeOffSet = DisplayTimeOffSet.Add(DisplayStep);
        }

        /// <summary>
        /// Steps the backward on displayTime, only by subtracting the display step.
        /// </summary>
        public void StepBackward()
        {
            DisplayTimeOffSet = DisplayTimeOffSet.Add(DisplayStep.Negate());
        }


        /// <summary>
        /// Resets the time. The offset is cleared and the displayTime is updated with the virtual time, or with the current date/time to the minute
        /// </summary>
        public void ResetOffSet()
        {
            // Clearing the offset can raise DisplayTimeChanged once with the old base, and
            // updating the base can raise it again. Listeners may see two events per reset.
            this.DisplayTimeOffSet = new TimeSpan(0);
            if (IsVirtual)
            {
                DateTime old = displayTime;
                displayTime = VirtualTime;
                if (!old.Equals(displayTime))
                    OnDisplayTimeChanged();
            }
            else
            {
                DateTime old = displayTime;
                // Now is UTC in system mode, so the display base becomes UTC cut to the minute,
                // with Kind Unspecified.
                DateTime now = Instance.Now;
                displayTime = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0);
                if (!old.Equals(displayTime))
                    OnDisplayTimeChanged();
            }
        }

        /// <summary>
        /// Switches to the system time, for applications that follow the real time: the display
        /// time is reset to the current minute, and with the timer running it follows the clock.
        /// </summary>
        public void InitializeRealTimeSystem()
        {
            IsVirtual = false;
            ResetOffSet();
        }

        /// <summary>
        /// Starts this instance.
        /// </summary>
        public void Start()
        {
            // TimerStarted and TimerStopped fire only on an actual state change; repeated calls
            // raise nothing.
            if (!timer.Enabled)
            {
                timer.Start();
                if (TimerStarted != null)
                    TimerStarted(this, new EventArgs());
            }
        }

        /// <summary>
        /// Stops this instance.
        /// </summary>
        public void Stop()
        {
            if (timer.Enabled)
            {
                timer.Stop();
                if (TimerStopped != null)
                    TimerStopped(this, new EventArgs());
            }
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="DateTimeManager"/> class.
        /// </summary>
        ~DateTimeManager()
        {
            if (timer.Enabled)
                timer.Stop();
        }
        #endregion concrete methods

        #region configuration file methods
        /// <summary>
        /// Gets the default config file.
        /// </summary>
        /// <value>The default config file.</value>
        public static string DefaultConfigFile
        {
            get
            {
                return System.IO.Path.Combine(ConfigurationBase.ApplicationConfigurationFolder, "DateTimeManager.config");
            }
        }

        /// <summary>
        /// Loads the instance of the display time configuration, from the default path defined in DefaultConfigFile
        /// </summary>
        /// <returns>DateTimeManager</returns>
        /// <example>
        /// <code>
        /// static DateTimeManager instance = null;
        /// public static DateTimeManager Instance
        /// {
        ///     get
        ///     {
        ///         lock (lockObject)
        ///         {
        ///             if (instance == null)
        ///             {
        ///                 instance = Load();
        ///                 instance.IsVirtual = true;
        ///             }
        ///             return instance;
        ///         }
        ///     }
        /// }
        /// </code>
        /// </example>
        public static DateTimeManager Load()
        {
            FileStream fs = null;

            DateTimeManager dt;
            DateTimeManager previous = instance;
            try
            {
                // A missing file, bad XML or an unparsable time span all land in the catch, which
                // rebuilds defaults and overwrites the file.
                fs = File.OpenRead(DefaultConfigFile);
                XmlSerializer xs = new XmlSerializer(typeof(DateTimeManager));

                dt = (DateTimeManager)xs.Deserialize(fs);
                // A file without a maximum offset yields zero, which gets the same one-hour
                // default as a fresh instance.
                if (dt.MaxOffsetFromDisplayTime.Ticks == 0)
                    dt.MaxOffsetFromDisplayTime = TimeSpan.FromHours(1);
                if (dt.DisplayStepInMs == 0)
                    dt.DisplayStepInMs = 500;
            }
            catch (Exception)
            {
                // If this Save fails, its InvalidOperationException leaves Load and therefore the
                // Instance getter.
                instance = previous;
                // The unreadable file is closed first, so that Save can overwrite it.
                if (fs != null)
                    fs.Close();
                dt = new DateTimeManager();
                dt.MaxOffsetFromDisplayTime = TimeSpan.FromHours(1);
                dt.DisplayStepInMs = 500;
                dt.Save();
            }
            finally
            {
                if (fs != null)
                    fs.Close();
            }
            return dt;
        }

        /// <summary>
        /// Saves this instance, to the default config file path (DefaultConfigFile)
        /// </summary>
        public void Save()
        {
            // Only public read/write members without XmlIgnore are written: IsVirtual,
            // AutoResetTime, VirtualFactor, VirtualTime, DisplayStepInMs, DisplayStep and
            // XmlMaxOffsetFromDisplayTime. Display time, offset and limits are not persisted.
            // File.Create truncates any existing file.
            Stream fs = null;
            try
            {
                fs = File.Create(DefaultConfigFile);
                XmlSerializer xs = new XmlSerializer(typeof(DateTimeManager));
                xs.Serialize(fs, this);
            }
            catch (Exception)
            {
                throw new InvalidOperationException("Unable to serialize DateTimeManager");
            }
            finally
            {
                if (fs != null)
                    fs.Close();
            }
        }

        #endregion configuration file methods

        #region Help Methods

        /// <summary>
        /// Formats the date, based on the Format selected.
        /// </summary>
        /// <param name="date">The date to be formatted.</param>
        /// <param name="format">The format of the date.</param>
        /// <returns>The Date Stained,based on the format given.</returns>
        public static string FormattedDate(DateTime date, DateTimeFormats format)
        {
            // The "-" is literal, but the colon in "HH:mm" is the culture's time separator. Under
            // the invariant culture, 09:07:03 prints as "09:07". Any unlisted format value falls
            // back to the current culture's general format.
            string dateFormat = "dd-MM-yyyy";
            switch (format)
            {
                case DateTimeFormats.DateOnly:
                    return date.ToString(dateFormat);
                case DateTimeFormats.DateHoursMinutes:
                    return date.ToString(dateFormat) + " " + date.ToString("HH:mm");
                case DateTimeFormats.DateHoursMinutesSeconds:
                    return date.ToString(dateFormat) + " " + date.ToString("HH:mm:ss");
                case DateTimeFormats.HoursMinutes:
                    return date.ToString("HH:mm");
                case DateTimeFormats.HoursMinutesSeconds:
                    return date.ToString("HH:mm:ss");
                case DateTimeFormats.DateWithTimeWithoutSeconds:
                    return date.ToString(dateFormat + " HH:mm");
                case DateTimeFormats.DateHourSeconds:
                case DateTimeFormats.DateTimeWithSeconds:
                case DateTimeFormats.Complete:
                    return date.ToString(dateFormat + " HH:mm:ss");
                case DateTimeFormats.Format1:
                    return date.ToString("yyyy-MM-dd HH:mm:ss");
                case DateTimeFormats.SLASH_DATE:
                    return date.ToString("dd'/'MM'/'yyyy");
                case DateTimeFormats.Full:
                    return date.ToString("F");
                default:
                    return date.ToString();
            }
        }
        #endregion

        /// <summary>
        /// Enumerable of the Formats available, to format date on the FormattedDate
        /// </summary>
        /// <example>
        /// <code>
        /// string result = DateTimeManager.FormattedDate(DateTime.Now, DateTimeManager.DateTimeFormats.DateHoursMinutes);
        /// result will be "DD-MM-YYYY HH:mm"
        /// </code>
        /// </example>
        public enum DateTimeFormats
        {
            /// <summary>
            /// Date only : DD-MM-YYYY
            /// </summary>
            DateOnly,
            /// <summary>
            /// Date with hours and mintues: DD-MM-YYYY HH:mm
            /// </summary>
            DateHoursMinutes,
            /// <summary>
            /// Date with hours, minutes and seconds: DD-MM-YYYY HH:mm:ss
            /// </summary>
            DateHoursMinutesSeconds,
            /// <summary>
            /// Hours, minutes : HH:mm
            /// </summary>
            HoursMinutes,
            /// <summary>
            /// Hours, minutes and seconds : HH:mm:ss
            /// </summary>
            HoursMinutesSeconds,
            /// <summary>
            /// Date with hours and minutes: DD-MM-YYYY HH:mm
            /// </summary>
            DateWithTimeWithoutSeconds,
            /// <summary>
            /// Date with hours, minutes and seconds: DD-MM-YYYY HH:mm:ss (also DateTimeWithSeconds and Complete)
            /// </summary>
            DateHourSeconds,
            DateTimeWithSeconds,
            Complete,
            /// <summary>
            /// Year first: YYYY-MM-DD HH:mm:ss
            /// </summary>
            Format1,
            /// <summary>
            /// Date with slashes: DD/MM/YYYY
            /// </summary>
            SLASH_DATE,
            /// <summary>
            /// Long date and time of the current culture, e.g. "Monday, 06 January 2020 10:30:00"
            /// </summary>
            Full
        }
    }
}
