// PT.FrameworkIntegration.DAL: the database manager contract (implemented by 005's BDManagerBaseClassNH and
// handed out by BDManagerBaseClass, which lives beside it in 005).
namespace PT.FrameworkIntegration.DAL
{
    public interface IBDManagerBaseClass
    {
        bool IsSqlServer { get; }
        bool IsSQLLite { get; }
        bool IsPgSqlServer { get; }

        /// <summary>A scope without a transaction.</summary>
        ISessionScope NewISessionScope();

        /// <summary>
        /// The callers name the one flag of this call useTransaction, readOnly or closeSessionAtEnd (older
        /// versions of the contract); each name is a parameter here, and the scope uses a transaction when any is true.
        /// </summary>
        ISessionScope NewISessionScope(bool useTransaction = false, bool readOnly = false, bool closeSessionAtEnd = false);

        /// <summary>A scope on the session factory configured in DatabaseConnections/&lt;name&gt;.xml.</summary>
        ISessionScope NewNamedISessionScope(string name, bool useTransaction = true);
    }
}
