/*
 * Sets MODULOZELLIKDEGER.OZDEGER to a required varchar(100); existing NULLs or longer values make
 * the change fail.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
	public class V073 : IDbMigration
	{
		public void Migrate(IMigrator migrator)
		{
			migrator.ExecuteNonQuery("ALTER TABLE MODULOZELLIKDEGER ALTER COLUMN OZDEGER Varchar(100) NOT NULL");
		}
	}
}
