namespace CalviNor.Shared.Business
{
    using Common.Logging;

    /// <summary>
    /// Shared logger of the shared business layer, under the logger name "Shared".
    /// </summary>
    internal static class Logger
    {
        private static ILog logger;

        public static ILog GetLogger()
        {
            if (logger == null)
            {
                logger = LogManager.GetLogger("Shared");
            }
            return logger;
        }
    }
}
