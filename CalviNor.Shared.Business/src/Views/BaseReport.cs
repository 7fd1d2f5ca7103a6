/*
 * Holds the reporting period and logos shared by report view models. CalculateModel stores the
 * period and copies the static logos into the instance; subclasses call it before loading their
 * own data.
 */
#region using

using System;
using CalviNor.Utils;

#endregion

namespace CalviNor.Shared.Business.Views
{
    public class BaseReport
    {
        public DateTime StartInstant { get; set; }
        public DateTime FinalInstant { get; set; }
        public byte[] ApplicationLogo { get; set; }
        public byte[] ClientLogo { get; set; }

        /// <summary>
        /// The static logos must be assigned before CalculateModel runs, since it copies whatever
        /// they hold at that moment.
        /// </summary>
        public static Byte[] ApplicationLogoStatic;
        public static Byte[] ClientLogoStatic;

        public string StartInstantFormatted
        {
            get
            {
                // Only instants after 1 January 1900 are formatted, so a default DateTime yields
                // "Not defined".
                if (this.StartInstant > new DateTime(1900, 1, 1))
                    return
                        DateTimeManager.FormattedDate(this.StartInstant,
                            DateTimeManager.DateTimeFormats.DateTimeWithSeconds);
                return "Not defined";
            }
        }

        public string FinalInstantFormatted
        {
            get
            {
                // Only instants before 1 January 2100 are formatted; later ones yield "Not
                // defined".
                if (this.FinalInstant < new DateTime(2100, 1, 1))
                    return DateTimeManager.FormattedDate(this.FinalInstant,
                        DateTimeManager.DateTimeFormats.DateTimeWithSeconds);
                return "Not defined";
            }
        }

        public BaseReport()
        {
        }

        public virtual void CalculateModel(DateTime startInstant, DateTime endInstant)
        {
            this.StartInstant = startInstant;
            this.FinalInstant = endInstant;

            this.ApplicationLogo = ApplicationLogoStatic;
            this.ClientLogo = ClientLogoStatic;
        }
    }
}
