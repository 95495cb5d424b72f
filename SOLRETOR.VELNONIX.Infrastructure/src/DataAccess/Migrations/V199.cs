/*
 * Adds cost center id columns, all int NOT NULL DEFAULT 0. Each of the four header tables gets
 * three columns and each of the eight line tables gets one, with one ALTER statement per table.
 */
using System.Data.SqlClient;

namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V199 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {

            //* MamulMasrafMerkeziId, SarfMasrafMerkeziId ve MuhasebeMasrafMerkeziId alanları eklenecek.

            string[] tabloAdlari = { "URETIM", "PL_URETIM", "RECETE", "TEKLIF" };

            // Added after the table name, this clause gives, for example, ALTER TABLE URETIM ADD
            // MamulMasrafMerkeziId ..., SarfMasrafMerkeziId ..., MuhasebeMasrafMerkeziId ... as a
            // single statement.
            string sutunlar =
                    @"ADD MamulMasrafMerkeziId int NOT NULL DEFAULT 0,
                                      SarfMasrafMerkeziId int NOT NULL DEFAULT 0,
                                      MuhasebeMasrafMerkeziId int NOT NULL DEFAULT 0";

            foreach (string tabloAdi in tabloAdlari)
            {
                migrator.ExecuteNonQuery("ALTER TABLE " + tabloAdi + " " + sutunlar);
            }

            //* MasrafMerkeziId alanları eklenecek.

            string[] tabloAdlari1 = { "URETIMMAMUL", "URETIMDETAY", "PL_URETIMMAMUL", "PL_URETIMDETAY", "RECETEMAMUL", "RECETEDETAY", "TEKLIFMAMUL", "TEKLIFDETAY" };

            string sutunlar1 = @"ADD MasrafMerkeziId int NOT NULL DEFAULT 0";

            foreach (string tabloAdi in tabloAdlari1)
            {
                migrator.ExecuteNonQuery("ALTER TABLE " + tabloAdi + " " + sutunlar1);
            }

        }
    }
}
