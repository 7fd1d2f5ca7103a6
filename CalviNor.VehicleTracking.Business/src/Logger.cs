/*
 * Lazily creates, then keeps returning, the log4net logger named "VehicleTracking".
 */
using log4net;

namespace CalviNor.VehicleTracking.Business
{
    public static class Logger
    {
        private static ILog logger;
        public static ILog GetLogger()
        {
            if (logger == null)
            {
                logger = LogManager.GetLogger("VehicleTracking");
            }
            return logger;
        }
    }
}
