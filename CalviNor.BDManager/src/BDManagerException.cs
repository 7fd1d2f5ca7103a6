// CalviNor.DALManager.BDManagerException: the exception SessionScope wraps NHibernate errors in.
using System;

namespace CalviNor.DALManager
{
    /// <summary>
    /// Carries an ExceptionType next to the message and inner exception, so callers can branch on
    /// the kind of failure.
    /// </summary>
    public class BDManagerException : Exception
    {
        /// <summary>
        /// UNKOWN_ERROR is the only member, so every instance currently carries it.
        /// </summary>
        public enum ExceptionTypes
        {
            UNKOWN_ERROR
        }

        public BDManagerException(ExceptionTypes type, string message, Exception innerException)
            : base(message, innerException)
        {
            ExceptionType = type;
        }

        /// <summary>
        /// Set only by the constructor; the private setter keeps it fixed afterwards.
        /// </summary>
        public ExceptionTypes ExceptionType { get; private set; }
    }
}
