/*
 * Checks that a sales return line on a local-currency slip keeps the transaction rate when the
 * reporting rate changes.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Managers;

namespace SOLRETOR.SELNOTIA.Infrastructure.Tests;

/// <summary>
/// Currency amounts of sales return lines, which follow the rate that the slip's line currency
/// setting picks.
/// </summary>
public class SatisIadeFisiManagerTests
{
    private readonly Ortam _ortam = new();

    [Fact]
    public void DovizKuruRaporlamaDegistir_keeps_local_currency_lines_on_the_transaction_rate()
    {
        // Price 100 at rate 20 gives 5 per unit, and 50 for quantity 10.
        var satir = new SatisIadeFisSatiri { SiraNo = 1, Tur = SatisIadeFisSatiriTuru.Malzeme, UrunId = 501, Miktar = 10, BirimFiyat = 100, DovizKuru = 20, BirimFiyatDoviz = 5 };
        var manager = new SatisIadeFisiManager(_ortam.UnitOfWork(), new SatisIadeFisi
        {
            ERPVeritabani = "LOGODB", FirmaNo = 1, DonemNo = 1, DovizTuruSatirlar = DovizTuruSatirlar.YerelParaBirimi, Satirlar = [satir],
        }, false, 1);

        manager.DovizKuruRaporlamaDegistir(40);

        // Both values stay at 5 and 50 instead of following the rate of 40.
        Assert.Equal((5d, 50d), (satir.BirimFiyatDoviz, satir.TutarDoviz));
    }
}
