/*
 * Checks that purchase return lines get their foreign-currency amounts from the rate the slip's
 * line-currency setting selects. Each test builds a manager over one line on the in-memory
 * environment.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Managers;

namespace SOLRETOR.SELNOTIA.Infrastructure.Tests;

/// <summary>
/// Currency amounts of purchase return lines, which follow the rate that the slip's line currency
/// setting picks.
/// </summary>
public class SatinAlmaIadeFisiManagerTests
{
    private readonly Ortam _ortam = new();

    /// <summary>
    /// Only the line-currency setting and the single line change between tests. The other header
    /// values stay fixed.
    /// </summary>
    private SatinAlmaIadeFisiManager Manager(DovizTuruSatirlar dovizTuruSatirlar, SatinAlmaIadeFisSatiri satir) => new(_ortam.UnitOfWork(), new SatinAlmaIadeFisi
    {
        ERPVeritabani = "LOGODB", FirmaNo = 1, DonemNo = 1, DovizTuruSatirlar = dovizTuruSatirlar, Satirlar = [satir],
    }, false, 1);

    [Fact]
    public void DovizKuruRaporlamaDegistir_keeps_local_currency_lines_on_the_transaction_rate()
    {
        // Price 100 at transaction rate 20 gives a currency price of 5. At quantity 10 that makes
        // a currency amount of 50.
        var satir = new SatinAlmaIadeFisSatiri { SiraNo = 1, Tur = SatinAlmaIadeFisSatiriTuru.Malzeme, UrunId = 501, Miktar = 10, BirimFiyat = 100, DovizKuru = 20, BirimFiyatDoviz = 5 };
        var manager = Manager(DovizTuruSatirlar.YerelParaBirimi, satir);

        // Setting the reporting rate to 40 would give 100 / 40 = 2.5 if it were used.
        manager.DovizKuruRaporlamaDegistir(40);

        // The values stay 5 and 10 × 5 = 50, so a local-currency line keeps the transaction rate.
        Assert.Equal((5d, 50d, 50d), (satir.BirimFiyatDoviz, satir.TutarDoviz, satir.NetTutarDoviz));
    }

    [Fact]
    public void BirimFiyatDegistir_converts_a_transaction_currency_line_with_the_transaction_rate()
    {
        // The line has transaction rate 20 and reporting rate 40 but no price yet.
        var satir = new SatinAlmaIadeFisSatiri { SiraNo = 1, Tur = SatinAlmaIadeFisSatiriTuru.Malzeme, UrunId = 501, Miktar = 10, DovizKuru = 20, DovizKuruRaporlama = 40 };
        var manager = Manager(DovizTuruSatirlar.IslemDovizi, satir);

        // Setting the price to 100 on a transaction-currency line gives 100 / 20 = 5 and 10 × 5 =
        // 50. Using the reporting rate would have given 2.5.
        manager.BirimFiyatDegistir(0, 100);

        Assert.Equal((5d, 50d), (satir.BirimFiyatDoviz, satir.NetTutarDoviz));
    }
}
