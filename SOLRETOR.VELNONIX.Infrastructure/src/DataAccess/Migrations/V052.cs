/*
 * Creates seven TARTI tables that refer to one another only through plain int columns such as
 * OZID, OZSETID and OREF. None of them has a foreign key, so nothing in the schema checks that
 * those ids exist. Most of the tables carry audit columns in which OLUSTURAN and OLUS_TRH are
 * required, while DEGISTIREN and DEGIS_TRH are nullable.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
	public class V052 : IDbMigration
	{
		public void Migrate(IMigrator migrator)
		{
			migrator.ExecuteNonQuery(@"CREATE TABLE TARTIOZELLIK (
    ID int PRIMARY KEY IDENTITY(1,1) NOT NULL,
    SIRALAMA smallint NOT NULL,
    ACK varchar(100) NOT NULL,
    TUR smallint NOT NULL,
    VTEXT varchar(100) ,
    VREF int ,
    OLUSTURAN int NOT NULL,
    OLUS_TRH datetime NOT NULL,
    DEGISTIREN int ,
    DEGIS_TRH datetime ,
    AKTIF bit NOT NULL
)");

			// TARTIOZELLIKDEGER has no primary key, so the same combination of MODUL, TUR, REF and
			// OZID can be stored more than once.
			migrator.ExecuteNonQuery(@"CREATE TABLE TARTIOZELLIKDEGER (
    MODUL smallint NOT NULL,
    TUR smallint  NOT NULL ,
    REF int NOT NULL,
    OZID int NOT NULL,
    URETIMID int NOT NULL,
    OPERASYONID int ,
    OZSETID int NOT NULL,
    OZDEGER varchar(50) NOT NULL,
    OLUS_TRH datetime NOT NULL,
    OLUSTURAN int  NOT NULL ,
    DEGISTIREN int ,
    DEGIS_TRH datetime 
)");

			migrator.ExecuteNonQuery(@"CREATE TABLE TARTIOZSECENEK (
     ID int PRIMARY KEY IDENTITY(1,1) NOT NULL,
     OREF int NOT NULL,
     ACK varchar(100) NOT NULL,
     TUR smallint NOT NULL,
     OLUS_TRH datetime NOT NULL,
     OLUSTURAN int  NOT NULL ,
     DEGISTIREN int ,
     DEGIS_TRH datetime ,
    AKTIF bit NOT NULL
)");

			migrator.ExecuteNonQuery(@"CREATE TABLE TARTIOZSET (
     ID int PRIMARY KEY IDENTITY(1,1) NOT NULL,
     SETNO smallint NOT NULL,
     ACK varchar(100) NOT NULL,
     TUR smallint NOT NULL,
     OLUS_TRH datetime NOT NULL,
     OLUSTURAN int  NOT NULL ,
     DEGISTIREN int ,
     DEGIS_TRH datetime ,
     AKTIF bit NOT NULL
)");

			// The composite key lets each OZID appear at most once within a given OZSETID.
			migrator.ExecuteNonQuery(@"CREATE TABLE TARTIOZSETOZELLIK (
     OZSETID int NOT NULL,
     OZID int NOT NULL,
     OLUSTURAN int  NOT NULL ,
     OLUS_TRH datetime NOT NULL,
     PRIMARY KEY (OZSETID,OZID)
)");

			// Unlike TARTIOZELLIKDEGER, this table allows only one OZDEGER per OZID for each
			// combination of MODUL, TUR and REF.
			migrator.ExecuteNonQuery(@"CREATE TABLE TARTIMODULOZELLIKDEGER (
  MODUL smallint NOT NULL,
  TUR smallint  NOT NULL ,
  REF int NOT NULL,
  OZID int NOT NULL,
  MODULREF int NOT NULL,
  OPERASYONID int ,
  OZSETID int NOT NULL,
  OZDEGER varchar(50) NOT NULL,
  OLUS_TRH datetime NOT NULL,
  OLUSTURAN int  NOT NULL ,
  DEGISTIREN int ,
  DEGIS_TRH datetime ,

  PRIMARY KEY (MODUL,TUR,REF,OZID)
)");

			// The key allows exactly one OZSETID for each combination of MODUL, TUR and REF.
			migrator.ExecuteNonQuery(@"CREATE TABLE TARTIMODULOZSET (
     MODUL smallint NOT NULL,
     TUR smallint  NOT NULL ,
     REF int NOT NULL,
     OZSETID int NOT NULL,
     MODULREF int NOT NULL,

     PRIMARY KEY (MODUL,TUR,REF)
)");
		}
	}
}
