/*
 * Contracts for database migrations: each IDbMigration runs its SQL through an IMigrator, which
 * names two target databases and offers several ways to execute queries.
 */
using System.Data.SqlClient;

namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public interface IDbMigration
    {
        void Migrate(IMigrator migrator);
    }

    public interface IMigrator
    {
        string VELNONIXVeritabani { get; }
        string LOGOVeritabani { get; }
        void ExecuteNonQuery(string query);
        void ExecuteNonQuery(string query, params SqlParameter[] parameters);
        /// <summary>
        /// Overloads differ only in parameters, transaction use or command timeout.
        /// </summary>
        void ExecuteNonQuery(string query, bool useTransaction);
        void ExecuteNonQuery(string query, int commandTimeout);

        System.Data.DataTable ExecuteDataTable(string query,params SqlParameter[] parameters);
    }
}
