/*
 * Unit checks on ApplicationCore helpers. They cover change comparison of a record with a char
 * field, the expense, shift-hours and project filters applied to in-memory queryables, unit
 * conversion of open order lines, holiday date checks, JSON reading of a currency rate, and the
 * property source list for a source type.
 */
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Utils;

namespace SOLRETOR.VELNONIX.ApplicationCore.Tests;

public class ModelVeFiltreTests
{
    private class KodluKayit
    {
        public string Ad { get; set; }
        public char Kod { get; set; }
    }

    [Fact]
    public void Karsilastir_CharAlanliKaydinEklenmesiniKaydeder()
    {
        // A null old record makes every property a new value, and the char 'A' is recorded as the
        // string "A".
        var farklar = DegisiklikKarsilastirici.Karsilastir(null, new KodluKayit { Ad = "Vida", Kod = 'A' });

        Assert.Equal(new[] { ("Ad", "Vida"), ("Kod", "A") }, farklar.Select(x => (x.AlanKodu, x.YeniDeger)));
    }

    [Fact]
    public void MasrafFiltre_GrubaGoreSuzer()
    {
        var masraflar = new[]
        {
            new Masraf { Id = 1, MasrafGrubuId = 3 },
            new Masraf { Id = 2, MasrafGrubuId = 4 },
            new Masraf { Id = 3, MasrafGrubuId = 3 }
        }.AsQueryable();

        // Only rows in group 3 remain, in their original order.
        Assert.Equal(new[] { 1, 3 }, new MasrafFiltre { MasrafGrubuId = 3 }.Uygula(masraflar).Select(x => x.Id));
    }

    [Fact]
    public void CalismaSaatleriFiltre_VardiyaVerilmezseTumSatirlariDondurur()
    {
        var saatler = new[] { new CalismaSaati { Id = 1, VardiyaId = 2 }, new CalismaSaati { Id = 2, VardiyaId = 5 } }.AsQueryable();

        // With no shift set, the filter leaves the query as it is.
        Assert.Equal(2, new CalismaSaatleriFiltre().Uygula(saatler).Count());
    }

    [Fact]
    public void BirimeCevir_SiparisSevkVeStokMiktarlariniDaCevirir()
    {
        // From factors 1 and 10 to 1 and 2: every quantity is multiplied by 5.
        var satir = new AcikSiparisSatiriDTO { Carpan1 = 1, Carpan2 = 10, SiparisMiktari = 10, SevkEdilenMiktar = 4, BekleyenMiktar = 6, AmbarStokMiktari = 2 };

        satir.BirimeCevir(1, 2);

        // Each quantity is multiplied by five: 10→50, 4→20, 6→30, 2→10.
        Assert.Equal((50.0, 20.0, 30.0, 10.0), (satir.SiparisMiktari, satir.SevkEdilenMiktar, satir.BekleyenMiktar, satir.AmbarStokMiktari));
    }

    [Fact]
    public void TatilGunuMu_BitisSaatiBaslangictanErkenOlsaDaSonGunTatildir()
    {
        var baslangic = new DateTime(2024, 1, 1, 10, 0, 0);
        var bitis = new DateTime(2024, 1, 3, 9, 0, 0);

        // The range ends on Jan 3 at 09:00, earlier in the day than the 10:00 start. Both holiday
        // types still count Jan 3 as a holiday, and Jan 4 is outside the range.
        Assert.True(new TATILGUNLERI { BASLANGIC = baslangic, BITIS = bitis }.TatilGunuMu(new DateTime(2024, 1, 3)));
        Assert.True(new TatilGunu { Baslangic = baslangic, Bitis = bitis }.TatilGunuMu(new DateTime(2024, 1, 3)));
        Assert.False(new TatilGunu { Baslangic = baslangic, Bitis = bitis }.TatilGunuMu(new DateTime(2024, 1, 4)));
    }

    [Fact]
    public void SOLRETORProjeFiltre_TerminVeOlusturmaAraliginiKendiKolonundaSuzer()
    {
        var projeler = new[]
        {
            new SOLRETORProje { Id = 1, ProjeTarihi = new DateTime(2024, 1, 10), TerminTarihi = new DateTime(2024, 3, 10), OlusturmaTarihi = new DateTime(2024, 1, 5) },
            new SOLRETORProje { Id = 2, ProjeTarihi = new DateTime(2024, 3, 10), TerminTarihi = new DateTime(2024, 6, 10), OlusturmaTarihi = new DateTime(2024, 3, 5) },
            new SOLRETORProje { Id = 3, ProjeTarihi = new DateTime(2024, 3, 12), TerminTarihi = null, OlusturmaTarihi = new DateTime(2024, 1, 8) }
        }.AsQueryable();

        var termin = new SOLRETORProjeFiltre { TerminTarihiIlk = new DateTime(2024, 3, 1), TerminTarihiSon = new DateTime(2024, 3, 31) };
        var olusturma = new SOLRETORProjeFiltre { OlusturmaTarihiIlk = new DateTime(2024, 1, 1), OlusturmaTarihiSon = new DateTime(2024, 1, 31) };

        // Only project 1 has its termin date in March; project 2's is in June, and project 3 has
        // none.
        Assert.Equal(new[] { 1 }, termin.Uygula(projeler).Select(x => x.Id));
        // Projects 1 and 3 were created in January. Project 3's project date is in March, so the
        // filter must read the creation column, not the project date.
        Assert.Equal(new[] { 1, 3 }, olusturma.Uygula(projeler).Select(x => x.Id));
    }

    [Fact]
    public void MalzemeSatirMaliyetBilgisi_KesirliVeBuyukDovizKurunuTasir()
    {
        var bilgi = System.Text.Json.JsonSerializer.Deserialize<MalzemeSatirMaliyetBilgisi>("{\"DovizKur\":32.4567}");
        var buyuk = System.Text.Json.JsonSerializer.Deserialize<MalzemeSatirMaliyetBilgisi>("{\"DovizKur\":40000}");

        // Both the four-decimal rate and the five-digit rate must survive deserialization as the
        // same double values.
        Assert.Equal((32.4567, 40000.0), (bilgi.DovizKur, buyuk.DovizKur));
    }

    [Fact]
    public void OzellikKaynakBilgisi_MalzemeVeCariKartiKartKaynagidir()
    {
        // Equal compares sequences, so the order of the returned sources counts too.
        Assert.Equal(new[] { OzellikKaynak.MalzemeKarti, OzellikKaynak.CariKarti, OzellikKaynak.Operator, OzellikKaynak.Bolum },
                     OzellikKaynakBilgisi.Kaynaklar(OzellikKaynakTuru.Kart));
    }
}
