
/*
 * Creates the URETIMEMRI_REZERV table and adds a REZERVDURUM smallint to URETIM, PL_URETIM,
 * URETIMDETAY and PL_URETIMDETAY.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V109 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            // REZERVID is an identity key starting at 1 and stepping by 1, so inserts must leave
            // it out. Every other column is nullable, and URETIMREF is a plain int with no foreign
            // key constraint.
            migrator.ExecuteNonQuery(@"CREATE TABLE URETIMEMRI_REZERV (
                                           REZERVID int PRIMARY KEY IDENTITY(1,1) NOT NULL,
                                           FIRMANO smallint,
                                           URETIMREF int,
                                           MALZEMEKOD varchar(25),
                                           MALZEMEACK varchar(100),
                                           TARIH datetime,
                                           BIRIMREF int,
                                           BIRIM varchar(11),
                                           MIKTAR float,
                                           CIKISAMBAR varchar(100),
                                           REZERVAMBAR varchar(100),
                                           TRANSFERBILGI nvarchar(300)
                                       )");

            // NOT NULL with DEFAULT 0 makes SQL Server fill existing rows with 0, so the column
            // can be added to populated tables without a separate update.
            migrator.ExecuteNonQuery("ALTER TABLE URETIM ADD REZERVDURUM smallint NOT NULL DEFAULT 0");
            migrator.ExecuteNonQuery("ALTER TABLE PL_URETIM ADD REZERVDURUM smallint NOT NULL DEFAULT 0");
            migrator.ExecuteNonQuery("ALTER TABLE URETIMDETAY ADD REZERVDURUM smallint NOT NULL DEFAULT 0");
            migrator.ExecuteNonQuery("ALTER TABLE PL_URETIMDETAY ADD REZERVDURUM smallint NOT NULL DEFAULT 0");
        }
    }
}
