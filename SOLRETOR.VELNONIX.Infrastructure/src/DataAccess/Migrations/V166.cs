/*
 * Rebuilds the machine and equipment link tables in one batch. It adds a capacity column to
 * EKIPMAN and swaps four older link tables for new, empty tables. It also removes six columns from
 * URTROYMAKINE and moves the rows of URTROYMAKINEEKIPMAN into the new IsEmriMakineEkipman table
 * before dropping the old one.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V166 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            // The recreated link tables start empty, so rows in the dropped tables are not carried
            // over. Only URTROYMAKINEEKIPMAN rows are copied, with Kapasite set to 0, and its
            // INSERT must come before its DROP.
            string zQuery = @"
ALTER TABLE EKIPMAN ADD KAPASITE float NOT NULL DEFAULT 0

DROP TABLE ROYMAKINE

CREATE TABLE RotaPlaniMakine (
    Id int IDENTITY(1, 1) PRIMARY KEY NOT NULL,
    RotaPlaniId int NOT NULL,
    MakineId int NOT NULL
)

DROP TABLE ROYMAKINEEKIPMAN

CREATE TABLE RotaPlaniMakineEkipman (
    Id int IDENTITY(1, 1) PRIMARY KEY NOT NULL,
    RotaPlaniMakineId int NOT NULL,
    EkipmanId int NOT NULL
)

DROP TABLE RECETEROYMAKINE

CREATE TABLE ReceteRotaPlaniMakine (
    Id int IDENTITY(1, 1) PRIMARY KEY NOT NULL,
    ReceteRotaPlaniId int NOT NULL,
    MakineId int NOT NULL
)

DROP TABLE RECETEROYMAKINEEKIPMAN

CREATE TABLE ReceteRotaPlaniMakineEkipman (
    Id int IDENTITY(1, 1) PRIMARY KEY NOT NULL,
    ReceteRotaPlaniMakineId int NOT NULL,
    EkipmanId int NOT NULL
)

ALTER TABLE URTROYMAKINE DROP COLUMN ROTAID
ALTER TABLE URTROYMAKINE DROP COLUMN OPERASYONID
ALTER TABLE URTROYMAKINE DROP COLUMN ISTASYONID
ALTER TABLE URTROYMAKINE DROP COLUMN SIRA
ALTER TABLE URTROYMAKINE DROP COLUMN MAKINEKOD
ALTER TABLE URTROYMAKINE DROP COLUMN MAKINEACK

CREATE TABLE IsEmriMakineEkipman (
    Id int IDENTITY(1, 1) PRIMARY KEY NOT NULL,
    IsEmriMakineId int NOT NULL,
    EkipmanId int NOT NULL,
	DevirHizi float NOT NULL,
	UretimCarpani float NOT NULL,
	Kapasite float NOT NULL
)

INSERT INTO IsEmriMakineEkipman (IsEmriMakineId, EkipmanId, DevirHizi, UretimCarpani, Kapasite)
SELECT URTROYMAKINEID, EKIPMANID, DEVIRHIZI, URETIMCARPANI, CAST(0 AS float) AS KAPASITE FROM URTROYMAKINEEKIPMAN

DROP TABLE URTROYMAKINEEKIPMAN
";
            migrator.ExecuteNonQuery(zQuery);
        }
    }
}
