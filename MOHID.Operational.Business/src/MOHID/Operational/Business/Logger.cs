/*
 * Lazily fetches and caches the log4net logger named "Operational", and later calls return the
 * cached instance.
 */
namespace MOHID.Operational.Business
{
    using log4net;

    public static class Logger
    {
        private static ILog logger;

        public static ILog GetLogger()
        {
            if (logger == null)
            {
                logger = log4net.LogManager.GetLogger("Operational");
            }
            return logger;
        }
    }
}
