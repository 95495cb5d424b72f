namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    /// <summary>
    /// Reçete tablosuna KayitTarihi ve DegistirmeTarihi alanlari eklenir; mevcut kayitlar
    /// LOG tablosundaki sırasıyla ReceteEklendi ve ReceteDegistirildi
    /// kayitlarindan geriye yonelik olarak doldurulur.
    /// </summary>
    public class V220 : IDbMigration
    {
        /// <summary>
        /// The columns start as NULL; only recipes with matching LOG rows get a value, and the rest
        /// stay NULL.
        /// </summary>
        public void Migrate(IMigrator migrator)
        {
            // Each column gets its own batch so the UPDATEs below, sent separately, can see the
            // new columns.
            migrator.ExecuteNonQuery(@"ALTER TABLE RECETE ADD KayitTarihi datetime NULL");
            migrator.ExecuteNonQuery(@"ALTER TABLE RECETE ADD DegistirmeTarihi datetime NULL");

            // Mevcut veriler icin geriye donuk doldurma (KayitTarihi: ilk ReceteEklendi TARIH'i)
            migrator.ExecuteNonQuery(@"
UPDATE r SET KayitTarihi = x.TARIH
FROM RECETE r
INNER JOIN (
    SELECT l.HRREF, l.TARIH,
           ROW_NUMBER() OVER (PARTITION BY l.HRREF ORDER BY l.ID ASC) AS rn
    FROM LOG l
    WHERE l.TIP = 2 AND l.ACK = 'ReceteEklendi'
) x ON r.ID = x.HRREF AND x.rn = 1");

            // DegistirmeTarihi: en son ReceteDegistirildi TARIH'i
            migrator.ExecuteNonQuery(@"
UPDATE r SET DegistirmeTarihi = x.TARIH
FROM RECETE r
INNER JOIN (
    SELECT l.HRREF, l.TARIH,
           ROW_NUMBER() OVER (PARTITION BY l.HRREF ORDER BY l.ID DESC) AS rn
    FROM LOG l
    WHERE l.TIP = 2 AND l.ACK = 'ReceteDegistirildi'
) x ON r.ID = x.HRREF AND x.rn = 1");
        }
    }
}
