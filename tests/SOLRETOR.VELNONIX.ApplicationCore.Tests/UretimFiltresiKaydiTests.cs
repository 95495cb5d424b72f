/*
 * Tests UretimFiltresiKaydi, which stores a numbered saved production filter as (grup, deger) rows
 * and reads one slot back from a mixed set of rows. It also round-trips list display settings
 * through GosterimYaz and GosterimOku. The filter includes a time of day, duplicate statuses and
 * unordered warehouse numbers, so normalisation on reading is checked along with plain values.
 */
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Utils;

namespace SOLRETOR.VELNONIX.ApplicationCore.Tests;

public class UretimFiltresiKaydiTests
{
    [Fact]
    public void Saved_filter_slot_reads_back_as_written()
    {
        var filtre = new UretimFiltre
        {
            KayitTarihiIlk = new DateTime(2024, 3, 1, 14, 30, 0),
            KayitTarihiSon = new DateTime(2024, 3, 5),
            ProjeKodu = "*PRJ*",
            Durumlar = new List<UretimDurumu> { UretimDurumu.Tamamlandi, UretimDurumu.Basladi, UretimDurumu.Tamamlandi },
            UretimAmbariNo = 5,
            SarfSatiriAmbarNolari = new List<short> { 12, 5 },
            TekliftenGelenler = true,
            PlanlamaDurumu = UretimPlanlamaDurumu.Planlandi,
            IsEmriIstasyonId = 3
        };
        var kayit = new KayitliUretimFiltresiDTO { No = 4, Filtre = filtre, Gruplama = "Rota", GruplamaIstasyonIdleri = { 3, 3, 9 } };

        // The delegate supplies a warehouse name by number; it returns null for 12, so that
        // warehouse is written without a name.
        var satirlar = UretimFiltresiKaydi.Yaz("ali", kayit, no => no == 5 ? "Depo" : null);
        // Slot 2's rows are mixed in, so Oku(4, …) must pick out slot 4's rows only.
        var okunan = UretimFiltresiKaydi.Oku(4, satirlar.Concat(UretimFiltresiKaydi.Yaz("ali", new KayitliUretimFiltresiDTO { No = 2 })));

        // A slot is written as 39 rows here.
        Assert.Equal(39, satirlar.Count);
        // Warehouses come out ascending and zero-padded to three digits, with the name appended
        // when the delegate gives one: 5 becomes "005: Depo", 12 becomes "012".
        Assert.Equal("005: Depo, 012", satirlar.Single(x => x.grup == "12").deger);
        Assert.True(okunan.Kayitli);
        Assert.Equal("3", okunan.Aciklama);
        Assert.Equal("Rota", okunan.Gruplama);
        Assert.Equal(new[] { 3, 9 }, okunan.GruplamaIstasyonIdleri);
        var f = okunan.Filtre;
        // The time 14:30 is dropped from the start date, and the end date is widened to 23:59:59
        // of its day.
        Assert.Equal(new DateTime(2024, 3, 1), f.KayitTarihiIlk);
        Assert.Equal(new DateTime(2024, 3, 5, 23, 59, 59), f.KayitTarihiSon);
        Assert.Null(f.BaslangicTarihiIlk);
        Assert.Equal("*PRJ*", f.ProjeKodu);
        // The repeated Tamamlandi is dropped and the order comes back as Basladi, Tamamlandi.
        Assert.Equal(new[] { UretimDurumu.Basladi, UretimDurumu.Tamamlandi }, f.Durumlar);
        Assert.Equal((short?)5, f.UretimAmbariNo);
        Assert.Equal(new short[] { 5, 12 }, f.SarfSatiriAmbarNolari);
        Assert.True(f.TekliftenGelenler);
        Assert.Equal(UretimPlanlamaDurumu.Planlandi, f.PlanlamaDurumu);
        Assert.Equal(3, f.IsEmriIstasyonId);
        // Fields that were never set read back as null.
        Assert.Null(f.ERPFisiIslendi);
    }

    [Fact]
    public void Empty_slot_and_display_rows_use_their_defaults()
    {
        // A null row set gives an unsaved slot whose description is "Genel".
        var bos = UretimFiltresiKaydi.Oku(1, null);
        var gosterim = UretimFiltresiKaydi.GosterimOku(
            UretimFiltresiKaydi.GosterimYaz("ali", new UretimListeGosterimiDTO { SonKayittanIlkKayda = true, KayitSayisi = 250 }));

        Assert.False(bos.Kayitli);
        Assert.Equal("Genel", bos.Aciklama);
        Assert.True(gosterim.SonKayittanIlkKayda);
        Assert.Equal(250, gosterim.KayitSayisi);
        // Slot number 11 is rejected when writing.
        Assert.Throws<ArgumentOutOfRangeException>(() => UretimFiltresiKaydi.Yaz("ali", new KayitliUretimFiltresiDTO { No = 11 }));
    }
}
