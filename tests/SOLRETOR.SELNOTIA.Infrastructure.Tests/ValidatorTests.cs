/*
 * Runs the slip validators against the unit of work from Ortam, whose database answers every query
 * with no rows, and compares the error lists they return. Each validator is built around one slip,
 * and its check method returns messages in the order its rules run, so several tests compare whole
 * lists. MalKabul fills the shared header and sets Kontrol as the operation.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Validators;

namespace SOLRETOR.SELNOTIA.Infrastructure.Tests;

public class ValidatorTests
{
    private readonly Ortam _ortam = new();

    private static MalKabulFisi MalKabul(params MalKabulFisSatiri[] satirlar) => new()
    {
        ERPVeritabani = "LOGODB",
        FirmaNo = 1,
        DonemNo = 1,
        FisNo = "MK-1",
        Islem = MalKabulFisiIslem.Kontrol,
        Satirlar = [.. satirlar]
    };

    [Fact]
    public void MalKabul_save_check_passes_a_sound_slip_after_reading_the_system_parameters()
    {
        var fis = MalKabul(new MalKabulFisSatiri { SiraNo = 1, Kod = "A", Miktar = 3 });

        // With no parameter rows to read, a one-line slip with SiraNo 1 and quantity 3 must raise
        // no errors.
        var hatalar = new MalKabulFisiValidator(_ortam.UnitOfWork(), fis, 1).KayitIslemiHatalariniAl();

        Assert.Empty(hatalar);
        Assert.Contains(_ortam.Selnotia.Komutlar, x => x.Contains("FROM [SistemParametre]"));
    }

    [Fact]
    public void MalKabul_save_check_reports_each_broken_rule_once_in_order()
    {
        // The line has 5, but its single lot entry has only 2, which breaks the tracking-total
        // rule.
        var izlenen = new MalKabulFisSatiri { SiraNo = 1, Kod = "A", Miktar = 5, BirimId = 7, Izleme = MalzemeIzlemeTuru.LotNumarasi };
        izlenen.SeriLotlar.Add(new MalKabulFisSatiriSeriLot { BirimId = 7, SeriLotId = 11, Miktar = 2, MalzemeIzlemeHareketi = new MalzemeIzlemeHareketi() });
        // SiraNo 3 after 1 leaves a gap at 2. The USD line sits on a slip whose currency is not
        // set, and the line has a variant code without a variant reference.
        var varyantsiz = new MalKabulFisSatiri { SiraNo = 3, Kod = "B", Miktar = 1, VaryantKodu = "KIRMIZI", DovizTuru = DovizTuru.USD };

        var hatalar = new MalKabulFisiValidator(_ortam.UnitOfWork(), MalKabul(izlenen, varyantsiz), 1).KayitIslemiHatalariniAl();

        // The expected list follows the order in which the rules run, with currency first and line
        // numbers last. Index 0 in the tracking message is the line's position in Satirlar.
        Assert.Equal(
        [
            "Satırlarda bulunan döviz türü ile fiş döviz türü aynı olmalıdır",
            "'B' kodlu malzeme için varyant referansı bulunmuyor ama varyant kodu mevcut",
            "'A' kodlu malzemenin izleme bilgileri toplam miktarı (2) satır miktarına (5) eşit olmalıdır. Satır İndeksi: 0",
            "MK-1 numaralı mal kabul fişinde satır numarası hatası bulunmaktadır: 2. satır için beklenen satır numarası hatalı",
        ], hatalar);
    }

    [Fact]
    public void MalKabul_posting_check_refuses_a_slip_without_quantity()
    {
        // Quantity 0 on the only line must give exactly this one posting error.
        var fis = MalKabul(new MalKabulFisSatiri { SiraNo = 1, Kod = "A", Miktar = 0 });

        var hatalar = new MalKabulFisiValidator(_ortam.UnitOfWork(), fis, 1).FisIsleIslemiHatalariniAl();

        Assert.Equal(["Miktar girişi olmadan fiş işlenemez"], hatalar);
    }

    [Fact]
    public void SayimFisi_save_check_reports_negative_counts_missing_lots_and_tracking_totals()
    {
        var satir = new SayimFisSatiri { SiraNo = 1, MalzemeKodu = "A", BirimId = 7, SayimMiktari = 4, Izleme = MalzemeIzlemeTuru.LotNumarasi };
        // Lot id 0 counts as empty, and the entry's 3 falls short of the line's 4.
        satir.Izlemeler.Add(new SayimFisSatiriIzleme { BirimId = 7, SeriLotId = 0, SayimMiktari = 3 });
        // A count of -1 on the second line must give the negative-count message.
        var negatif = new SayimFisSatiri { SiraNo = 2, MalzemeKodu = "B", SayimMiktari = -1 };
        var fis = new SayimFisi { ERPVeritabani = "LOGODB", FirmaNo = 1, DonemNo = 1, FisNo = "SY-1", Satirlar = [satir, negatif] };

        var hatalar = new SayimFisiValidator(_ortam.UnitOfWork(), fis).KayitIslemiHatalariniAl();

        Assert.Equal(
        [
            "'A' kodlu malzeme için 1. seri/lot kaydının seri/lot ID'si boş olamaz",
            "2. satırda sayım miktarı negatif olamaz",
            "'A' kodlu malzemenin seri/lot/stok yeri miktarları toplamı (3) sayım miktarına (4) eşit olmalıdır",
        ], hatalar);
    }

    [Fact]
    public void DepoTransfer_save_check_reaches_a_tracked_line_after_an_untracked_one()
    {
        // The untracked first line must not end the check before the second line is reached. The
        // message carries index 1, the tracked line's position.
        var izlenen = new DepoTransferFisSatiri { SiraNo = 2, MalzemeKodu = "B", Miktar = 5, Izleme = MalzemeIzlemeTuru.LotNumarasi };
        izlenen.SeriLotlar.Add(new DepoTransferiFisSatiriSeriLot { Miktar = 2 });
        var fis = new DepoTransferFisi
        {
            ERPVeritabani = "LOGODB", FirmaNo = 1, DonemNo = 1, FisNo = "DT-1",
            Satirlar = [new DepoTransferFisSatiri { SiraNo = 1, MalzemeKodu = "A", Miktar = 3 }, izlenen]
        };

        var hatalar = new DepoTransferFisiValidator(_ortam.UnitOfWork(), fis, 1).KayitIslemiHatalariniAl();

        Assert.Contains("'B' kodlu malzemenin izleme bilgileri toplam miktarı (2) satır miktarına (5) eşit olmalıdır. Satır İndeksi: 1", hatalar);
    }

    [Fact]
    public void SatisIade_posted_slip_cannot_be_deleted()
    {
        // With ERPFisiIslendi set, deleting the slip must give this single message.
        var fis = new SatisIadeFisi { ERPVeritabani = "LOGODB", FirmaNo = 1, DonemNo = 1, ERPFisiIslendi = true };

        var hatalar = new SatisIadeFisiValidator(_ortam.UnitOfWork(), fis, 1).FisSilmeIslemiHatalariniAl();

        Assert.Equal(["Fiş işlendiği için silinemez."], hatalar);
    }
}
