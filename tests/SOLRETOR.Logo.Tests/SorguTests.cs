/*
 * Checks the SQL text that LogoContext repositories, services and query builders send for firm 5,
 * period 3, as recorded by KayitDb. Period tables are named LG_005_03_X and firm tables LG_005_X.
 * Tests inspect the last recorded commands after Donem has cleared the setup queries.
 */
using SOLRETOR.Logo.Core.Sql;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Tests;

/// <summary>
/// SQL text the repositories and builders send for firm 5, period 3 (firm 5 has no DBNAME, so
/// everything runs on the main database).
/// </summary>
public class SorguTests
{
    /// <summary>
    /// xUnit creates a new class instance for each test, so every test gets an empty recorder.
    /// </summary>
    private readonly KayitDb _db = new();
    private PeriodContext Donem()
    {
        // The firm lookup is cached per process, so its query is cleared to keep tests independent.
        var donem = new LogoContext(_db).GetFirmContext(5).GetPeriodContext(3);
        _db.Komutlar.Clear();
        return donem;
    }

    [Fact]
    public void StokFisiBul_FirmaVeDonemTablosunaKosullariYazar()
    {
        var donem = Donem();
        // The expected SQL shows how each filter field is written. Ids become IN (1,2). The quote
        // in the slip number is doubled and * turns into %. ToptanSatisIrsaliyesi is written as
        // TRCODE 8. CariKod becomes a subquery on the firm-level CLCARD table.
        donem.STFICHE.Bul(new StokFisiFiltre
        {
            Idler = { 1, 2 },
            FisNo = "A'*",
            Turler = { STFICHE_TRCODE.ToptanSatisIrsaliyesi },
            CariKod = "120*",
        });

        var sql = _db.Komutlar.Last().Sql;
        Assert.Contains("FROM [LG_005_03_STFICHE] STFICHE", sql);
        Assert.Contains("WHERE STFICHE.LOGICALREF IN (1,2) AND STFICHE.FICHENO LIKE 'A''%' AND STFICHE.TRCODE IN (8)", sql);
        Assert.Contains("SELECT LOGICALREF FROM LG_005_CLCARD WHERE CODE LIKE '120%'", sql);
    }

    /// <summary>
    /// OFFSET is (SayfaNo - 1) * SatirLimiti: page 3 with 20 rows gives OFFSET 40. Page 0 with
    /// limit 0 is normalised to page 1 with 50 rows, giving OFFSET 0.
    /// </summary>
    [Theory]
    [InlineData(3, 20, "OFFSET 40 ROWS FETCH NEXT 20 ROWS ONLY", 3, 20)]
    [InlineData(0, 0, "OFFSET 0 ROWS FETCH NEXT 50 ROWS ONLY", 1, 50)]
    public void StokFisiViewBul_ToplamiSayarVeSayfayiKeser(int sayfaNo, int limit, string sayfa, int beklenenSayfa, int beklenenLimit)
    {
        // Every scalar query returns 57, which the count query passes through as ToplamAdet.
        _db.Skaler = _ => 57;

        var sonuc = Donem().STFICHE.ViewBul(new StokFisiSayfaFiltre { SayfaNo = sayfaNo, SatirLimiti = limit });

        // The count query is sent just before the page query; it wraps the query and leaves out
        // ORDER BY.
        var (sayim, liste) = (_db.Komutlar[^2].Sql, _db.Komutlar[^1].Sql);
        Assert.StartsWith("SELECT COUNT(*) FROM (", sayim);
        Assert.DoesNotContain("ORDER BY", sayim);
        Assert.Contains("FROM [LG_005_03_STFICHE] STFICHE", liste);
        Assert.EndsWith("ORDER BY STFICHE.LOGICALREF ASC " + sayfa, liste);
        Assert.Equal((57, beklenenSayfa, beklenenLimit), (sonuc.ToplamAdet, sonuc.SayfaNo, sonuc.SatirLimiti));
    }

    [Fact]
    public void Sayfalama_SiralamaOlmadanReddedilir()
    {
        var sorgu = new Core.Sql.QueryBuilder.SelectQueryBuilder(DatabaseEngine.SqlServer).UseDbHelper(_db).From("T");

        // Paging without an ORDER BY throws before any SQL is sent.
        Assert.Throws<InvalidOperationException>(() => sorgu.ToPaginatedList<LG_FFF_LOCATION>(new KasaFiltre()));
        Assert.Empty(_db.Komutlar);
    }

