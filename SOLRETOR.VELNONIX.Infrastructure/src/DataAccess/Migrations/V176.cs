/*
 * Adds active and passive time counters and a last-movement date to URTROY, and adds TARIFID to
 * four tables. It then fills the URTROY counters from the movement rows in OPRSHRKT.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V176 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            // All eleven ALTERs run as one batch. SonHareketTarihi is the only nullable column and
            // has no default, so it stays NULL until the update below fills it.
            migrator.ExecuteNonQuery("ALTER TABLE URTROY ADD AktifSaat int NOT NULL DEFAULT 0 ALTER TABLE URTROY ADD AktifDakika int NOT NULL DEFAULT 0 ALTER TABLE URTROY ADD AktifSaniye int NOT NULL DEFAULT 0 ALTER TABLE URTROY ADD PasifSaat int NOT NULL DEFAULT 0 ALTER TABLE URTROY ADD PasifDakika int NOT NULL DEFAULT 0 ALTER TABLE URTROY ADD PasifSaniye int NOT NULL DEFAULT 0 ALTER TABLE URTROY ADD SonHareketTarihi datetime ALTER TABLE URETIM ADD TARIFID int NOT NULL DEFAULT 0 ALTER TABLE RECETE ADD TARIFID int NOT NULL DEFAULT 0 ALTER TABLE TEKLIF ADD TARIFID int NOT NULL DEFAULT 0 ALTER TABLE PL_URETIM ADD TARIFID int NOT NULL DEFAULT 0");

            // For each job, GECENZAMANTURU 0 rows add up into the Aktif fields and 1 rows into the
            // Pasif fields. Days fold into hours, so 2 days and 3 hours give 51. Minutes and
            // seconds are summed without carrying, so 90 minutes stays 90. Jobs with no movements
            // get no row from the apply and keep their defaults.
            migrator.ExecuteNonQuery("UPDATE IsEmri SET AktifSaat=Hareketler.AktifSaat, AktifDakika = Hareketler.AktifDakika, AktifSaniye = Hareketler.AktifSaniye, PasifSaat = Hareketler.PasifSaat, PasifDakika = Hareketler.PasifDakika, PasifSaniye = Hareketler.PasifSaniye, SonHareketTarihi = Hareketler.SonHareketTarihi FROM URTROY IsEmri OUTER APPLY(SELECT URTROYID, SUM(CASE WHEN GECENZAMANTURU = 0 THEN SUREGUN ELSE 0 END) * 24 + SUM(CASE WHEN GECENZAMANTURU = 0 THEN SURESAAT ELSE 0 END) AS AktifSaat, SUM(CASE WHEN GECENZAMANTURU = 0 THEN SUREDAKIKA ELSE 0 END) AS AktifDakika, SUM(CASE WHEN GECENZAMANTURU = 0 THEN SURESANIYE ELSE 0 END) AS AktifSaniye, SUM(CASE WHEN GECENZAMANTURU = 1 THEN SUREGUN ELSE 0 END) * 24 + SUM(CASE WHEN GECENZAMANTURU = 1 THEN SURESAAT ELSE 0 END) AS PasifSaat, SUM(CASE WHEN GECENZAMANTURU = 1 THEN SUREDAKIKA ELSE 0 END) AS PasifDakika, SUM(CASE WHEN GECENZAMANTURU = 1 THEN SURESANIYE ELSE 0 END) AS PasifSaniye, MAX(TARIH) As SonHareketTarihi FROM OPRSHRKT WHERE URTROYID = IsEmri.ID GROUP BY URTROYID) AS Hareketler WHERE IsEmri.ID = Hareketler.URTROYID");
        }
    }
}
