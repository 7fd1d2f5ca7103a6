// Stand-in for Common.Logging.Log4Net (not served): one Common.Logging logger writing through a
// log4net logger, at the matching level, with the caller's location.
using System;
using Common.Logging.Factory;
using log4net.Core;

namespace Common.Logging.Log4Net
{
    public class Log4NetLogger : AbstractLogger
    {
        private static readonly Type DeclaringType = typeof(AbstractLogger);
        private readonly ILogger logger;

        public Log4NetLogger(log4net.ILog log)
        {
            logger = log.Logger;
        }

        public override bool IsTraceEnabled { get { return logger.IsEnabledFor(Level.Trace); } }
        public override bool IsDebugEnabled { get { return logger.IsEnabledFor(Level.Debug); } }
        public override bool IsInfoEnabled { get { return logger.IsEnabledFor(Level.Info); } }
        public override bool IsWarnEnabled { get { return logger.IsEnabledFor(Level.Warn); } }
        public override bool IsErrorEnabled { get { return logger.IsEnabledFor(Level.Error); } }
        public override bool IsFatalEnabled { get { return logger.IsEnabledFor(Level.Fatal); } }

        protected override void WriteInternal(LogLevel level, object message, Exception exception)
        {
            logger.Log(DeclaringType, ToLog4NetLevel(level), message, exception);
        }

        private static Level ToLog4NetLevel(LogLevel level)
        {
            switch (level)
            {
                case LogLevel.All: return Level.All;
                case LogLevel.Trace: return Level.Trace;
                case LogLevel.Debug: return Level.Debug;
                case LogLevel.Info: return Level.Info;
                case LogLevel.Warn: return Level.Warn;
                case LogLevel.Error: return Level.Error;
                case LogLevel.Fatal: return Level.Fatal;
                case LogLevel.Off: return Level.Off;
                default: throw new ArgumentOutOfRangeException("level", level, "Unknown log level.");
            }
        }
    }
}
