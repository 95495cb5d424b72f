/*
 * First makes OPERATOR.NO a non-null int, since a primary key column cannot be nullable, and then
 * keys the table on it; this fails if NULL or duplicate NO values exist.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations {
    public class V156 : IDbMigration {

        public void Migrate(IMigrator migrator) {
            migrator.ExecuteNonQuery(@"ALTER TABLE OPERATOR ALTER COLUMN NO int NOT NULL");

            migrator.ExecuteNonQuery(@"ALTER TABLE OPERATOR ADD PRIMARY KEY(NO)");


        }
    }
}
