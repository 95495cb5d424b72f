/*
 * Creates TARTIMAMULTANIM, whose rows tie RECETEID and MAMULID to an OZELLIKSETID and carry a
 * required SEVKBIRIM text and an AKTIF flag. The ids are plain ints with no foreign keys.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
	public class V054 : IDbMigration
	{
		public void Migrate(IMigrator migrator)
		{
			migrator.ExecuteNonQuery(@"CREATE TABLE TARTIMAMULTANIM (
    ID int PRIMARY KEY IDENTITY(1,1) NOT NULL,
    RECETEID int NOT NULL,
    MAMULID int NOT NULL, 
    OZELLIKSETID int NOT NULL ,
    SEVKBIRIM varchar(20) NOT NULL,
    OLUSTURAN int NOT NULL,
    OLUS_TRH datetime NOT NULL,
    DEGISTIREN int ,
    DEGIS_TRH datetime ,
    AKTIF bit NOT NULL
)");
		}
	}
}
