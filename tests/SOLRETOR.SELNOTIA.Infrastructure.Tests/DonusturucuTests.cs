/*
 * Runs the converters on objects built in memory and checks the ERP records and report values they
 * produce. SatisIadeIrsaliyesi builds a one-line sales return dated in the previous year and
 * passes it to SatisIadeFisiIrsaliye.IrsaliyeOlustur; two of the tests read its result. The
 * purchase-return test and the pallet-report test build their own input.
 */
using SOLRETOR.Logo.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Converters;
using SOLRETOR.SELNOTIA.Infrastructure.Reports.MalCikisPaletRaporu;
using SOLRETOR.SELNOTIA.Infrastructure.Reports.MalCikisPaletRaporu.Converters;

namespace SOLRETOR.SELNOTIA.Infrastructure.Tests;

/// <summary>
/// Converters that build ERP slips and reports from SELNOTIA slips, run on plain objects.
/// </summary>
public class DonusturucuTests
{
    /// <summary>
    /// March 15 of the previous year always lies before the current date. That lets the back-dated
    /// test tell values taken from the slip apart from values taken from today.
    /// </summary>
    private static readonly DateTime GecenYil = new(DateTime.Now.Year - 1, 3, 15, 10, 0, 0);

    private static LG_FFF_PP_STFICHE SatisIadeIrsaliyesi(SatisIadeFisiTur tur)
    {
        var fis = new SatisIadeFisi { Tur = tur, FisNo = "SI-1", FisTarihi = GecenYil, CariId = 12, NetTutar = 118 };
        fis.Satirlar.Add(new SatisIadeFisSatiri { SiraNo = 1, UrunId = 501, Miktar = 1 });
        return SatisIadeFisiIrsaliye.IrsaliyeOlustur(new SatisIadeFisiIrsaliyeOlusturParametreler
        {
            Fis = fis,
            Cari = new LG_FFF_CLCARD(),
            SistemParametreleri = new SistemParametreleri { SatisIadeFisiIslendigindeFaturaOlustur = true },
            KullaniciParametreleri = new KullaniciParametreleri()
        });
    }

    [Theory]
    [InlineData(SatisIadeFisiTur.PerakendeSatis)]
    [InlineData(SatisIadeFisiTur.ToptanSatis)]
    public void Sales_return_posts_a_credit_to_the_customer_ledger(SatisIadeFisiTur tur)
    {
        // Both return types must give the customer ledger line a SIGN of 1.
        Assert.Equal(1, SatisIadeIrsaliyesi(tur).INVOICE.CLFLINE.SIGN);
    }

    [Fact]
    public void Back_dated_sales_return_lines_carry_the_slip_period()
    {
        var satir = Assert.Single(SatisIadeIrsaliyesi(SatisIadeFisiTur.ToptanSatis).STLINES);

        // DATE_ keeps only the date and drops the 10:00 time. MONTH_ and YEAR_ are shorts that
        // come from the slip date, so YEAR_ is last year and not the current one.
        Assert.Equal((GecenYil.Date, (short)3, (short)GecenYil.Year), (satir.DATE_, satir.MONTH_, satir.YEAR_));
    }

    [Fact]
    public void Purchase_return_refuses_a_slip_with_an_invoice_after_one_without()
    {
        // The first record has no INVOICE and the second refers to invoice 9. This order, without
        // an invoice and then with one, must be refused.
        List<LG_FFF_PP_STFICHE> irsaliyeler = [new(), new() { INVOICE = new LG_FFF_PP_INVOICE { LOGICALREF = 9 } }];

        var hata = Assert.Throws<InvalidOperationException>(() => new StokFisiSatinAlmaIadeFisi(null, "LOGODB", 1, 1).Olustur(irsaliyeler, [], default));

        Assert.Equal("Fatura seçilmiş irsaliyelerle fatura seçilmemiş irsaliyeler karıştırılamaz", hata.Message);
    }

    [Fact]
    public void Pallet_report_counts_only_the_entries_on_the_pallet()
    {
        var fis = new MalCikisFisi { Id = 7, FisNo = "MC-7" };
        fis.Paletler.Add(new Palet { Id = 3, Numara = "P3" });
        var satir = new MalCikisFisSatiri { SiraNo = 1, UrunId = 501, Miktar = 10 };
        // Of the line's 10 units, 4 are on pallet 3 and 6 are on pallet 8, so the report for
        // pallet 3 must show 4 and not the line's 10.
        satir.SeriLotlar.Add(new MalCikisFisSatiriSeriLot { PaletId = 3, Miktar = 4 });
        satir.SeriLotlar.Add(new MalCikisFisSatiriSeriLot { PaletId = 8, Miktar = 6 });
        fis.Satirlar.Add(satir);

        var rapor = new MalCikisFisiPaletRaporuConverter().Convert(new MalCikisPaletRaporuParametreler { PaletId = 3, MalCikisFisi = fis });

        Assert.Equal(4, Assert.Single(rapor.Malzemeler).Miktar);
        Assert.Equal(4, rapor.ToplamMiktar);
    }
}
