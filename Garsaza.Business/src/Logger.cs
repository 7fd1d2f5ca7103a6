using log4net;

namespace Garsaza.Business
{
    /// <summary>
    /// Holds the log4net logger object
    /// </summary>
    public static class Logger
    {
        private static  ILog logger;

        /// <summary>
        /// Initializes the logger of log4net
        /// </summary>
        /// <returns></returns>
        public static ILog GetLogger()
        {
            // log4net returns the same logger for the same name, so a repeated lookup here gives
            // the same object.
            if (logger == null)
            {
                logger = LogManager.GetLogger("Garsaza.Business");
            }

            return logger;
        }
    }
}
