/*
 * Adds four NOT NULL varchar tracking-number columns, each defaulting to an empty string. URETIM
 * and PL_URETIM get a 21-character UretimIzlemeNo, and PURETIM and URETIMFIS get 25-character
 * columns.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V187 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("ALTER TABLE URETIM ADD UretimIzlemeNo varchar(21) NOT NULL DEFAULT '' ");
            migrator.ExecuteNonQuery("ALTER TABLE PL_URETIM ADD UretimIzlemeNo varchar(21) NOT NULL DEFAULT '' ");
            migrator.ExecuteNonQuery("ALTER TABLE PURETIM ADD KabulIzlemeNo varchar(25) NOT NULL DEFAULT '' ");
            migrator.ExecuteNonQuery("ALTER TABLE URETIMFIS ADD SevkFisiIzlemeNo varchar(25) NOT NULL DEFAULT '' ");
        }
    }
}