    /// <summary>
    /// Cases in order. * becomes %. wrapWithPerc adds % on both sides, and the quote is doubled.
    /// With allowCommas false, a comma splits the value into trimmed OR terms. With allowCommas
    /// true, the comma is kept as literal text. A whitespace-only value adds no condition.
    /// </summary>
    [Theory]
    [InlineData("ab*", false, false, "CODE LIKE 'ab%'")]
    [InlineData("a'b", true, false, "CODE LIKE '%a''b%'")]
    [InlineData("A, B*", false, false, "(CODE LIKE 'A' OR CODE LIKE 'B%')")]
    [InlineData("A,B", true, true, "CODE LIKE '%A,B%'")]
    [InlineData(" ", false, false, "")]
    public void AddLike_DeseniKacisliYazar(string deger, bool yuzde, bool virgul, string beklenen)
    {
        var kosul = new SqlConditionBuilder();
        kosul.AddLike("CODE", deger, wrapWithPerc: yuzde, allowCommas: virgul);
        Assert.Equal(beklenen, kosul.GetRawSql());
    }

    [Fact]
    public void MalzemeBul_GenisAramaAlanIcindeArar()
    {
        Donem().FirmContext.ITEMS.Bul(new MalzemeFiltre { Ara = "vida" });

        // Ara matches CODE inside %...% under a case- and accent-insensitive collation.
        Assert.Contains("ITEMS.CODE COLLATE Latin1_General_CI_AI LIKE '%vida%'", _db.Komutlar.Last().Sql);
    }

    [Fact]
    public void SiparisEkle_BaslikVeSatirlariParametreyleYazar()
    {
        // Each scalar call returns the next identity, 101, 102 and so on, in the order the rows
        // are inserted.
        var kimlik = 100m;
        _db.Skaler = _ => ++kimlik;
        // The SITEID default "(0)" is written into VALUES as literal SQL instead of as a
        // parameter.
        _db.Varsayilanlar = [new ColumnDefaultValue { ColumnName = "SITEID", DefaultValue = "(0)" }];
        var siparis = new LG_FFF_PP_ORFICHE { FICHENO = "S-1", DATE_ = new DateTime(2024, 5, 2), RECSTATUS = 7 };
        siparis.Satirlar.Add(new LG_FFF_PP_ORFLINE { LINENO_ = 2, PREVLINENO = 1, LINETYPE = ORFLINE_LINETYPE.Indirim });
        siparis.Satirlar.Add(new LG_FFF_PP_ORFLINE { LINENO_ = 1, AMOUNT = 3 });
        var donem = Donem();

        // Without an open transaction, Ekle throws and sends nothing.
        Assert.Throws<InvalidOperationException>(() => donem.Services.Siparis.Ekle(siparis));
        Assert.Empty(_db.Komutlar);

        donem.Database.BeginTransaction();
        donem.Services.Siparis.Ekle(siparis);

        // The header insert leaves out LOGICALREF and the Satirlar collection and ends with SELECT
        // SCOPE_IDENTITY(). RECSTATUS is sent as 1 even though the object holds 7, and the unset
        // CAPIBLOCK_MODIFIEDDATE is sent as DBNull.
        var (baslik, parametreler) = _db.Komutlar[0];
        Assert.StartsWith("INSERT INTO LG_005_03_ORFICHE (", baslik);
        Assert.EndsWith(", SITEID) VALUES (", baslik[..(baslik.IndexOf(" VALUES (") + 9)]);
        Assert.EndsWith(", (0));SELECT SCOPE_IDENTITY();", baslik);
        Assert.DoesNotContain("LOGICALREF", baslik);
        Assert.DoesNotContain("Satirlar", baslik);
        Assert.Equal(("S-1", (short)1, DBNull.Value), (parametreler["@FICHENO"], parametreler["@RECSTATUS"], parametreler["@CAPIBLOCK_MODIFIEDDATE"]));
        Assert.Equal(101, siparis.LOGICALREF);
        Assert.All(_db.Komutlar.Skip(1), k => Assert.StartsWith("INSERT INTO LG_005_03_ORFLINE (", k.Sql));
        Assert.Equal(new[] { (1, 101, 0), (2, 101, 102) }, _db.Komutlar.Skip(1).Select(k => ((int)(short)k.Parametreler["@LINENO_"], (int)k.Parametreler["@ORDFICHEREF"], (int)k.Parametreler["@PREVLINEREF"])));
    }

    [Fact]
    public void Guncelle_KayitDurumunuArtirirVeAnahtaraGoreYazar()
    {
        var hesap = new LG_FFF_EMUHACC { LOGICALREF = 9, CODE = "120", RECSTATUS = 2 };

        // Guncelle bumps RECSTATUS from 2 to 3, updates by the LOGICALREF key, and stamps
        // CAPIBLOCK_MODIFIEDDATE on the object.
        Donem().FirmContext.EMUHACC.Guncelle(hesap);

        var (sql, parametreler) = _db.Komutlar.Last();
        Assert.StartsWith("UPDATE LG_005_EMUHACC SET ", sql);
        Assert.EndsWith(" WHERE LOGICALREF = @LOGICALREF", sql);
        Assert.Equal((9, (short)3), (parametreler["@LOGICALREF"], parametreler["@RECSTATUS"]));
        Assert.NotNull(hesap.CAPIBLOCK_MODIFIEDDATE);
    }
}
