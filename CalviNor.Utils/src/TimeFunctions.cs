using System;

namespace CalviNor.Utils
{
    public static class TimeFunctions
    {
        /// <summary>
        /// A MOHID time (year, month, day, hour, minute, second, as stored in the /Time datasets of
        /// its HDF5 files) as a DateTime; the seconds may have a fraction.
        /// </summary>
        public static DateTime MohidToDotNetTime(float[] time)
        {
            return new DateTime((int)time[0], (int)time[1], (int)time[2], (int)time[3], (int)time[4], 0)
                .AddSeconds(time[5]);
        }
    }
}
