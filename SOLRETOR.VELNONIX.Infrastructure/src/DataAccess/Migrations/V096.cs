
/*
 * Gives twenty-five tables an ID column that is both their identity and their primary key, using
 * one ALTER TABLE per table, run in order through migrator.ExecuteNonQuery. SQL Server numbers the
 * rows already present while it adds the column, so each existing row gets a value, and later
 * inserts draw the next number automatically.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V096 : IDbMigration
    {

        public void Migrate(IMigrator migrator)
        {
            // Each statement needs its table to have no primary key and no ID column yet, since a
            // table holds only one primary key; otherwise that statement fails. IDENTITY(1,1)
            // starts at 1 and steps by 1, so a table with three rows gets IDs 1, 2 and 3, and its
            // next insert gets 4. This code does not set which existing row receives which number.
            migrator.ExecuteNonQuery("ALTER TABLE AYAR                   ADD ID INT PRIMARY KEY IDENTITY(1,1) NOT NULL");
            migrator.ExecuteNonQuery("ALTER TABLE FATIND                 ADD ID INT PRIMARY KEY IDENTITY(1,1) NOT NULL");
            migrator.ExecuteNonQuery("ALTER TABLE FATURAURETIM           ADD ID INT PRIMARY KEY IDENTITY(1,1) NOT NULL");
            migrator.ExecuteNonQuery("ALTER TABLE FILTRE                 ADD ID INT PRIMARY KEY IDENTITY(1,1) NOT NULL");
            migrator.ExecuteNonQuery("ALTER TABLE FISNO                  ADD ID INT PRIMARY KEY IDENTITY(1,1) NOT NULL");
            migrator.ExecuteNonQuery("ALTER TABLE ISTYETKI               ADD ID INT PRIMARY KEY IDENTITY(1,1) NOT NULL");
            migrator.ExecuteNonQuery("ALTER TABLE LFNO                   ADD ID INT PRIMARY KEY IDENTITY(1,1) NOT NULL");
            migrator.ExecuteNonQuery("ALTER TABLE LFREF                  ADD ID INT PRIMARY KEY IDENTITY(1,1) NOT NULL");
            migrator.ExecuteNonQuery("ALTER TABLE MALIYETDAGITIM         ADD ID INT PRIMARY KEY IDENTITY(1,1) NOT NULL");
            migrator.ExecuteNonQuery("ALTER TABLE MALIYETDAGITIMFISDETAY ADD ID INT PRIMARY KEY IDENTITY(1,1) NOT NULL");
            migrator.ExecuteNonQuery("ALTER TABLE MALIYETFISDETAY        ADD ID INT PRIMARY KEY IDENTITY(1,1) NOT NULL");
            migrator.ExecuteNonQuery("ALTER TABLE MALIYETKARTGRUP        ADD ID INT PRIMARY KEY IDENTITY(1,1) NOT NULL");
            migrator.ExecuteNonQuery("ALTER TABLE MASRAFBIRIM            ADD ID INT PRIMARY KEY IDENTITY(1,1) NOT NULL");
            migrator.ExecuteNonQuery("ALTER TABLE OPERATORSECIM          ADD ID INT PRIMARY KEY IDENTITY(1,1) NOT NULL");
            migrator.ExecuteNonQuery("ALTER TABLE OPRSOPERATORSECIM      ADD ID INT PRIMARY KEY IDENTITY(1,1) NOT NULL");
            migrator.ExecuteNonQuery("ALTER TABLE RECETEROY              ADD ID INT PRIMARY KEY IDENTITY(1,1) NOT NULL");
            migrator.ExecuteNonQuery("ALTER TABLE RECETEROYMAKINEEKIPMAN ADD ID INT PRIMARY KEY IDENTITY(1,1) NOT NULL");
            migrator.ExecuteNonQuery("ALTER TABLE SIPURETIM              ADD ID INT PRIMARY KEY IDENTITY(1,1) NOT NULL");
            migrator.ExecuteNonQuery("ALTER TABLE TALEPSIPTAKIP          ADD ID INT PRIMARY KEY IDENTITY(1,1) NOT NULL");
            migrator.ExecuteNonQuery("ALTER TABLE TEKLIFAYAR             ADD ID INT PRIMARY KEY IDENTITY(1,1) NOT NULL");
            migrator.ExecuteNonQuery("ALTER TABLE TREEKEYS               ADD ID INT PRIMARY KEY IDENTITY(1,1) NOT NULL");
            migrator.ExecuteNonQuery("ALTER TABLE URETIMALTRECETE        ADD ID INT PRIMARY KEY IDENTITY(1,1) NOT NULL");
            migrator.ExecuteNonQuery("ALTER TABLE URTTIME                ADD ID INT PRIMARY KEY IDENTITY(1,1) NOT NULL");
            migrator.ExecuteNonQuery("ALTER TABLE VARDIYAISTOPERATOR     ADD ID INT PRIMARY KEY IDENTITY(1,1) NOT NULL");
            // Inserts into any of these tables must leave ID out, because SQL Server rejects
            // explicit values for an identity column unless IDENTITY_INSERT is switched on for
            // that table.
            migrator.ExecuteNonQuery("ALTER TABLE YETKI                  ADD ID INT PRIMARY KEY IDENTITY(1,1) NOT NULL");

        }
    }
}
