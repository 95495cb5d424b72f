/*
 * Adds nvarchar(50) RECETEKODU and RECETEACK columns to TARTIMAMULTANIM, then sets both to 0 on
 * every row, which is stored as the text '0'.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
	public class V083 : IDbMigration
	{
		public void Migrate(IMigrator migrator)
		{
			migrator.ExecuteNonQuery("ALTER TABLE TARTIMAMULTANIM ADD RECETEKODU nvarchar(50)");
			migrator.ExecuteNonQuery("ALTER TABLE TARTIMAMULTANIM ADD RECETEACK nvarchar(50)");
			migrator.ExecuteNonQuery("UPDATE TARTIMAMULTANIM SET RECETEKODU  = 0, RECETEACK = 0");
		}
	}
}
