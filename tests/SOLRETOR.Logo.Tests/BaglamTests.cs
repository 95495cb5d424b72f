/*
 * Tests firm-database lookup and transaction coordination in LogoContext against KayitDb
 * recorders. The main recorder answers the L_CAPIFIRM lookup. Each firm database is created
 * through CreateWithDatabase, so it appears in Ikincil with its own command list. All recorders
 * share one event list, so the order of begin, commit, rollback and end across databases can be
 * asserted as one sequence.
 */
using System.Data;
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Filters;

namespace SOLRETOR.Logo.Tests;

/// <summary>
/// Firm database lookup in LogoContext.GetFirmContext and the transaction coordinator that joins
/// the main and firm databases. Each test uses its own firm number because the lookup is cached
/// for the process.
/// </summary>
public class BaglamTests
{
    /// <summary>
    /// Returns one NR/DBNAME row only for an L_CAPIFIRM query that names this firm number; any
    /// other query gets an empty table. The dbAdi null check keeps Satir from calling GetType on a
    /// null value.
    /// </summary>
    private static KayitDb FirmaVeritabaniIle(short firmaNo, string dbAdi) => new()
    {
        Tablo = sql => sql.Contains("[L_CAPIFIRM]") && sql.Contains($"NR = {firmaNo}") && dbAdi != null
            ? KayitDb.Satir(("NR", firmaNo), ("DBNAME", dbAdi))
            : new DataTable(),
    };

    [Fact]
    public void GetFirmContext_FirmaVeritabaniniBirKezBulurVeOradaSorgular()
    {
        var ana = FirmaVeritabaniIle(7, "LOGO_F7");
        var logo = new LogoContext(ana);

        // Two lookups for firm 7 must cause only one L_CAPIFIRM query and one secondary database.
        logo.GetFirmContext(7).ITEMS.Bul(new MalzemeFiltre());
        logo.GetFirmContext(7).KSCARD.Bul(new KasaFiltre { Kod = "K*" });

        Assert.Single(ana.Komutlar, k => k.Sql.Contains("[L_CAPIFIRM]"));
        // Firm tables are named with the number padded to three digits (7 becomes LG_007), and
        // none of them may be queried on the main database.
        Assert.DoesNotContain(ana.Komutlar, k => k.Sql.Contains("LG_007"));
        var firma = Assert.Single(ana.Ikincil);
        Assert.Equal("LOGO_F7", firma.Ad);
        Assert.Contains("FROM [LG_007_ITEMS] ITEMS", firma.Komutlar[0].Sql);
        // The KasaFiltre code "K*" becomes LIKE 'K%' in the last query, which goes to the KSCARD
        // table.
        Assert.Contains("FROM [LG_007_KSCARD]" + Environment.NewLine + "WHERE CODE LIKE 'K%'", firma.Komutlar.Last().Sql);
    }

    /// <summary>
    /// A null DBNAME (empty table) and an empty DBNAME both fall back to the main database. The
    /// expected name "LG_00" + firmaNo only holds for single-digit numbers like 8 and 9.
    /// </summary>
    [Theory]
    [InlineData(8, null)]
    [InlineData(9, "")]
    public void GetFirmContext_VeritabaniYoksaAnaVeritabaniniKullanir(short firmaNo, string dbAdi)
    {
        var ana = FirmaVeritabaniIle(firmaNo, dbAdi);

        new LogoContext(ana).GetFirmContext(firmaNo).ITEMS.Bul(new MalzemeFiltre());

        Assert.Empty(ana.Ikincil);
        Assert.Contains($"FROM [LG_00{firmaNo}_ITEMS] ITEMS", ana.Komutlar.Last().Sql);
    }

    [Fact]
    public void GetFirmContext_HerBaglamKendiSunucusununVeritabaniniKullanir()
    {
        var birinci = FirmaVeritabaniIle(13, "LOGO_A13");
        var ikinci = FirmaVeritabaniIle(13, "LOGO_B13");

        // Both contexts ask for firm 13. The second still gets its own server's LOGO_B13, not a
        // cached result from the first context.
        new LogoContext(birinci).GetFirmContext(13);
        new LogoContext(ikinci).GetFirmContext(13);

        Assert.Equal("LOGO_B13", Assert.Single(ikinci.Ikincil).Ad);
    }

    [Fact]
    public void Islem_SonradanEklenenVeritabaniniKatarVeOnceIkincileriOnaylar()
    {
        var ana = FirmaVeritabaniIle(11, "LOGO_F11");
        var logo = new LogoContext(ana);

        // The transaction starts before the firm context exists. Getting that context must add the
        // firm database to the running transaction, as the begin order in the events shows.
        logo.Database.BeginTransaction();
        var firma = logo.GetFirmContext(11);
        Assert.True(firma.Database.HasTransaction);
        // Committing through the firm context commits the whole transaction: the firm database
        // first, then the main one, and both are ended in the same order.
        firma.Database.CommitTransaction();

        Assert.Equal(new[] { "ana:begin", "LOGO_F11:begin", "LOGO_F11:commit", "ana:commit", "LOGO_F11:end", "ana:end" }, ana.Olaylar);
        Assert.False(logo.Database.HasTransaction);
    }

    [Fact]
    public void Islem_OnayHatasindaHepsiniGeriAlipHatayiIletir()
    {
        var ana = FirmaVeritabaniIle(12, "LOGO_F12");
        // Only the main recorder fails its commit. Secondaries are created with CommitHatasi
        // false, so LOGO_F12 commits before the main commit throws.
        ana.CommitHatasi = true;
        var logo = new LogoContext(ana);
        // Here the firm database exists before BeginTransaction, unlike the test above where it is
        // added afterwards.
        logo.GetFirmContext(12);

        logo.Database.BeginTransaction();
        Assert.Throws<InvalidOperationException>(() => logo.Database.CommitTransaction());

        // After the failed main commit, both databases are rolled back and ended, firm first. The
        // end pair appears twice in the recorded sequence before the exception reaches the caller.
        Assert.Equal(new[] { "ana:begin", "LOGO_F12:begin", "LOGO_F12:commit", "ana:commit",
            "LOGO_F12:rollback", "ana:rollback", "LOGO_F12:end", "ana:end", "LOGO_F12:end", "ana:end" }, ana.Olaylar);
    }
}
