/*
 * Reads the SQL that EF Core would send, either through ToQueryString or from the commands
 * recorded by _ortam.Selnotia, and checks its shape in SQL Server syntax.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Tests;

/// <summary>
/// What the SELNOTIA repositories would send to SQL Server, shown without a server.
/// </summary>
public class SorguTests
{
    private readonly Ortam _ortam = new();

    [Fact]
    public void MalKabul_list_filter_becomes_parameterised_TSQL_with_wildcards_as_LIKE_patterns()
    {
        using var context = _ortam.Context();
        var filtre = new MalKabulFisiFiltre
        {
            FisTarihiIlk = new DateTime(2026, 1, 1),
            OzelKod = "A*",
            SiparisNumarasi = "SP*1",
            AmbarNolar = [1, 3],
            Sirala = MalKabulFisiSiralamaAlani.FisNo,
            SiralamaTuru = SiralamaTuru.Azalan
        };

        // ToQueryString renders the parameter declarations with their values, so the test can
        // check both the @ placeholders and pattern values such as N'A%'.
        var sql = filtre.Uygula(context.MalKabulFisi.Where(x => x.ERPVeritabani == "LOGODB" && x.FirmaNo == 1 && x.DonemNo == 1)).ToQueryString();

        Assert.Contains("FROM [MalKabulFisi] AS [m]", sql);
        Assert.Contains("[m].[FisTarihi] >= @", sql);
        Assert.Contains("[m].[OzelKod] LIKE @", sql);
        // Each '*' in the filter is expected to become '%': "A*" gives A% and "SP*1" gives SP%1.
        Assert.Contains("N'A%'", sql);
        Assert.Contains("N'SP%1'", sql);
        Assert.Contains("EXISTS (", sql);
        Assert.Contains("[m].[AmbarNo] IN (", sql);
        Assert.EndsWith("ORDER BY [m].[FisNo] DESC", sql.TrimEnd());
    }

    [Fact]
    public void KoliPaletGirisiVarMi_asks_for_entries_or_packing_of_the_box_in_that_warehouse_only_when_an_id_is_given()
    {
        var db = _ortam.UnitOfWork().MalzemeIzlemeHareketiDb;

        // With no box id, the answer is false and no command is sent at all.
        Assert.False(db.KoliPaletGirisiVarMi("LOGODB", 1, 1, 2, koliId: null));
        Assert.Empty(_ortam.Selnotia.Komutlar);

        Assert.False(db.KoliPaletGirisiVarMi("LOGODB", 1, 1, 2, koliId: 5));
        var sql = Assert.Single(_ortam.Selnotia.Komutlar);
        Assert.Contains("FROM [MalzemeIzlemeHareketi] AS [m]", sql);
        // The two types 1 and 0 are matched with IN. When only a box id is given, the pallet
        // column stays out of the filter.
        Assert.Contains("[m].[Tur] IN (CAST(1 AS smallint), CAST(0 AS smallint))", sql);
        Assert.Contains("[m].[KoliId] = @", sql);
        Assert.DoesNotContain("[PaletId]", sql);
    }
}
