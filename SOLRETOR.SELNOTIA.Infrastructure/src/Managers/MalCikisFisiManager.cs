/*
 * Edits one outgoing goods slip in memory. Lines can be added or removed by material id, barcode,
 * component barcode or package/pallet number, and they can be split, retyped, repriced and moved
 * between currencies. Line and slip amounts are recomputed after most of these changes. The
 * constructor binds the slip and resolves its ERP, firm and period contexts once, and the methods
 * then work on that slip's Satirlar list in place. In planning mode quantities go to
 * PlanlamaMiktari and in control mode to Miktar; in control mode a scanned material can first fill
 * a component of a product line. Tracking entries (SeriLotlar) hold package, pallet, lot, location
 * and tracking number per line, and StokSatiriHesapla, AltIndirimSatirlariniHesapla and
 * FisToplamlariniHesapla run in that order to keep amounts current.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SOLRETOR.Logo;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Repositories;
using SOLRETOR.Logo.Services;
using SOLRETOR.Logo.Views;
using SOLRETOR.SELNOTIA.ApplicationCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.DTO;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Text.Barcode;
using SOLRETOR.SELNOTIA.ApplicationCore.Utils;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;
using SOLRETOR.SELNOTIA.Infrastructure;
using SOLRETOR.SELNOTIA.Infrastructure.Managers;
using SOLRETOR.SELNOTIA.Infrastructure.Repositories;
using SOLRETOR.VELNONIX.API.SDK;

namespace SOLRETOR.SELNOTIA.Infrastructure.Managers;

/// <summary>
/// Wraps a single slip and changes it in place. Get hands back that same object, so callers see
/// every change without copying anything back.
/// </summary>
public class MalCikisFisiManager
{
    /// <summary>
    /// Unit of work used for database lookups, system and user parameters, stock-location services
    /// and ERP contexts.
    /// </summary>
    private readonly SELNOTIAUnitOfWork _selnotia;
    private readonly string _erpVeritabani;
    private readonly short _firmaNo;
    private readonly short _donemNo;
    /// <summary>
    /// The slip being edited. MalzemeEkleInternalAsync and SatirSil replace its Satirlar list with
    /// a reordered copy, so a reference to the old list held elsewhere goes stale.
    /// </summary>
    private readonly MalCikisFisi _malCikisFisi;
    private readonly LogoContext _logoContext;
    private readonly FirmContext _firmContext;
    private readonly PeriodContext _periodContext;
    /// <summary>
    /// Read only when a new line is created, to let terminal users have new lines inserted at the
    /// top of the slip.
    /// </summary>
    private readonly bool _isTerminal;
    /// <summary>
    /// Used to load the user parameters that control whether and how new lines are created.
    /// </summary>
    private readonly int _kullaniciId;

    /// <summary>
    /// The ERP database, firm and period are taken from the slip itself and the contexts are
    /// resolved here once. Changing the slip's FirmaNo or DonemNo later does not redirect lookups
    /// made by this instance.
    /// </summary>
    public MalCikisFisiManager(SELNOTIAUnitOfWork selnotia, MalCikisFisi malCikisFisi, bool isTerminal, int kullaniciId)
    {
        _selnotia = selnotia;
        _erpVeritabani = malCikisFisi.ERPVeritabani;
        _firmaNo = malCikisFisi.FirmaNo;
        _donemNo = malCikisFisi.DonemNo;
        _malCikisFisi = malCikisFisi;
        _logoContext = _selnotia.GetERPContext(_erpVeritabani);
        _firmContext = _logoContext.GetFirmContext(_firmaNo);
        _periodContext = _firmContext.GetPeriodContext(_donemNo);
        _isTerminal = isTerminal;
        _kullaniciId = kullaniciId;
    }

    /// <summary>
    /// Returns the lines that belong under a material line: every following line up to the next
    /// material line or the first slip-level sub-line. For lines [Malzeme A, Indirim, Promosyon,
    /// Malzeme B] and indeks 0, the result is the Indirim and the Promosyon line.
    /// </summary>
    public List<MalCikisFisSatiri> MalzemeAltSatirlariniAl(int indeks)
    {
        if (indeks >= _malCikisFisi.Satirlar.Count)
        {
            throw new InvalidOperationException($"Satır bulunamadı. İndeks: {indeks}");
        }

        if (_malCikisFisi.Satirlar[indeks].Tur != MalCikisFisSatiriTuru.Malzeme)
        {
            throw new InvalidOperationException($"Alt satırları istenilen kayıt malzeme satırı olmalıdır. İndeks: {indeks}");
        }

        var satirlar = new List<MalCikisFisSatiri>();
        for (var i = indeks + 1; i < _malCikisFisi.Satirlar.Count; i++)
        {
            var satir = _malCikisFisi.Satirlar[i];
            if (satir.Tur == MalCikisFisSatiriTuru.Malzeme || satir.FisAltSatiri)
            {
                break;
            }
            satirlar.Add(satir);
        }

        return satirlar;
    }

    /// <summary>
    /// Picks the rate that converts this line between local and foreign currency: the reporting
    /// rate when the slip's lines follow the reporting currency, otherwise the line's own rate.
    /// Callers check for zero before dividing by it.
    /// </summary>
    private double SatirDovizKuruDegeriAl(int index)
    {
        if (_malCikisFisi.DovizTuruSatirlar == DovizTuruSatirlar.RaporlamaDovizi)
        {
            return _malCikisFisi.Satirlar[index].DovizKuruRaporlama;
        }

        return _malCikisFisi.Satirlar[index].DovizKuru;
    }

    /// <summary>
    /// Switches between wholesale and retail pricing by moving VAT into or out of each material
    /// line's unit price. With price 100 and VAT 20, wholesale to retail gives 120 and retail back
    /// to wholesale gives 100. Tur is set before prices change so that StokSatiriHesapla, reached
    /// through BirimFiyatDegistir, already uses the new type. Any other pair of types, including
    /// the same type, leaves the slip untouched.
    /// </summary>
    public void TurDegistir(MalCikisFisiTur tur)
    {
        if (_malCikisFisi.Tur == MalCikisFisiTur.ToptanSatis && tur == MalCikisFisiTur.PerakendeSatis)
        {
            _malCikisFisi.Tur = tur;
            for (var i = 0; i < _malCikisFisi.Satirlar.Count; i++)
            {
                var satir = _malCikisFisi.Satirlar[i];
                if (satir.Tur == MalCikisFisSatiriTuru.Malzeme)
                {
                    BirimFiyatDegistir(i, satir.BirimFiyat * (1 + (satir.KdvOrani / 100)));
                }
            }
        }
        else if (_malCikisFisi.Tur == MalCikisFisiTur.PerakendeSatis && tur == MalCikisFisiTur.ToptanSatis)
        {
            _malCikisFisi.Tur = tur;
            for (var i = 0; i < _malCikisFisi.Satirlar.Count; i++)
            {
                var satir = _malCikisFisi.Satirlar[i];
                if (satir.Tur == MalCikisFisSatiriTuru.Malzeme)
                {
                    BirimFiyatDegistir(i, satir.BirimFiyat / (1 + (satir.KdvOrani / 100)));
                }
            }
        }
    }

    /// <summary>
    /// Moves miktar from a material line into a new copy of that line. The copy is placed right
    /// after the original's sub-lines, and the discount sub-lines are copied with it so both halves
    /// carry the same discounts. Other kinds of sub-line are refused because they cannot be copied
    /// this way.
    /// </summary>
    public MalCikisFisSatiri SatirAyir(int indeks, double miktar)
    {
        if (_malCikisFisi.Satirlar[indeks].Tur != MalCikisFisSatiriTuru.Malzeme)
        {
            throw new InvalidOperationException($"Satır türü malzeme olmadığı için satır ayırma işlemi yapılamaz. İndeks: {indeks}");
        }

        var altSatirlar = MalzemeAltSatirlariniAl(indeks);
        foreach (var altSatir in altSatirlar)
        {
            if (altSatir.Tur != MalCikisFisSatiriTuru.Indirim)
            {
                throw new InvalidOperationException($"Malzemeye ait indirim harici satır olduğu için ayırma işlemi yapılamaz. Satır Türü: {altSatir.Tur}. İndeks: {indeks}");
            }
        }

        var satir = _malCikisFisi.Satirlar[indeks];

        var satirlar = new List<MalCikisFisSatiri>();
        // The clones are what get inserted. The first one becomes the new line and the rest are
        // its copied discount lines.
        satirlar.Add(satir.Clone());

        foreach (var altSatir in altSatirlar)
        {
            satirlar.Add(altSatir.Clone());
        }

        var yeniSatir = satirlar[0];
        // The original block holds the line plus its sub-lines, so this index lands just past it.
        // For example, indeks 2 with one discount gives 2 + 2 = 4, right after the discount at 3.
        var yeniSatirIndex = indeks + satirlar.Count;
        // Planning quantity moves over only up to what the original has. For example, Miktar 10
        // and PlanlamaMiktari 8, split by 3, leaves 7/5 on the original and 3/3 on the new line.
        var planlamaMiktari = Math.Min(satir.PlanlamaMiktari, miktar);

        satir.Miktar -= miktar;
        satir.PlanlamaMiktari -= planlamaMiktari;
        yeniSatir.Miktar = miktar;
        yeniSatir.PlanlamaMiktari = planlamaMiktari;

        var ekIndeks = yeniSatirIndex;
        foreach (var yeni in satirlar)
        {
            _malCikisFisi.Satirlar.Insert(ekIndeks++, yeni);
        }
        // Renumbers from the insertion point on, so every shifted line gets SiraNo equal to its
        // position plus one.
        for (var i = yeniSatirIndex; i < _malCikisFisi.Satirlar.Count; i++)
        {
            _malCikisFisi.Satirlar[i].SiraNo = (short) (i + 1);
        }

        // The original keeps its index because the insertion is after its block, so both lines can
        // be recomputed by index here.
        StokSatiriHesapla(indeks);
        StokSatiriHesapla(yeniSatirIndex);

        return yeniSatir;
    }

    /// <summary>
    /// Stores the general currency choice and recomputes every stock line and the slip totals.
    /// </summary>
    public void DovizTuruGenelDegistir(DovizTuruGenel dovizTuruGenel)
    {
        _malCikisFisi.DovizTuruGenel = dovizTuruGenel;
        Hesapla();
    }

    /// <summary>
    /// Changes which rate the lines use, then re-derives the foreign-currency price of each
    /// top-level material line from its local price with the newly chosen rate. A zero rate gives a
    /// foreign price of 0. Promotion lines keep their foreign price.
    /// </summary>
    public void DovizTuruSatirlarDegistir(DovizTuruSatirlar dovizTuruSatirlar)
    {
        _malCikisFisi.DovizTuruSatirlar = dovizTuruSatirlar;
        for (var i = 0; i < _malCikisFisi.Satirlar.Count; i++)
        {
            var satir = _malCikisFisi.Satirlar[i];
            if (satir.Tur == MalCikisFisSatiriTuru.Malzeme && satir.FisAltSatiri == false)
            {
                satir.BirimFiyatDoviz = SatirDovizKuruDegeriAl(i) == 0 ? 0 : satir.BirimFiyat / SatirDovizKuruDegeriAl(i);
            }
        }
        Hesapla();
    }

    /// <summary>
    /// A new currency invalidates the old rates, so the slip rate is zeroed, and so is the rate on
    /// each line whose currency differs. Until a rate is set, net amounts of lines that use the
    /// transaction rate come out as 0 in foreign currency.
    /// </summary>
    public void DovizTuruDegistir(DovizTuru dovizTuru)
    {
        _malCikisFisi.DovizTuru = dovizTuru;
        _malCikisFisi.DovizKuru = 0;
        _malCikisFisi.Satirlar.ForEach(x =>
        {
            if (x.DovizTuru != dovizTuru)
            {
                x.DovizTuru = dovizTuru;
                x.DovizKuru = 0;
            }
        });
        Hesapla();
    }

    /// <summary>
    /// Applies one rate and one timestamp to every line, whatever its current rate. BirimFiyatDoviz
    /// is left as it is; the following Hesapla recomputes net and VAT foreign amounts from the new
    /// rate.
    /// </summary>
    public void DovizKuruDegistir(double dovizKuru)
    {
        var dovizKuruTarihi = DateTime.Now;
        _malCikisFisi.DovizKuru = dovizKuru;
        _malCikisFisi.Satirlar.ForEach(x => { x.DovizKuruTarihi = dovizKuruTarihi; x.DovizKuru = dovizKuru; });
        Hesapla();
    }

    /// <summary>
    /// Looks up today's daily exchange record for the slip currency. When there is none, the rate
    /// becomes 0. The system parameter chooses which of the four rate columns is used; any other
    /// parameter value leaves the rate unchanged.
    /// </summary>
    public void GuncelDovizKuruAta()
    {
        var type = _logoContext.DAILYEXCHANGES.Bul(_firmaNo, DateTime.Now, _malCikisFisi.DovizTuru.Cast<CURTYPE>());
        if (type is null)
        {
            DovizKuruDegistir(0);
            return;
        }

        var dovizKurAlani = _selnotia.SistemParametreleriniAl(_malCikisFisi).DovizKurAlani;
        switch (dovizKurAlani)
        {
            case DovizKurAlani.Tur1:
                DovizKuruDegistir(type.RATES1);
                break;
            case DovizKurAlani.Tur2:
                DovizKuruDegistir(type.RATES2);
                break;
            case DovizKurAlani.Tur3:
                DovizKuruDegistir(type.RATES3);
                break;
            case DovizKurAlani.Tur4:
                DovizKuruDegistir(type.RATES4);
                break;
        }
    }

    /// <summary>
    /// Applying a reporting rate also re-derives every line's currency price from it when lines use
    /// the reporting rate; lines on the transaction rate keep theirs.
    /// </summary>
    public void DovizKuruRaporlamaDegistir(double dovizKuruRaporlama)
    {
        _malCikisFisi.DovizKuruRaporlama = dovizKuruRaporlama;
        _malCikisFisi.Satirlar.ForEach(x =>
        {
            x.DovizKuruRaporlama = dovizKuruRaporlama;
            if (_malCikisFisi.DovizTuruSatirlar == DovizTuruSatirlar.RaporlamaDovizi)
                x.BirimFiyatDoviz = dovizKuruRaporlama == 0 ? 0 : x.BirimFiyat / dovizKuruRaporlama;
        });
        Hesapla();
    }

    /// <summary>
    /// Same lookup as GuncelDovizKuruAta, but for the firm's reporting currency, read from the firm
    /// record, which must exist. A missing exchange record sets the reporting rate to 0.
    /// </summary>
    public void GuncelDovizKuruRaporlamaAta()
    {
        var firma = _logoContext.CAPIFIRM.FirmaNoIleBul(_firmaNo);
        if (firma is null)
        {
            throw new InvalidOperationException($"Firma {_firmaNo} numarasıyla bulunamadı.");
        }
        var dovizTuru = firma.FIRMREPCURR;
        var type = _logoContext.DAILYEXCHANGES.Bul(_firmaNo, DateTime.Now, dovizTuru);
        if (type is null)
        {
            DovizKuruRaporlamaDegistir(0);
            return;
        }

        var dovizKurAlani = _selnotia.SistemParametreleriniAl(_malCikisFisi).DovizKurAlani;
        switch (dovizKurAlani)
        {
            case DovizKurAlani.Tur1:
                DovizKuruRaporlamaDegistir(type.RATES1);
                break;
            case DovizKurAlani.Tur2:
                DovizKuruRaporlamaDegistir(type.RATES2);
                break;
            case DovizKurAlani.Tur3:
                DovizKuruRaporlamaDegistir(type.RATES3);
                break;
            case DovizKurAlani.Tur4:
                DovizKuruRaporlamaDegistir(type.RATES4);
                break;
        }
    }

    /// <summary>
    /// Fills SatirTuru from the material's default only when the caller left it empty. SecimYok
    /// keeps it null, and a line created later then falls back to Malzeme. Because bilgiler is
    /// changed here, the list overloads restore the requested type before each material.
    /// </summary>
    private void VarsayilanParametreleriAyarla(int malzemeId, MalCikisFisiManagerMalzemeCikarBilgiler bilgiler)
    {
        if (!bilgiler.SatirTuru.HasValue)
        {
            var malzemeParametreleri = _selnotia.MalzemeParametreleriniAl(_malCikisFisi, malzemeId);
            switch (malzemeParametreleri.VarsayilanMalzemeTuru)
            {
                case VarsayilanMalzemeTuru.SecimYok:
                    break;
                case VarsayilanMalzemeTuru.Malzeme:
                    bilgiler.SatirTuru = MalCikisFisSatiriTuru.Malzeme;
                    break;
                case VarsayilanMalzemeTuru.Promosyon:
                    bilgiler.SatirTuru = MalCikisFisSatiriTuru.Promosyon;
                    break;
                default:
                    throw new InvalidOperationException($"Varsayılan malzeme türü parametresi tanımlı değil. Malzeme Id: {malzemeId}, Değer: {malzemeParametreleri.VarsayilanMalzemeTuru}");
            }
        }
    }

    /// <summary>
    /// Adds each entry in turn with the same bilgiler. The requested line type is given back before
    /// each material, so each one gets its own default type.
    /// </summary>
    public async Task<List<MalCikisFisSatiri>> MalzemeEkleAsync(List<MalzemeEkleDto> malzemeler, MalCikisFisiManagerMalzemeEkleBilgiler bilgiler)
    {
        var satirlar = new List<MalCikisFisSatiri>();
        var satirTuru = bilgiler.SatirTuru;

        foreach (var malzeme in malzemeler)
        {
            bilgiler.SatirTuru = satirTuru;
            var satir = await MalzemeEkleAsync(malzeme.MalzemeId, (double)malzeme.Miktar, bilgiler);
            satirlar.Add(satir);
        }

        return satirlar;
    }

    /// <summary>
    /// Main add path. It loops until the whole quantity is placed, first looking for an existing
    /// stock line of the material in four passes. Those passes prefer lines still below plan and
    /// with matching tracking data, then lines below plan, then lines with matching tracking data,
    /// then any matching line. A found line that has a plan takes only its remaining planned amount
    /// per pass. For example, two planned lines of 5 and an add of 8 give 5 to the first and 3 to
    /// the second.
    /// </summary>
    public async Task<MalCikisFisSatiri> MalzemeEkleAsync(int malzemeId, double miktar, MalCikisFisiManagerMalzemeEkleBilgiler bilgiler)
    {
        VarsayilanParametreleriAyarla(malzemeId, bilgiler);

        // Holds the last line written by MalzemeEkleInternalAsync; quantity taken by components
        // does not set it.
        MalCikisFisSatiri? sonuc = null;

        // A do-while runs at least once, so a zero quantity still finds or creates a line.
        do
        {
            var satirIndex = _malCikisFisi.Satirlar.FindIndex(x => x.StokSatiriMi() && x.UrunId == malzemeId && x.Miktar < x.PlanlamaMiktari && bilgiler.SatirBilgileriEslesiyorMu(x, _malCikisFisi) && bilgiler.MalzemeIzlemeBilgileriEslesiyorMu(x.SeriLotlar));
            if (satirIndex < 0)
            {
                satirIndex = _malCikisFisi.Satirlar.FindIndex(x => x.StokSatiriMi() && x.UrunId == malzemeId && x.Miktar < x.PlanlamaMiktari && bilgiler.SatirBilgileriEslesiyorMu(x, _malCikisFisi));
            }
            if (satirIndex < 0)
            {
                satirIndex = _malCikisFisi.Satirlar.FindIndex(x => x.StokSatiriMi() && x.UrunId == malzemeId && bilgiler.SatirBilgileriEslesiyorMu(x, _malCikisFisi) && bilgiler.MalzemeIzlemeBilgileriEslesiyorMu(x.SeriLotlar));
            }
            if (satirIndex < 0)
            {
                satirIndex = _malCikisFisi.Satirlar.FindIndex(x => x.StokSatiriMi() && x.UrunId == malzemeId && bilgiler.SatirBilgileriEslesiyorMu(x, _malCikisFisi));
            }

            // Without a plan cap the whole remaining quantity goes to the chosen line in one pass.
            var eklenecekMiktar = miktar;
            if (satirIndex >= 0)
            {
                var x = _malCikisFisi.Satirlar[satirIndex];
                if (x.PlanlamaMiktari > 0)
                {
                    // The remaining plan cannot be negative. A line already above plan yields 0
                    // here, and the full quantity then goes to it.
                    var planlamaMiktari = Math.Max(0, x.PlanlamaMiktari - x.Miktar);
                    // The remainder is in the line's unit and is converted to the unit being
                    // added, so the cap below compares like with like.
                    if (planlamaMiktari > 0 && bilgiler.BirimId > 0)
                        planlamaMiktari = _firmContext.Services.Birim.BirimMiktariHesapla(x.UrunId, planlamaMiktari, x.BirimId, bilgiler.BirimId.Value);
                    if (planlamaMiktari > 0)
                    {
                        eklenecekMiktar = Math.Min(planlamaMiktari, miktar);
                    }
                }
            }
            else
            {
                // No matching line exists, so the quantity may count as a component of a product
                // line first. Only what the components could not take stays in miktar.
                var bilesenSonuc = BilesenEkle(x => x.MalzemeId == malzemeId, eklenecekMiktar, bilgiler);
                var eklenenMiktar = eklenecekMiktar - bilesenSonuc.ArtanMiktar;
                miktar -= eklenenMiktar;
                // continue in a do-while jumps to the condition, so the loop ends once components
                // have absorbed everything. Otherwise the rest is offered again.
                if (bilesenSonuc.Eklendi)
                {
                    continue;
                }
            }

            // With satirIndex -1 this creates a new line; otherwise it adds to the found one.
            sonuc = await MalzemeEkleInternalAsync(satirIndex, malzemeId, eklenecekMiktar, bilgiler);
            miktar -= eklenecekMiktar;
        } while (miktar > 0);

        return sonuc;
    }

    /// <summary>
    /// Adds component quantity to the first material line whose matching component still has room,
    /// where room is PlanlamaMiktari times BilesenMiktari minus what is already there.
    /// Planning-mode slips never take components. The returned ArtanMiktar is what did not fit.
    /// </summary>
    private BilesenEkleSonuc BilesenEkle(Func<MalCikisFisSatiriBilesen, bool> bilesenEslesiyorMu, double miktar, MalCikisFisiManagerMalzemeEkleBilgiler bilgiler)
    {
        if (_malCikisFisi.Islem == MalCikisFisiIslem.Planlama)
        {
            return new BilesenEkleSonuc { Eklendi = false, ArtanMiktar = miktar };
        }

        MalCikisFisSatiri? satir = null;
        var satirIndex = -1;
        MalCikisFisSatiriBilesen? bilesen = null;
        for (var i = 0; i < _malCikisFisi.Satirlar.Count; i++)
        {
            var x = _malCikisFisi.Satirlar[i];
            if (x.Tur == MalCikisFisSatiriTuru.Malzeme && bilgiler.SatirBilgileriEslesiyorMu(x, _malCikisFisi))
            {
                // Only the first matching component of each line is considered. A line whose first
                // match is full is skipped even if it has another match with room.
                var sonuc = x.Bilesenler.FirstOrDefault(bilesenEslesiyorMu);
                if (sonuc is not null && (x.PlanlamaMiktari * sonuc.BilesenMiktari - sonuc.Miktar) > 0)
                {
                    satir = x;
                    satirIndex = i;
                    bilesen = sonuc;
                    break;
                }
            }
        }

        if (bilesen is null)
        {
            return new BilesenEkleSonuc { Eklendi = false, ArtanMiktar = miktar };
        }

        // satir is set together with bilesen in the loop above, so it is non-null here.
        var mamulMiktari = Math.Min(satir.PlanlamaMiktari * bilesen.BilesenMiktari - bilesen.Miktar, miktar);
        var artanMiktar = miktar - mamulMiktari;
        // Completed products are the minimum over all components of floor(quantity / per-product
        // quantity), and a zero per-product quantity counts as 0. With 2 A and 1 B per product,
        // A=3 and B=1 give min(1,1) = 1; adding 1 B gives min(1,2) = 1, adding another A then
        // gives 2.
        var eskiMamulMiktari = satir.Bilesenler.Min(x => Math.Floor(x.BilesenMiktari == 0 ? 0 : x.Miktar / x.BilesenMiktari));
        bilesen.Miktar += mamulMiktari;
        var yeniMamulMiktari = satir.Bilesenler.Min(x => Math.Floor(x.BilesenMiktari == 0 ? 0 : x.Miktar / x.BilesenMiktari));

        // When the parameter says product lines are not checked separately, each change in
        // completed products changes the product line's Miktar by the same difference.
        var bilesenBaziMaliyet = _selnotia.SistemParametreleriniAl(_malCikisFisi).SevkiyatBilesenMamullerideKontrolEt == false;
        var mamulMiktariDegisti = bilesenBaziMaliyet && eskiMamulMiktari != yeniMamulMiktari;

        if (mamulMiktariDegisti)
        {
            var fark = yeniMamulMiktari - eskiMamulMiktari;
            MiktarDegistir(satirIndex, satir.Miktar + fark);
        }

        return new BilesenEkleSonuc { Eklendi = true, Satir = satir, Bilesen = bilesen, ArtanMiktar = artanMiktar };
    }

    /// <summary>
    /// Checks every material line before changing anything, so a component without an ERP material
    /// throws before any quantity has moved. The second loop goes by index because moving excess
    /// inserts new lines into the list.
    /// </summary>
    public async Task TumFazlaBilesenleriFiseEkleAsync()
    {
        foreach (var x in _malCikisFisi.Satirlar.Where(x => x.Tur == MalCikisFisSatiriTuru.Malzeme))
        {
            FazlaBilesenlerinFiseEklenebilirOldugunuKontrolEt(x);
        }
        for (var i = 0; i < _malCikisFisi.Satirlar.Count; i++)
        {
            var x = _malCikisFisi.Satirlar[i];
            if (x.Tur == MalCikisFisSatiriTuru.Malzeme)
            {
                await SatirFazlaBilesenleriFiseEkleAsync(i);
            }
        }
    }

    /// <summary>
    /// Trims each component of this line down to an exact multiple of the completed products and
    /// adds the excess as a separate control-mode line. With 2 A and 1 B per product, A=5 and B=2
    /// make 2 products; A is cut to 4 and a new line for A gets 1. No unit is passed, so the new
    /// line is in the material's main unit.
    /// </summary>
    public async Task SatirFazlaBilesenleriFiseEkleAsync(int satirIndex)
    {
        var satir = _malCikisFisi.Satirlar[satirIndex];
        if (satir.Tur != MalCikisFisSatiriTuru.Malzeme)
        {
            throw new InvalidOperationException($"Satır türü Malzeme olmalıdır. İndeks: {satirIndex}");
        }

        if (satir.Bilesenler.Count == 0)
        {
            return;
        }

        var mamulMiktari = satir.Bilesenler.Min(x => Math.Floor(x.BilesenMiktari == 0 ? 0 : x.Miktar / x.BilesenMiktari));

        FazlaBilesenlerinFiseEklenebilirOldugunuKontrolEt(satir);

        var fazlaBilesenler = FazlaBilesenleriBul(satir);
        foreach (var bilesen in fazlaBilesenler)
        {
            var fazlaMiktar = bilesen.Miktar - (mamulMiktari * bilesen.BilesenMiktari);
            bilesen.Miktar = mamulMiktari * bilesen.BilesenMiktari;
            await MalzemeKontrolMiktariEkleInternalAsync(-1, bilesen.MalzemeId, fazlaMiktar, new());
        }
    }

    /// <summary>
    /// Returns the components holding more than the completed products need. An empty component
    /// list returns early because Min throws on an empty sequence.
    /// </summary>
    private static List<MalCikisFisSatiriBilesen> FazlaBilesenleriBul(MalCikisFisSatiri satir)
    {
        if (satir.Bilesenler.Count == 0)
        {
            return [];
        }

        var mamulMiktari = satir.Bilesenler.Min(x => Math.Floor(x.BilesenMiktari == 0 ? 0 : x.Miktar / x.BilesenMiktari));
        return satir.Bilesenler.Where(x => x.Miktar > (mamulMiktari * x.BilesenMiktari)).ToList();
    }

    /// <summary>
    /// Excess can only become a slip line if the component is linked to an ERP material, so an
    /// excess component with MalzemeId 0 or below throws.
    /// </summary>
    private static void FazlaBilesenlerinFiseEklenebilirOldugunuKontrolEt(MalCikisFisSatiri satir)
    {
        var bilesenMalzemeYokKontrol = FazlaBilesenleriBul(satir).FirstOrDefault(x => x.MalzemeId <= 0);
        if (bilesenMalzemeYokKontrol is not null)
        {
            throw new InvalidOperationException($"'{bilesenMalzemeYokKontrol.MalzemeKodu}' bileşeni bir ERP malzemesine bağlı olmadığı için fazla miktarı fişe satır olarak eklenemez");
        }
    }

    /// <summary>
    /// Forces control mode for one add so the quantity lands in Miktar whatever the slip's mode,
    /// then puts the previous mode back.
    /// </summary>
    public async Task<MalCikisFisSatiri> MalzemeKontrolMiktariEkleInternalAsync(int satirIndex, int malzemeId, double miktar, MalCikisFisiManagerMalzemeEkleBilgiler bilgiler)
    {
        var temp = _malCikisFisi.Islem;
        _malCikisFisi.Islem = MalCikisFisiIslem.Kontrol;
        var sonuc = await MalzemeEkleInternalAsync(satirIndex, malzemeId, miktar, bilgiler);
        _malCikisFisi.Islem = temp;
        return sonuc;
    }

    /// <summary>
    /// Either merges quantity into the line at satirIndex, or builds a new line from the ERP
    /// material when no index is given or YeniSatirOlustur is set. The work is synchronous and the
    /// result is wrapped in a completed task.
    /// </summary>
    public Task<MalCikisFisSatiri> MalzemeEkleInternalAsync(int satirIndex, int malzemeId, double miktar, MalCikisFisiManagerMalzemeEkleBilgiler bilgiler)
    {
        int? varyantId = bilgiler.VaryantId > 0 ? bilgiler.VaryantId : null;

        if (satirIndex >= 0 && bilgiler.YeniSatirOlustur == false)
        {
            var satir = _malCikisFisi.Satirlar[satirIndex];

            // Movement codes and the output tracking number are copied from bilgiler only into
            // fields still blank, so earlier values on the line win.
            if (String.IsNullOrWhiteSpace(satir.HareketOzelKodu))
            {
                satir.HareketOzelKodu = bilgiler.HareketOzelKodu;
            }

            if (String.IsNullOrWhiteSpace(satir.HareketOzelKodu2))
            {
                satir.HareketOzelKodu2 = bilgiler.HareketOzelKodu2;
            }

            if (String.IsNullOrWhiteSpace(satir.CikisIzlemeNumarasi))
            {
                satir.CikisIzlemeNumarasi = bilgiler.CikisIzlemeNumarasi;
            }

            // A quantity scanned in another unit is converted through the material's main-unit
            // quantity into the line's unit before it is added.
            if (bilgiler.BirimId > 0 && satir.BirimId != bilgiler.BirimId)
            {
                var birim = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(satir.UrunId, bilgiler.BirimId.Value);
                var satirBirim = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(satir.UrunId, satir.BirimId);
                var anaBirimMiktari = birim.AnaBirimMiktariniHesapla(miktar);
                miktar = satirBirim.AltBirimMiktariniHesapla(anaBirimMiktari);
            }

            // Planning mode grows the plan and control mode grows the checked quantity. Any other
            // mode changes neither, but tracking data is still written with the same amount.
            switch (_malCikisFisi.Islem)
            {
                case MalCikisFisiIslem.Planlama:
                    satir.PlanlamaMiktari += miktar;
                    break;
                case MalCikisFisiIslem.Kontrol:
                    satir.Miktar += miktar;
                    break;
            }
            MalzemeIzlemeBilgisiEkle(satirIndex, miktar, bilgiler);
            StokSatiriHesapla(satirIndex);
            return Task.FromResult(satir);
        }

        // From here on a new line is built, and user parameters can forbid adding a material in
        // control mode when it was not planned.
        var kullaniciParametreleri = _selnotia.KullaniciParametreleriniAl(_kullaniciId);

        if (kullaniciParametreleri.MalCikisPlanlamadaOlamayanMalzemeKontrolIslemindeEkleyemez && _malCikisFisi.Islem == MalCikisFisiIslem.Kontrol)
        {
            throw new InvalidOperationException("Planlamada olmayan malzeme eklenemez.");
        }

        var malzeme = _firmContext.ITEMS.IdIleBul(malzemeId);
        if (malzeme is null)
        {
            throw new InvalidOperationException($"Malzeme bulunamadı. Id: {malzemeId}");
        }

        // A material without a unit set has no main unit to fall back on, so it is refused.
        if (malzeme.UNITSETREF == 0)
        {
            throw new InvalidOperationException($"Malzeme birim seti bulunamadı. Id: {malzemeId}");
        }

        var birimSeti = _firmContext.UNITSETL.BirimSetiReferansiIleBul(malzeme.UNITSETREF);
        var anaBirim = birimSeti.FirstOrDefault(x => x.MAINUNIT == 1);
        if (anaBirim is null)
        {
            throw new InvalidOperationException($"Ana birim bulunamadı. Malzeme Id: {malzemeId}");
        }

        var anaBirimCarpani = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(malzemeId, anaBirim.LOGICALREF);

        var varyant = varyantId > 0 ? _firmContext.VARIANT.IdIleBul(varyantId.Value) : null;
        if (varyantId > 0 && varyant is null)
        {
            throw new InvalidOperationException($"Varyant bulunamadı. Malzeme Id: {malzemeId}. Varyant Id: {varyantId}");
        }

        // The target unit is the requested one when it belongs to the material's unit set,
        // otherwise the main unit. A requested unit from another set throws.
        var hedefBirim = bilgiler.BirimId > 0 ? birimSeti.FirstOrDefault(x => x.LOGICALREF == bilgiler.BirimId!) : anaBirim;
        if (hedefBirim is null)
        {
            throw new InvalidOperationException($"Hedef birim bulunamadı. Malzeme Id: {malzemeId}. Birim Id: {bilgiler.BirimId}");
        }

        var hedefBirimCarpani = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(malzemeId, hedefBirim.LOGICALREF);
        if (hedefBirimCarpani is null)
        {
            throw new InvalidOperationException($"Hedef birim çarpanı bulunamadı. Malzeme Id: {malzemeId}. Birim Id: {hedefBirim.LOGICALREF}");
        }

        // The user parameter overrides the choice above and always records new lines in the main
        // unit.
        if (kullaniciParametreleri.MalCikisYeniSatirBiriminiAnaBirimeCevir)
        {
            hedefBirim = anaBirim;
            hedefBirimCarpani = anaBirimCarpani;
        }

        // Quantity is converted only when the line's unit ended up different from the requested
        // one, going from the requested unit through main units into the line unit.
        if (bilgiler.BirimId > 0 && hedefBirim.LOGICALREF != bilgiler.BirimId.GetValueOrDefault())
        {
            var anaBirimMiktari = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(malzemeId, bilgiler.BirimId!.Value).AnaBirimMiktariniHesapla(miktar);
            miktar = hedefBirimCarpani.AltBirimMiktariniHesapla(anaBirimMiktari);
        }

        // Sorts lines by SiraNo so positions match numbering. The new line then goes right after
        // the last ordinary line, before any slip-level sub-lines. For [A, B, slip sub-line] that
        // is index 2; with no ordinary line, FindLastIndex gives -1 and the index becomes 0.
        _malCikisFisi.Satirlar = _malCikisFisi.Satirlar.OrderBy(x => x.SiraNo).ToList();
        var satirSonIndex = _malCikisFisi.Satirlar.FindLastIndex(x => x.FisAltSatiri == false) + 1;
        if (_isTerminal && kullaniciParametreleri.TerminalYeniFisSatiriEklemeYeri == TerminalYeniFisSatiriEklemeYeri.IlkSatir)
        {
            satirSonIndex = 0;
        }

        // Promotion lines start with rate 100. Quantity goes to Miktar or PlanlamaMiktari by mode,
        // and the currency data and warehouse are copied from the slip.
        var satir2 = new MalCikisFisSatiri
        {
            FisAltSatiri = false,
            SiraNo = (short) (satirSonIndex + 1),
            Tur = bilgiler.SatirTuru ?? MalCikisFisSatiriTuru.Malzeme,
            Oran = bilgiler.SatirTuru == MalCikisFisSatiriTuru.Promosyon ? 100 : 0,
            UrunId = malzeme.LOGICALREF,
            Kod = malzeme.CODE,
            Aciklama = malzeme.NAME,
            Aciklama2 = malzeme.NAME3,
            Aciklama3 = malzeme.NAME4,
            BirimSetiId = malzeme.UNITSETREF,
            BirimId = hedefBirim.LOGICALREF,
            Birim = hedefBirim.CODE,
            Carpan1 = hedefBirimCarpani.Carpan1,
            Carpan2 = hedefBirimCarpani.Carpan2,
            Izleme = malzeme.TRACKTYPE.Cast<MalzemeIzlemeTuru>(),
            StokYeriTakibi = malzeme.LOCTRACKING == 1,
            Varyantli = malzeme.CANCONFIGURE == 1,
            VaryantId = varyantId,
            VaryantKodu = varyant?.CODE ?? string.Empty,
            Miktar = _malCikisFisi.Islem == MalCikisFisiIslem.Kontrol ? miktar : 0,
            PlanlamaMiktari = _malCikisFisi.Islem == MalCikisFisiIslem.Planlama ? miktar : 0,
            DovizTuru = _malCikisFisi.DovizTuru,
            DovizKuru = _malCikisFisi.DovizKuru,
            DovizKuruRaporlama = _malCikisFisi.DovizKuruRaporlama,
            KdvOrani = malzeme.VAT,
            AmbarNo = _malCikisFisi.AmbarNo,
            AmbarAdi = _malCikisFisi.AmbarAdi,
            HareketOzelKodu = bilgiler.HareketOzelKodu,
            HareketOzelKodu2 = bilgiler.HareketOzelKodu2,
            CikisIzlemeNumarasi = bilgiler.CikisIzlemeNumarasi,
            Guid = Guid.NewGuid().ToString().ToUpper()
        };

        // Only lines after the insertion point are renumbered; lines before it keep their numbers.
        _malCikisFisi.Satirlar.Insert(satirSonIndex, satir2);
        for (var i = satirSonIndex + 1; i < _malCikisFisi.Satirlar.Count; i++)
        {
            _malCikisFisi.Satirlar[i].SiraNo = (short) (i + 1);
        }

        MalzemeIzlemeBilgisiEkle(satirSonIndex, miktar, bilgiler);
        StokSatiriHesapla(satirSonIndex);
        return Task.FromResult(satir2);
    }

    /// <summary>
    /// Chooses the package and pallet for new tracking quantity. Explicit ids are loaded from the
    /// database; otherwise the slip's single open package or pallet is used when
    /// AcikKoliPaletiKullan is set; otherwise none is used.
    /// </summary>
    public void MalzemeIzlemeBilgisiEkle(int satirIndex, double miktar, MalCikisFisiManagerMalzemeEkleBilgiler bilgiler)
    {
        var fisSatiri = _malCikisFisi.Satirlar[satirIndex];
        var koli = bilgiler.KoliId > 0 ? _selnotia.KoliDb.IdIleBul(bilgiler.KoliId!.Value) : (bilgiler.AcikKoliPaletiKullan ? AcikKoliBul() : null);
        var palet = bilgiler.PaletId > 0 ? _selnotia.PaletDb.IdIleBul(bilgiler.PaletId!.Value) : (bilgiler.AcikKoliPaletiKullan ? AcikPaletBul() : null);
        PaletKoliMalzemeIzlemeMiktariEkle(fisSatiri, miktar, palet, koli, bilgiler);
    }

    /// <summary>
    /// At most one open package may exist on the slip. With more, the exception carries the open
    /// packages, and with none the result is null.
    /// </summary>
    public Koli? AcikKoliBul()
    {
        var acikKoliListesi = _malCikisFisi.Koliler.Where(x => x.Kapandi == false).ToList();
        if (acikKoliListesi.Count > 1)
        {
            throw new MultipleOpenPackagesFoundException("Birden fazla açık genel koli bulundu", null, acikKoliListesi, null);
        }
        return acikKoliListesi.FirstOrDefault();
    }

    /// <summary>
    /// Same rule as AcikKoliBul, for pallets.
    /// </summary>
    public Palet? AcikPaletBul()
    {
        var acikPaletListesi = _malCikisFisi.Paletler.Where(x => x.Kapandi == false).ToList();
        if (acikPaletListesi.Count > 1)
        {
            throw new MultipleOpenPackagesFoundException("Birden fazla açık genel palet bulundu", null, null, acikPaletListesi);
        }
        return acikPaletListesi.FirstOrDefault();
    }

    /// <summary>
    /// An explicit id wins. Without one, the assignment type decides whether the open package or
    /// the open pallet is looked up, and only that one. If neither resolves, the method throws
    /// before any line is touched.
    /// </summary>
    public List<MalCikisFisSatiri> SatirlaraPaletKoliAta(List<int> satirIndexleri, PaletKoliAtamaTuru paletKoliAtamaTuru, int? paletId, int? koliId)
    {
        var sonuc = new List<MalCikisFisSatiri>();

        Koli? koli = null;
        Palet? palet = null;

        if (koliId > 0)
        {
            koli = _selnotia.KoliDb.IdIleBul(koliId!.Value);
        }
        else if (paletKoliAtamaTuru == PaletKoliAtamaTuru.Koli)
        {
            koli = AcikKoliBul();
        }

        if (paletId > 0)
        {
            palet = _selnotia.PaletDb.IdIleBul(paletId!.Value);
        }
        else if (paletKoliAtamaTuru == PaletKoliAtamaTuru.Palet)
        {
            palet = AcikPaletBul();
        }

        if (palet is null && koli is null)
        {
            throw new InvalidOperationException("Bu cariye ait açık palet veya koli bulunamadı");
        }

        foreach (var satirIndex in satirIndexleri)
        {
            var satir = SatiraPaletKoliAta(satirIndex, palet, koli);
            sonuc.Add(satir);
        }

        return sonuc;
    }

    /// <summary>
    /// Gives the package or pallet only to tracking entries that have none yet, so existing
    /// assignments stay. Line quantity not yet covered by entries is then added as a new entry. For
    /// example, Miktar 10 with entries summing 6 adds 4.
    /// </summary>
    public MalCikisFisSatiri SatiraPaletKoliAta(int satirIndex, Palet? palet, Koli? koli)
    {
        var satir = _malCikisFisi.Satirlar[satirIndex];
        if (koli is not null)
        {
            var seriLotFaturaLotlari = satir.SeriLotlar.Where(x => x.KoliId is null);
            foreach(var satirSeriLot in seriLotFaturaLotlari)
            {
                satirSeriLot.KoliId = koli.Id;
                satirSeriLot.Koli = koli;
            }
        }

        if (palet is not null)
        {
            var seriLotFaturaLotlari = satir.SeriLotlar.Where(x => x.PaletId is null);
            foreach(var satirSeriLot in seriLotFaturaLotlari)
            {
                satirSeriLot.PaletId = palet.Id;
                satirSeriLot.Palet = palet;
            }
        }

        var miktar = satir.SeriLotlar.Sum(x => x.Miktar);
        var kalanMiktar = Math.Max(0, satir.Miktar - miktar);
        if (kalanMiktar > 0)
        {
            if (koli is not null || palet is not null)
            {
                // Empty bilgiler means no tracking filter, so the rest merges into an existing
                // entry with this same package and pallet when there is one.
                PaletKoliMalzemeIzlemeMiktariEkle(satir, kalanMiktar, palet, koli, new());
            }
        }

        return satir;
    }

    /// <summary>
    /// True only when a single entry carries both this pallet and this package.
    /// </summary>
    public bool PaletVeKoliBilgisiBulunuyorMu(int satirIndex, int paletId, int koliId)
    {
        return _malCikisFisi.Satirlar[satirIndex].SeriLotlar.Any(x => x.PaletId == paletId && x.KoliId == koliId);
    }

    public bool KoliBilgisiBulunuyorMu(int satirIndex, int koliId)
    {
        return _malCikisFisi.Satirlar[satirIndex].SeriLotlar.Any(x => x.KoliId == koliId);
    }

    public bool PaletBilgisiBulunuyorMu(int satirIndex, int paletId)
    {
        return _malCikisFisi.Satirlar[satirIndex].SeriLotlar.Any(x => x.PaletId == paletId);
    }

    /// <summary>
    /// Writes tracking quantity for a line. It does nothing unless a package, pallet or tracking
    /// data is given, or a stock location must be chosen automatically. Automatic choice needs the
    /// flag, control mode, a positive quantity, no explicit location, and the line's warehouse in
    /// the parameter's list of warehouses that require locations.
    /// </summary>
    public void PaletKoliMalzemeIzlemeMiktariEkle(MalCikisFisSatiri satir, double miktar, Palet? palet, Koli? koli, MalCikisFisiManagerMalzemeEkleBilgiler bilgiler)
    {
        var malzemeIzlemeYapiliyor = palet is not null || koli is not null || bilgiler.MalzemeIzlemeBilgileriVarMi();

        var selnotiaStokYeriOtomatikSecilecek = bilgiler.SELNOTIAStokYeriOtomatikSec && _malCikisFisi.Islem == MalCikisFisiIslem.Kontrol
            && miktar > 0
            && !(bilgiler.SELNOTIAStokYeriId > 0)
            && _selnotia.SistemParametreleriniAl(_malCikisFisi).SELNOTIAStokYeriZorunluAmbarlar.Contains(satir.AmbarNo);

        if (!malzemeIzlemeYapiliyor && !selnotiaStokYeriOtomatikSecilecek)
        {
            return;
        }

        // With a lot given, the FIFO distributor splits the quantity across incoming lot
        // movements. It is given every entry already on the slip in main units (quantity / Carpan1
        // * Carpan2, so 3 at 1:12 is 36) so it can allow for what the slip already takes. Without
        // a lot there is one piece with no incoming movement.
        var dagitim = bilgiler.SeriLotId > 0
            ? SeriLotGirisHareketiFIFODagitici.Dagit(_periodContext, satir.UrunId, satir.BirimId, satir.Carpan1, satir.Carpan2, satir.AmbarNo, satir.VaryantId ?? 0, bilgiler.ERPStokYeriId, bilgiler.SeriLotId!.Value, miktar, _malCikisFisi.Satirlar.SelectMany(s => s.SeriLotlar.Select(x => (x.GirisSeriLotHareketiId, x.Miktar / s.Carpan1 * s.Carpan2))))
            : [(null, miktar)];

        // Each piece is split again across automatically chosen locations when required; otherwise
        // it stays whole with no location.
        var parcalar = dagitim.SelectMany(parca => selnotiaStokYeriOtomatikSecilecek
            ? _selnotia.ServiceContext.StokYeriService.CikisMiktariniSELNOTIAStokYerlerineDagit(_erpVeritabani, _firmaNo, _donemNo, satir, parca.Item2, bilgiler.SeriLotId, bilgiler.MalzemeIzlemeNumarasi, _malCikisFisi.Satirlar, _malCikisFisi.Id > 0 ? [_malCikisFisi.Id] : []).Select(x => (parca.Item1, x.StokYeri, x.Miktar))
            : new[] { (parca.Item1, (StokYeri?) null, parca.Item2) });

        foreach (var (girisHareketi, otomatikStokYeri, parcaMiktari) in parcalar.ToList())
        {
            // A piece the location service left without a location is dropped when nothing else is
            // tracked. That part of the quantity then gets no entry.
            if (selnotiaStokYeriOtomatikSecilecek && otomatikStokYeri is null && !malzemeIzlemeYapiliyor)
            {
                continue;
            }

            // An existing entry is reused only when package, pallet, tracking data, the chosen
            // location (in automatic mode) and the incoming movement all match.
            var satirSeriLot = satir.SeriLotlar.FirstOrDefault(x => x.PaletId == palet?.Id && x.KoliId == koli?.Id && bilgiler.MalzemeIzlemeBilgileriEslesiyorMu(x)
                && (!selnotiaStokYeriOtomatikSecilecek || x.SELNOTIAStokYeriId == otomatikStokYeri?.Id)
                && (girisHareketi is null || x.GirisSeriLotHareketiId == girisHareketi.Id));
            if (satirSeriLot is null)
            {
                // A new entry starts at 0 so that new and reused entries share the single
                // increment below. Its ERP location comes from the incoming movement, else from
                // bilgiler, and its expiry date falls back to now.
                var seriLotFis = bilgiler.SeriLotId > 0 ? _periodContext.SERILOTN.IdIleBul(bilgiler.SeriLotId!.Value) : null;

                var stokYeriId = girisHareketi?.StokYeriId ?? bilgiler.ERPStokYeriId.GetValueOrDefault();
                var stokYeri = stokYeriId > 0 ? _firmContext.LOCATION.IdIleBul(stokYeriId) : null;

                var selnotiaStokYeri = selnotiaStokYeriOtomatikSecilecek
                    ? otomatikStokYeri
                    : bilgiler.SELNOTIAStokYeriId > 0 ? _selnotia.StokYeriDb.IdIleBul(bilgiler.SELNOTIAStokYeriId!.Value) : null;

                satirSeriLot = new()
                {
                    MalzemeId = satir.UrunId,
                    BirimId = satir.BirimId,
                    Miktar = 0,
                    KoliId = koli?.Id,
                    PaletId = palet?.Id,
                    Koli = koli,
                    Palet = palet,
                    CikisIzlemeNumarasi = bilgiler.MalzemeIzlemeNumarasi,
                    SeriLotId = seriLotFis?.LOGICALREF ?? 0,
                    SeriLotTuru = (short?) seriLotFis?.SLTYPE ?? 0,
                    SeriLotKodu = seriLotFis?.CODE ?? String.Empty,
                    GirisStokFisSatiriId = girisHareketi?.GirisFisSatiriId ?? 0,
                    GirisSeriLotHareketiId = girisHareketi?.Id ?? 0,
                    ERPStokYeriId = stokYeri?.LOGICALREF ?? 0,
                    ERPStokYeriKodu = stokYeri?.CODE ?? String.Empty,
                    SELNOTIAStokYeriId = selnotiaStokYeri?.Id,
                    SELNOTIAStokYeri = selnotiaStokYeri,
                    SonKullanmaTarihi = girisHareketi?.SonKullanmaTarihi ?? bilgiler.SonKullanmaTarihi ?? DateTime.Now,
                };
                satir.SeriLotlar.Add(satirSeriLot);
            }

            satirSeriLot.Miktar += parcaMiktari;
        }
    }

    /// <summary>
    /// Acts only when bilgiler names a package or pallet. The entry must carry exactly both ids
    /// (null matches null) and hold enough quantity, and it is removed once it reaches 0. koli and
    /// palet are used only in error messages.
    /// </summary>
    public void PaletKoliMiktariCikar(MalCikisFisSatiri satir, double miktar, Koli? koli, Palet? palet, MalCikisFisiManagerMalzemeCikarBilgiler bilgiler)
    {
        if (bilgiler.KoliId > 0 || bilgiler.PaletId > 0)
        {
            var satirSeriLot = satir.SeriLotlar.FirstOrDefault(x => x.KoliId == bilgiler.KoliId && x.PaletId == bilgiler.PaletId);
            if (satirSeriLot is null)
            {
                throw new InvalidOperationException($"Çıkarılacak palet/koli bulunamadı. Koli No: {koli?.Numara}, Palet No: {palet?.Numara}");
            }
            if (satirSeriLot.Miktar < miktar)
            {
                throw new InvalidOperationException($"Palet/Koli'de yeterli miktar yok. Koli No: {koli?.Numara}, Palet No: {palet?.Numara}");
            }
            satirSeriLot.Miktar -= miktar;
            if (satirSeriLot.Miktar <= 0)
            {
                satir.SeriLotlar.Remove(satirSeriLot);
            }
        }
    }

    /// <summary>
    /// Tries, in this order: a component barcode, then a material barcode, and when that yields no
    /// material, a package or pallet number. A material barcode first passes its fields into
    /// bilgiler and the repeat check, then adds the scanned quantity times the barcode's own
    /// quantity (2 scans of a 6-pack add 12). Its smart-barcode fields are then applied to the
    /// resulting line.
    /// </summary>
    public async Task<List<MalCikisFisSatiri>> BarkodIleEkleAsync(string barkod, double miktar, int? barkodSablonuId, MalCikisFisiManagerMalzemeEkleBilgiler bilgiler)
    {
        var bilesenSonuc = await MalzemeBileseniBarkoduIseEkleAsync(barkod.Trim(), miktar, bilgiler);
        if (bilesenSonuc is not null)
        {
            return new() { bilesenSonuc };
        }

        // Decoding is scoped to the slip's warehouse and may also search package and pallet
        // numbers.
        var sonuc = _selnotia.ServiceContext.MalzemeService.BarkodCoz(_erpVeritabani, _firmaNo, _donemNo, barkod, barkodSablonuId, new() { AmbarNo = _malCikisFisi.AmbarNo, KoliPaletAra = true });
        if (sonuc.Malzeme is null)
        {
            var koliPaletSonuc = await KoliPaletBarkoduIleEkleAsync(barkod, bilgiler);
            return koliPaletSonuc ?? throw new InvalidOperationException($"'{barkod.Trim()}' numaralı koli/palette fişin ambarında malzeme bulunamadı");
        }

        BarkodBilgileriniAta(sonuc.Malzeme, bilgiler);
        // A serial number may be scanned only once, checked against this slip and stored records
        // before any quantity is added.
        if (sonuc.Malzeme.AkilliBarkod?.AlanVarMi(BarkodSablonAlaniVeriTuru.TekrarKontrolu) == true)
        {
            var tekrarKontrolNo = sonuc.Malzeme.AkilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.TekrarKontrolu);
            if (_malCikisFisi.Satirlar.Any(x => x.Kontroller.Any(y => y.KontrolNo == tekrarKontrolNo)) || _selnotia.MalCikisFisSatiriKontrolDb.TekrarKontrolNoVarMi(tekrarKontrolNo))
            {
                throw new InvalidOperationException("Bu barkod daha önce okutulduğu için işlem yapılamaz");
            }
        }
        var satir = await MalzemeEkleAsync(sonuc.Malzeme.MalzemeId, miktar * sonuc.Malzeme.Miktar, bilgiler);
        if (sonuc.Malzeme.AkilliBarkod is not null)
        {
            AkilliBarkodAlanlariniAta(sonuc.Malzeme.AkilliBarkod, satir);
        }
        return new() { satir };
    }

    /// <summary>
    /// Removal uses a separate barcode lookup scoped to the slip's warehouse and passes its fields
    /// into bilgiler the same way as adding.
    /// </summary>
    private BarkodMalzemesi BarkodMalzemesiniBul(string barkod, int? barkodSablonuId, MalCikisFisiManagerMalzemeCikarBilgiler bilgiler)
    {
        var barkodMalzemeBilgileri = _selnotia.ServiceContext.MalzemeService.BarkodIleMalzemeBul(_erpVeritabani, _firmaNo, _donemNo, barkod, barkodSablonuId, _malCikisFisi.AmbarNo);
        BarkodBilgileriniAta(barkodMalzemeBilgileri, bilgiler);
        return barkodMalzemeBilgileri;
    }

    /// <summary>
    /// Copies the decoded material data into bilgiler, together with the output tracking number and
    /// order number when the smart barcode has those fields, so the add or remove that follows sees
    /// them.
    /// </summary>
    private static void BarkodBilgileriniAta(BarkodMalzemesi malzeme, MalCikisFisiManagerMalzemeCikarBilgiler bilgiler)
    {
        bilgiler.BarkodMalzemesiniAta(malzeme);
        if (malzeme.AkilliBarkod?.AlanVarMi(BarkodSablonAlaniVeriTuru.CikisIzlemeNumarasi) == true)
        {
            bilgiler.CikisIzlemeNumarasi = malzeme.AkilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.CikisIzlemeNumarasi);
        }
        if (malzeme.AkilliBarkod?.AlanVarMi(BarkodSablonAlaniVeriTuru.SiparisNo) == true)
        {
            bilgiler.SiparisNo = malzeme.AkilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.SiparisNo);
        }
    }

    /// <summary>
    /// Records the serial as a control entry on the line. Slip header fields found in the barcode
    /// are overwritten, so the last scan that carries a field wins.
    /// </summary>
    private void AkilliBarkodAlanlariniAta(AkilliBarkodOkuSonuc akilliBarkod, MalCikisFisSatiri satir)
    {
        if (akilliBarkod.AlanVarMi(BarkodSablonAlaniVeriTuru.TekrarKontrolu))
        {
            var tekrarKontrolNo = akilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.TekrarKontrolu);
            // BarkodIleEkleAsync has already refused a serial number on this slip or stored.
            satir.Kontroller.Add(new() { KontrolNo = tekrarKontrolNo, Tarih = DateTime.Now });
        }
        if (akilliBarkod.AlanVarMi(BarkodSablonAlaniVeriTuru.BelgeNo))
        {
            _malCikisFisi.BelgeNo = akilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.BelgeNo);
        }
        if (akilliBarkod.AlanVarMi(BarkodSablonAlaniVeriTuru.OzelKod))
        {
            _malCikisFisi.OzelKod = akilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.OzelKod);
        }
        if (akilliBarkod.AlanVarMi(BarkodSablonAlaniVeriTuru.FisAciklamasi))
        {
            _malCikisFisi.Aciklama = akilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.FisAciklamasi);
        }
        if (akilliBarkod.AlanVarMi(BarkodSablonAlaniVeriTuru.SatirAciklamasi))
        {
            satir.SatirAciklamasi = akilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.SatirAciklamasi);
        }
    }

    /// <summary>
    /// Removes the same quantity of each material in turn, sharing one bilgiler. The requested type
    /// is restored before each one because VarsayilanParametreleriAyarla overwrites it. Package or
    /// pallet ids that an earlier call writes into bilgiler carry over to later materials.
    /// </summary>
    public List<MalCikisFisSatiri> MalzemeCikar(IEnumerable<int> malzemeIdleri, double miktar, MalCikisFisiManagerMalzemeCikarBilgiler bilgiler)
    {
        var sonuc = new List<MalCikisFisSatiri>();
        var satirTuru = bilgiler.SatirTuru;
        foreach (var malzemeId in malzemeIdleri)
        {
            bilgiler.SatirTuru = satirTuru;
            var satir = MalzemeCikar(malzemeId, miktar, bilgiler);
            sonuc.Add(satir);
        }
        return sonuc;
    }

    /// <summary>
    /// With tracking data given, more than one matching line would make the removal ambiguous, so
    /// it is refused. The caller has to change a quantity instead.
    /// </summary>
    private void MalzemeIzlemeBilgisineAitBirdenFazlaSatirVarsaHataVer(int malzemeId, MalCikisFisiManagerMalzemeCikarBilgiler bilgiler)
    {
        if (!bilgiler.MalzemeIzlemeBilgileriVarMi())
        {
            return;
        }

        var satirlarSayisi = _malCikisFisi.Satirlar.Count(x =>
            x.StokSatiriMi()
            && x.UrunId == malzemeId
            && bilgiler.SatirBilgileriEslesiyorMu(x, _malCikisFisi)
            && bilgiler.MalzemeIzlemeBilgileriEslesiyorMu(x.SeriLotlar));

        if (satirlarSayisi > 1)
        {
            throw new InvalidOperationException($"Bu malzeme için birden fazla malzeme izleme bilgisine ait satır bulunmaktadır. Çıkarma işlemini miktar değiştirerek yapmalısınız. Malzeme Id: {malzemeId}");
        }
    }

    /// <summary>
    /// Takes quantity off the first matching stock line: its plan in planning mode, its Miktar in
    /// control mode, preferring a line whose tracking data also matches. The quantity is converted
    /// into the line's unit first. In control mode with no such line, the quantity is taken from
    /// components instead. If nothing is found the method throws.
    /// </summary>
    public MalCikisFisSatiri MalzemeCikar(int malzemeId, double miktar, MalCikisFisiManagerMalzemeCikarBilgiler bilgiler)
    {
        VarsayilanParametreleriAyarla(malzemeId, bilgiler);
        MalzemeIzlemeBilgisineAitBirdenFazlaSatirVarsaHataVer(malzemeId, bilgiler);

        if (_malCikisFisi.Islem == MalCikisFisiIslem.Planlama)
        {
            var planlamaSatirIndex = _malCikisFisi.Satirlar.FindIndex(x => x.StokSatiriMi() && x.UrunId == malzemeId && x.PlanlamaMiktari > 0 && bilgiler.SatirBilgileriEslesiyorMu(x, _malCikisFisi) && bilgiler.MalzemeIzlemeBilgileriEslesiyorMu(x.SeriLotlar));
            if (planlamaSatirIndex < 0)
            {
                planlamaSatirIndex = _malCikisFisi.Satirlar.FindIndex(x => x.StokSatiriMi() && x.UrunId == malzemeId && x.PlanlamaMiktari > 0 && bilgiler.SatirBilgileriEslesiyorMu(x, _malCikisFisi));
            }
            if (planlamaSatirIndex >= 0)
            {
                var planlamaSatir = _malCikisFisi.Satirlar[planlamaSatirIndex];

                if (bilgiler.BirimId > 0 && planlamaSatir.BirimId != bilgiler.BirimId)
                {
                    var birim1 = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(planlamaSatir.UrunId, bilgiler.BirimId.Value);
                    var birim2 = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(planlamaSatir.UrunId, planlamaSatir.BirimId);
                    var anaBirimMiktari = birim1.AnaBirimMiktariniHesapla(miktar);
                    miktar = birim2.AltBirimMiktariniHesapla(anaBirimMiktari);
                }

                // The amount must fit in one tracking entry. The first entry holding at least the
                // whole amount is reduced, and the amount is not spread over several entries.
                if (bilgiler.MalzemeIzlemeBilgileriVarMi() && planlamaSatir.SeriLotlar.Count > 0)
                {
                    var satirSeriLot = planlamaSatir.SeriLotlar.FirstOrDefault(x => x.Miktar >= miktar && bilgiler.MalzemeIzlemeBilgileriEslesiyorMu(x));
                    if (satirSeriLot is null)
                    {
                        throw new InvalidOperationException("Malzeme izleme satırında yeterli malzeme bulunmuyor");
                    }
                    satirSeriLot.Miktar -= miktar;
                }

                // An explicit id is loaded, otherwise the open package or pallet is used. Its id
                // is written back into bilgiler because PaletKoliMiktariCikar selects the entry by
                // those ids.
                Koli? koli = null;
                Palet? palet = null;
                if (bilgiler.KoliId > 0)
                {
                    koli = _selnotia.KoliDb.IdIleBul(bilgiler.KoliId!.Value);
                }
                else
                {
                    koli = AcikKoliBul();
                    if (koli is not null)
                    {
                        bilgiler.KoliId = koli.Id;
                    }
                }
                if (bilgiler.PaletId > 0)
                {
                    palet = _selnotia.PaletDb.IdIleBul(bilgiler.PaletId!.Value);
                }
                else
                {
                    palet = AcikPaletBul();
                    if (palet is not null)
                    {
                        bilgiler.PaletId = palet.Id;
                    }
                }

                planlamaSatir.PlanlamaMiktari -= miktar;
                PaletKoliMiktariCikar(planlamaSatir, miktar, koli, palet, bilgiler);
                StokSatiriHesapla(planlamaSatirIndex);
                return planlamaSatir;
            }
        }
        else if (_malCikisFisi.Islem == MalCikisFisiIslem.Kontrol)
        {
            var fisSatirIndex = _malCikisFisi.Satirlar.FindIndex(x => x.StokSatiriMi() && x.UrunId == malzemeId && x.Miktar > 0 && bilgiler.SatirBilgileriEslesiyorMu(x, _malCikisFisi) && bilgiler.MalzemeIzlemeBilgileriEslesiyorMu(x.SeriLotlar));
            if (fisSatirIndex < 0)
            {
                fisSatirIndex = _malCikisFisi.Satirlar.FindIndex(x => x.StokSatiriMi() && x.UrunId == malzemeId && x.Miktar > 0 && bilgiler.SatirBilgileriEslesiyorMu(x, _malCikisFisi));
            }
            if (fisSatirIndex >= 0)
            {
                var fisSatir = _malCikisFisi.Satirlar[fisSatirIndex];

                // Same unit conversion as in planning mode: the removed quantity is turned into
                // the line's unit through main units.
                if (bilgiler.BirimId > 0 && fisSatir.BirimId != bilgiler.BirimId)
                {
                    var birim1 = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(fisSatir.UrunId, bilgiler.BirimId.Value);
                    var birim2 = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(fisSatir.UrunId, fisSatir.BirimId);
                    var anaBirimMiktari = birim1.AnaBirimMiktariniHesapla(miktar);
                    miktar = birim2.AltBirimMiktariniHesapla(anaBirimMiktari);
                }

                if (bilgiler.MalzemeIzlemeBilgileriVarMi() && fisSatir.SeriLotlar.Count > 0)
                {
                    var satirSeriLot = fisSatir.SeriLotlar.FirstOrDefault(x => x.Miktar >= miktar && bilgiler.MalzemeIzlemeBilgileriEslesiyorMu(x));
                    if (satirSeriLot is null)
                    {
                        throw new InvalidOperationException("Malzeme izleme satırında yeterli malzeme bulunmuyor");
                    }
                    satirSeriLot.Miktar -= miktar;
                }

                Koli? koli = null;
                Palet? palet = null;
                if (bilgiler.KoliId > 0)
                {
                    koli = _selnotia.KoliDb.IdIleBul(bilgiler.KoliId!.Value);
                }
                else
                {
                    koli = AcikKoliBul();
                    if (koli is not null)
                    {
                        bilgiler.KoliId = koli.Id;
                    }
                }
                if (bilgiler.PaletId > 0)
                {
                    palet = _selnotia.PaletDb.IdIleBul(bilgiler.PaletId!.Value);
                }
                else
                {
                    palet = AcikPaletBul();
                    if (palet is not null)
                    {
                        bilgiler.PaletId = palet.Id;
                    }
                }

                fisSatir.Miktar -= miktar;
                PaletKoliMiktariCikar(fisSatir, miktar, koli, palet, bilgiler);
                StokSatiriHesapla(fisSatirIndex);
                return fisSatir;
            }

            // Repeats component removal while each pass takes something. It returns the last line
            // touched once nothing is left, and stops when no component holds any quantity.
            while(true)
            {
                var sonuc = BilesenCikar(x => x.MalzemeId == malzemeId, miktar, bilgiler);
                miktar = sonuc.ArtanMiktar;
                if (sonuc.Cikarildi && sonuc.ArtanMiktar == 0)
                {
                    return sonuc.Satir;
                }
                if (!sonuc.Cikarildi || miktar <= 0)
                {
                    break;
                }
            }
        }

        throw new InvalidOperationException($"Malzemeye ait bir satır bulunamadı. Id: {malzemeId}");
    }

    /// <summary>
    /// Mirror of BilesenEkle: takes from the first matching component that still holds quantity and
    /// returns the rest in ArtanMiktar. Under the same parameter, a drop in completed products
    /// lowers the product line's Miktar. For example, with 2 A and 1 B per product, A=4 and B=2
    /// make 2; removing 1 A gives floor(1.5) = 1 product and Miktar drops by 1.
    /// </summary>
    private BilesenCikarSonuc BilesenCikar(Func<MalCikisFisSatiriBilesen, bool> bilesenEslesiyorMu, double miktar, MalCikisFisiManagerMalzemeCikarBilgiler bilgiler)
    {
        if (_malCikisFisi.Islem == MalCikisFisiIslem.Planlama)
        {
            return new BilesenCikarSonuc { Cikarildi = false, ArtanMiktar = miktar };
        }

        MalCikisFisSatiri? satir = null;
        int satirIndex = -1;

        MalCikisFisSatiriBilesen? bilesen = null;
        for (var i = 0; i < _malCikisFisi.Satirlar.Count; i++)
        {
            var x = _malCikisFisi.Satirlar[i];
            if (x.Tur == MalCikisFisSatiriTuru.Malzeme && bilgiler.SatirBilgileriEslesiyorMu(x, _malCikisFisi))
            {
                var sonuc = x.Bilesenler.FirstOrDefault(bilesenEslesiyorMu);
                if (sonuc is not null && sonuc.Miktar > 0)
                {
                    satir = x;
                    satirIndex = i;
                    bilesen = sonuc;
                    break;
                }
            }
        }

        if (bilesen is null)
        {
            return new BilesenCikarSonuc { Cikarildi = false, ArtanMiktar = miktar };
        }

        var mamulMiktari = Math.Min(bilesen.Miktar, miktar);
        var artanMiktar = miktar - mamulMiktari;
        var eskiMamulMiktari = satir.Bilesenler.Min(x => Math.Floor(x.BilesenMiktari == 0 ? 0 : x.Miktar / x.BilesenMiktari));
        bilesen.Miktar -= mamulMiktari;
        var yeniMamulMiktari = satir.Bilesenler.Min(x => Math.Floor(x.BilesenMiktari == 0 ? 0 : x.Miktar / x.BilesenMiktari));

        var bilesenBaziMaliyet = _selnotia.SistemParametreleriniAl(_malCikisFisi).SevkiyatBilesenMamullerideKontrolEt == false;
        var mamulMiktariDegisti = bilesenBaziMaliyet && eskiMamulMiktari != yeniMamulMiktari;

        if (mamulMiktariDegisti)
        {
            var fark = yeniMamulMiktari - eskiMamulMiktari;
            MiktarDegistir(satirIndex, satir.Miktar + fark);
        }

        return new BilesenCikarSonuc { Cikarildi = true, Satir = satir, Bilesen = bilesen, ArtanMiktar = artanMiktar };
    }

    /// <summary>
    /// For barcodes with a repeat-check field, the serial must already be recorded on this slip
    /// before it can be removed. After removal its record is deleted from the returned line, so the
    /// same serial can be scanned in again.
    /// </summary>
    public MalCikisFisSatiri BarkodIleMalzemeCikar(string barkod, double miktar, int? barkodSablonuId, MalCikisFisiManagerMalzemeCikarBilgiler bilgiler)
    {
        var bilesenSonuc = MalzemeBileseniBarkoduIseCikar(barkod.Trim(), miktar, bilgiler);
        if (bilesenSonuc is not null)
        {
            return bilesenSonuc;
        }

        var barkodMalzemesi = BarkodMalzemesiniBul(barkod, barkodSablonuId, bilgiler);
        if (barkodMalzemesi.AkilliBarkod?.AlanVarMi(BarkodSablonAlaniVeriTuru.TekrarKontrolu) == true &&
            !_malCikisFisi.Satirlar.Any(x => x.Kontroller.Any(y => y.KontrolNo == barkodMalzemesi.AkilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.TekrarKontrolu))))
        {
            throw new InvalidOperationException("Bu barkod daha önce okutulmadığı için işlem yapılamaz");
        }
        var sonuc = MalzemeCikar(barkodMalzemesi.MalzemeId, miktar * barkodMalzemesi.Miktar, bilgiler);
        if (barkodMalzemesi.AkilliBarkod?.AlanVarMi(BarkodSablonAlaniVeriTuru.TekrarKontrolu) == true)
        {
            var tekrarKontrolNo = barkodMalzemesi.AkilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.TekrarKontrolu);
            sonuc.Kontroller.RemoveAll(x => x.KontrolNo == tekrarKontrolNo);
        }
        return sonuc;
    }

    /// <summary>
    /// Only material and promotion lines can be deleted, and a material line takes its sub-lines
    /// with it. They are removed first; since they all sit after index, the position of the line
    /// itself does not shift. Numbering is then repaired, the list re-sorted, and slip-level
    /// sub-line amounts recomputed.
    /// </summary>
    public void SatirSil(int index)
    {
        if (index >= _malCikisFisi.Satirlar.Count)
        {
            throw new InvalidOperationException($"Satır bulunamadı. İndeks: {index}");
        }

        var satir = _malCikisFisi.Satirlar[index];

        if (satir.StokSatiriMi() == false)
        {
            throw new InvalidOperationException($"Sadece satır türü 'Malzeme' veya 'Promosyon' olan satırlar silinebilir. İndeks: {index}");
        }

        if (satir.Tur == MalCikisFisSatiriTuru.Malzeme)
        {
            var altSatirlar = MalzemeAltSatirlariniAl(index);
            foreach (var altSatir in altSatirlar)
            {
                _malCikisFisi.Satirlar.Remove(altSatir);
            }
        }

        _malCikisFisi.Satirlar.RemoveAt(index);
        SiraNoKontrolu.SiraNoDuzelt(_malCikisFisi.Satirlar, x => x.SiraNo, (x, i) => x.SiraNo = (short) i);
        _malCikisFisi.Satirlar = _malCikisFisi.Satirlar.OrderBy(x => x.SiraNo).ToList();
        AltIndirimSatirlariniHesapla();
    }

    /// <summary>
    /// In shipment mode components come from recipes via the VELNONIX API; in component mode, from
    /// stored components. Otherwise nothing is filled.
    /// </summary>
    public async Task<List<MalCikisFisSatiriReceteSecimIstegiDto>> BilesenleriDoldurAsync(List<MalCikisFisSatiriSecilenReceteDto> secilenReceteler)
    {
        var bilesenKontrolTuru = _selnotia.SistemParametreleriniAl(_malCikisFisi).BilesenKontrolTuru;
        switch (bilesenKontrolTuru)
        {
            case BilesenKontrolTuru.SevkiyatBileseni:
                VELNONIXApiClient? velnonix = _selnotia.GetVELNONIXApiClientOrDefault(_erpVeritabani, _firmaNo, _donemNo);
                if (velnonix is null)
                {
                    throw new InvalidOperationException("Bileşenler bilgileri alınamaz. VELNONIX api ayarları yapılmalıdır.");
                }
                return await SevkiyatBilesenleriniDoldurAsync(velnonix, secilenReceteler);
            case BilesenKontrolTuru.MalzemeBileseni:
                MalzemeBilesenleriniDoldur();
                break;
        }

        // Only the recipe path can ask the caller to choose; the other modes return an empty list.
        return [];
    }

    /// <summary>
    /// Fills components only for material lines that have none yet. A product with one recipe uses
    /// it directly. With several recipes, the choice passed in for that line index is used; without
    /// one, a selection request is returned and the line is skipped, so a later call with a choice
    /// for the same index can fill it. Components start at 0, with per-product quantities taken
    /// from the recipe.
    /// </summary>
    public async Task<List<MalCikisFisSatiriReceteSecimIstegiDto>> SevkiyatBilesenleriniDoldurAsync(VELNONIXApiClient velnonix, List<MalCikisFisSatiriSecilenReceteDto> secilenReceteler)
    {
        var receteSecimIstekleri = new List<MalCikisFisSatiriReceteSecimIstegiDto>();
        var bilesenKontrolManager = new SevkiyatBilesenKontrolManager(_selnotia, _erpVeritabani, _firmaNo, _donemNo, velnonix, new SevkiyatBilesenKontrolDto());
        for (int i = 0; i < _malCikisFisi.Satirlar.Count; i++)
        {
            var satir = _malCikisFisi.Satirlar[i];
            if (satir.Tur != MalCikisFisSatiriTuru.Malzeme || satir.Bilesenler.Any())
            {
                continue;
            }

            var receteler = await bilesenKontrolManager.MamulReceteleriniBulAsync(satir.UrunId);
            if (receteler.Count != 0)
            {
                var secilecekReceteId = (int?)null;
                if (receteler.Count == 1)
                {
                    secilecekReceteId = receteler.First().Id;
                }
                else
                {
                    if (secilenReceteler?.Any(x => x.SatirIndeks == i) == true)
                    {
                        secilecekReceteId = secilenReceteler.First(x => x.SatirIndeks == i).ReceteId;
                    }
                    else
                    {
                        receteSecimIstekleri.Add(new()
                        {
                            SatirIndeks = i,
                            MalzemeId = satir.UrunId,
                            MalzemeKodu = satir.Kod,
                            MalzemeAciklamasi = satir.Aciklama,
                            Receteler = receteler
                        });
                        continue;
                    }
                }

                // A chosen id that is not among the product's recipes throws rather than falling
                // back to another recipe.
                var recete = receteler.FirstOrDefault(x => x.Id == secilecekReceteId) ?? throw new InvalidOperationException($"Reçete bulunamadı. Seçilecek Reçete Id: {secilecekReceteId}. Satır İndeksi: {i}");
                foreach (var sarf in recete.Sarflar)
                {
                    satir.Bilesenler.Add(new()
                    {
                        MalzemeId = sarf.MalzemeId,
                        MalzemeKodu = sarf.MalzemeKodu,
                        MalzemeAciklamasi = sarf.MalzemeAciklamasi,
                        BirimId = sarf.BirimId,
                        Birim = sarf.Birim,
                        Miktar = 0,
                        BilesenMiktari = sarf.Miktar
                    });
                }
            }
        }
        return receteSecimIstekleri;
    }

    /// <summary>
    /// Loads active component definitions for all distinct products lacking components in one query
    /// and attaches them at quantity 0. A component with no linked ERP material gets MalzemeId 0,
    /// which later stops its excess from becoming a line.
    /// </summary>
    public void MalzemeBilesenleriniDoldur()
    {
        var satirlar = _malCikisFisi.Satirlar.Where(x => x.Tur == MalCikisFisSatiriTuru.Malzeme && x.Bilesenler.Any() == false).ToList();
        if (satirlar.Count == 0)
        {
            return;
        }

        var malzemeIdleri = satirlar.Select(x => x.UrunId).Distinct().ToList();
        var malzemeBilesenleri = _selnotia.MalzemeBilesenDb.Bul(_erpVeritabani, _firmaNo, new()
        {
            AnaMalzemeIdler = malzemeIdleri,
            Aktif = true
        });

        foreach (var satir in satirlar)
        {
            foreach (var malzemeBilesen in malzemeBilesenleri.Where(x => x.AnaMalzemeId == satir.UrunId))
            {
                satir.Bilesenler.Add(new()
                {
                    MalzemeId = malzemeBilesen.BilesenMalzemeId.GetValueOrDefault(),
                    MalzemeBilesenId = malzemeBilesen.Id,
                    MalzemeKodu = malzemeBilesen.BilesenMalzemeKodu!,
                    MalzemeAciklamasi = malzemeBilesen.BilesenMalzemeAciklamasi!,
                    Birim = malzemeBilesen.Birim!,
                    Miktar = 0,
                    BilesenMiktari = malzemeBilesen.BilesenMiktari
                });
            }
        }
    }

    /// <summary>
    /// Returns null when component mode is off or the barcode is not a component barcode, so the
    /// caller goes on with normal decoding. Otherwise the quantity fills matching components until
    /// it is absorbed or none has room. The rest is added as an ordinary line of the linked
    /// material, or the method throws when there is no linked material. In planning mode no
    /// component takes anything, so all of it goes to the material.
    /// </summary>
    private async Task<MalCikisFisSatiri?> MalzemeBileseniBarkoduIseEkleAsync(string barkod, double miktar, MalCikisFisiManagerMalzemeEkleBilgiler bilgiler)
    {
        if (MalzemeBileseniKullaniliyorMu() == false)
        {
            return null;
        }

        var malzemeBilesen = MalzemeBileseniBarkoduIleBul(barkod);
        if (malzemeBilesen is null)
        {
            return null;
        }

        MalCikisFisSatiri? satir = null;
        while (miktar > 0)
        {
            var sonuc = BilesenEkle(x => x.MalzemeBilesenId == malzemeBilesen.Id, miktar, bilgiler);
            if (!sonuc.Eklendi)
            {
                break;
            }
            satir = sonuc.Satir;
            miktar = sonuc.ArtanMiktar;
        }

        if (miktar <= 0)
        {
            return satir;
        }

        if (malzemeBilesen.BilesenMalzemeId > 0)
        {
            return await MalzemeEkleAsync(malzemeBilesen.BilesenMalzemeId!.Value, miktar, bilgiler);
        }

        throw new InvalidOperationException($"'{barkod}' barkodlu bileşen ({malzemeBilesen.BilesenMalzemeKodu}) için fişte tamamlanmamış satır bulunamadı");
    }

    /// <summary>
    /// Mirror of the add path: takes from matching components and removes any rest from the linked
    /// material's own line. Returns null when the barcode is not a component barcode.
    /// </summary>
    private MalCikisFisSatiri? MalzemeBileseniBarkoduIseCikar(string barkod, double miktar, MalCikisFisiManagerMalzemeCikarBilgiler bilgiler)
    {
        if (MalzemeBileseniKullaniliyorMu() == false)
        {
            return null;
        }

        var malzemeBilesen = MalzemeBileseniBarkoduIleBul(barkod);
        if (malzemeBilesen is null)
        {
            return null;
        }

        MalCikisFisSatiri? satir = null;
        while (miktar > 0)
        {
            var sonuc = BilesenCikar(x => x.MalzemeBilesenId == malzemeBilesen.Id, miktar, bilgiler);
            if (!sonuc.Cikarildi)
            {
                break;
            }
            satir = sonuc.Satir;
            miktar = sonuc.ArtanMiktar;
        }

        if (miktar <= 0)
        {
            return satir;
        }

        if (malzemeBilesen.BilesenMalzemeId > 0)
        {
            return MalzemeCikar(malzemeBilesen.BilesenMalzemeId!.Value, miktar, bilgiler);
        }

        throw new InvalidOperationException($"'{barkod}' barkodlu bileşen ({malzemeBilesen.BilesenMalzemeKodu}) için fişte çıkarılacak miktar bulunamadı");
    }

    private bool MalzemeBileseniKullaniliyorMu()
    {
        var bilesenKontrolTuru = _selnotia.SistemParametreleriniAl(_malCikisFisi).BilesenKontrolTuru;
        return bilesenKontrolTuru == BilesenKontrolTuru.MalzemeBileseni;
    }

    /// <summary>
    /// A blank barcode returns null without a database lookup; otherwise the trimmed barcode is
    /// looked up for this firm.
    /// </summary>
    private MalzemeBilesen? MalzemeBileseniBarkoduIleBul(string barkod)
    {
        if (String.IsNullOrWhiteSpace(barkod))
        {
            return null;
        }

        var malzemeBilesenBarkod = _selnotia.MalzemeBilesenBarkodDb.BarkodIleBul(_erpVeritabani, _firmaNo, barkod.Trim());
        return malzemeBilesenBarkod?.MalzemeBilesen;
    }

    /// <summary>
    /// The new unit must come from the line's unit set and have multipliers for the material.
    /// Miktar keeps its number, now read in the new unit. Tracking entries are cleared, so package,
    /// pallet and lot data has to be entered again.
    /// </summary>
    public void BirimDegistir(int index, int birimId)
    {
        if (index >= _malCikisFisi.Satirlar.Count)
        {
            throw new InvalidOperationException($"Satır bulunamadı. İndeks: {index}");
        }

        var satir = _malCikisFisi.Satirlar[index];

        var birim = _firmContext.UNITSETL.IdIleBul(birimId);
        if (birim is null)
        {
            throw new InvalidOperationException($"Birim bulunamadı. Id: {birimId}");
        }
        if (satir.BirimSetiId != birim.UNITSETREF)
        {
            throw new InvalidOperationException($"Birim seti referansları uyuşmuyor. Satır Birim Seti Id: {satir.BirimSetiId}. Birim Id: {birimId}");
        }

        var birimCarpani = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(satir.UrunId, birimId);
        if (birimCarpani is null)
        {
            throw new InvalidOperationException($"Birim çarpanları bilgisi bulunamadı. Malzeme Id: {satir.UrunId}. Id: {birimId}");
        }

        satir.BirimId = birim.LOGICALREF;
        satir.Birim = birim.CODE;
        satir.Carpan1 = birimCarpani.Carpan1;
        satir.Carpan2 = birimCarpani.Carpan2;
        if (satir.SeriLotlar is not null)
        {
            satir.SeriLotlar.Clear();
        }
    }


    /// <summary>
    /// Only discount lines have a settable rate (a percentage). Every stock line is recomputed
    /// because a slip-level discount affects all lines, not just the one above it.
    /// </summary>
    public void OranDegistir(int index, double oran)
    {
        if (index >= _malCikisFisi.Satirlar.Count)
        {
            throw new InvalidOperationException($"Satır bulunamadı. İndeks: {index}");
        }

        var satir = _malCikisFisi.Satirlar[index];
        if (satir.Tur != MalCikisFisSatiriTuru.Indirim)
        {
            throw new InvalidOperationException($"Satır türü İndirim olmalıdır. İndeks: {index}");
        }

        satir.Oran = oran;

        for (var i = 0; i < _malCikisFisi.Satirlar.Count; i++)
        {
            if (_malCikisFisi.Satirlar[i].StokSatiriMi())
            {
                StokSatiriHesapla(i);
            }
        }
    }

    /// <summary>
    /// Sets the quantity directly and recomputes amounts; tracking entries are left unchanged.
    /// </summary>
    public void MiktarDegistir(int index, double miktar)
    {
        if (index >= _malCikisFisi.Satirlar.Count)
        {
            throw new InvalidOperationException($"Satır bulunamadı. İndeks: {index}");
        }

        var satir = _malCikisFisi.Satirlar[index];
        if (satir.StokSatiriMi() == false)
        {
            throw new InvalidOperationException($"Satır türü 'Malzeme' veya 'Promosyon' olmalıdır. İndeks: {index}");
        }

        satir.Miktar = miktar;
        StokSatiriHesapla(index);
    }

    /// <summary>
    /// The local price is authoritative and the foreign price is derived from it. Price 120 at rate
    /// 30 gives 4; a zero rate gives 0.
    /// </summary>
    public void BirimFiyatDegistir(int index, double birimFiyat)
    {
        if (index >= _malCikisFisi.Satirlar.Count)
        {
            throw new InvalidOperationException($"Satır bulunamadı. İndeks: {index}");
        }

        var satir = _malCikisFisi.Satirlar[index];
        if (satir.StokSatiriMi() == false)
        {
            throw new InvalidOperationException($"Satır türü 'Malzeme' veya 'Promosyon' olmalıdır. İndeks: {index}");
        }

        satir.BirimFiyat = birimFiyat;
        satir.BirimFiyatDoviz = SatirDovizKuruDegeriAl(index) == 0 ? 0 : birimFiyat / SatirDovizKuruDegeriAl(index);
        StokSatiriHesapla(index);
    }

    /// <summary>
    /// The reverse of BirimFiyatDegistir: local price = foreign price times rate, so a zero rate
    /// makes the local price 0.
    /// </summary>
    public void BirimFiyatDovizDegistir(int index, double birimFiyatDoviz)
    {
        if (index >= _malCikisFisi.Satirlar.Count)
        {
            throw new InvalidOperationException($"Satır bulunamadı. İndeks: {index}");
        }

        var satir = _malCikisFisi.Satirlar[index];
        if (satir.StokSatiriMi() == false)
        {
            throw new InvalidOperationException($"Satır türü 'Malzeme' veya 'Promosyon' olmalıdır. İndeks: {index}");
        }

        satir.BirimFiyat = birimFiyatDoviz * SatirDovizKuruDegeriAl(index);
        satir.BirimFiyatDoviz = birimFiyatDoviz;
        StokSatiriHesapla(index);
    }

    public void KdvOraniDegistir(int index, double kdvOrani)
    {
        if (index >= _malCikisFisi.Satirlar.Count)
        {
            throw new InvalidOperationException($"Satır bulunamadı. İndeks: {index}");
        }

        var satir = _malCikisFisi.Satirlar[index];
        if (satir.StokSatiriMi() == false)
        {
            throw new InvalidOperationException($"Satır türü 'Malzeme' veya 'Promosyon' olmalıdır. İndeks: {index}");
        }

        satir.KdvOrani = kdvOrani;
        StokSatiriHesapla(index);
    }


    /// <summary>
    /// Switches a line between material and promotion. A promotion belongs under a preceding
    /// material line, so the first line cannot become one, nor can a material that has sub-lines. A
    /// promotion cannot become a material when the next line is an ordinary non-material line,
    /// since those lines belong to the material above and would be moved under this one.
    /// </summary>
    public void SatirTuruDegistir(int index, MalCikisFisSatiriTuru yeniTur)
    {
        if (index >= _malCikisFisi.Satirlar.Count)
        {
            throw new InvalidOperationException($"Satır bulunamadı. İndeks: {index}");
        }

        var satir = _malCikisFisi.Satirlar[index];

        if (satir.StokSatiriMi() == false)
        {
            throw new InvalidOperationException($"Yalnızca malzeme ve promosyon satırlarının türleri değiştirilebilir. İndeks: {index}");
        }

        if (satir.Tur == yeniTur)
        {
            return;
        }

        if (yeniTur != MalCikisFisSatiriTuru.Malzeme && yeniTur != MalCikisFisSatiriTuru.Promosyon)
        {
            throw new InvalidOperationException($"Sadece malzeme veya promosyon satır türüne değiştirebilirsiniz. Yeni Satır Türü: {yeniTur}");
        }

        if (yeniTur == MalCikisFisSatiriTuru.Promosyon)
        {
            if (index == 0)
            {
                throw new InvalidOperationException("İlk satırın türü promosyon yapılamaz");
            }
            var altSatirlar = MalzemeAltSatirlariniAl(index);
            if (altSatirlar.Any())
            {
                throw new InvalidOperationException($"Alt satırı bulunan malzeme, promosyon olarak değiştirilemez. İndeks: {index}");
            }
        }
        else if (yeniTur == MalCikisFisSatiriTuru.Malzeme)
        {
            var altSatir = index + 1 < _malCikisFisi.Satirlar.Count ? _malCikisFisi.Satirlar[index + 1] : null;
            if (altSatir is not null && !altSatir.FisAltSatiri && altSatir.Tur != MalCikisFisSatiriTuru.Malzeme)
            {
                throw new InvalidOperationException($"Bu satırdan sonra ana malzeme ait satırlar bulunduğu için türü değiştiremezsiniz. İndeks: {index}");
            }
        }

        satir.Tur = yeniTur;
        satir.Oran = yeniTur == MalCikisFisSatiriTuru.Promosyon ? 100 : 0;

        StokSatiriHesapla(index);
    }

    /// <summary>
    /// Recomputes one stock line, then slip-level sub-lines and totals. On retail slips the gross
    /// amount excludes VAT because retail prices include it. For a material line, the following
    /// discount lines (promotions skipped, stopping at any other line) each apply to what is left,
    /// and then slip-level sub-lines cascade the same way.
    /// </summary>
    public void StokSatiriHesapla(int index)
    {
        if (index >= _malCikisFisi.Satirlar.Count)
        {
            throw new InvalidOperationException($"Satır bulunamadı. İndeks: {index}");
        }

        var satir = _malCikisFisi.Satirlar[index];

        satir.Tutar = satir.BirimFiyat * satir.Miktar;
        satir.TutarDoviz = Math.Round(satir.BirimFiyatDoviz * satir.Miktar, 2);
        var brutTutar = _malCikisFisi.Tur == MalCikisFisiTur.PerakendeSatis ? satir.Tutar / (1 + (satir.KdvOrani / 100)) : satir.Tutar;

        satir.DagitilanIndirimTutari = 0;
        if (satir.Tur == MalCikisFisSatiriTuru.Malzeme)
        {
            // Cascade example: gross 1000 with discounts of 10% and 5% gives 100, then round(900 *
            // 0.05) = 45. A slip-level 2% then adds round(855 * 0.02) = 17.1, for 162.1 in total.
            for (int i = index + 1; i < _malCikisFisi.Satirlar.Count; i++)
            {
                var altSatir = _malCikisFisi.Satirlar[i];
                if (altSatir.Tur == MalCikisFisSatiriTuru.Promosyon)
                {
                    continue;
                }
                if (altSatir.Tur != MalCikisFisSatiriTuru.Indirim || altSatir.FisAltSatiri)
                {
                    break;
                }

                altSatir.Tutar = Math.Round((brutTutar - satir.DagitilanIndirimTutari) * altSatir.Oran / 100, 2);
                satir.DagitilanIndirimTutari += altSatir.Tutar;
            }

            foreach (var altSatir in _malCikisFisi.Satirlar.Where(x => x.FisAltSatiri))
            {
                var tutar = Math.Round((brutTutar - satir.DagitilanIndirimTutari) * altSatir.Oran / 100, 2);
                satir.DagitilanIndirimTutari += tutar;
            }
        }

        // Net is gross minus the distributed discount; 1000 - 162.1 = 837.9. At VAT 20, KdvTutari
        // is 167.58. The foreign net uses the line's rate and is 0 when that rate is 0.
        satir.DagitilanMaliyetTutari = satir.DagitilanIndirimTutari;
        satir.NetTutar = brutTutar - satir.DagitilanMaliyetTutari;
        satir.NetTutarDoviz = SatirDovizKuruDegeriAl(index) == 0 ? 0 : Math.Round(satir.NetTutar / SatirDovizKuruDegeriAl(index), 2);

        satir.KdvMatrahi = satir.NetTutar;
        satir.KdvMatrahiDoviz = satir.NetTutarDoviz;
        satir.KdvTutari = Math.Round(satir.KdvMatrahi * satir.KdvOrani / 100, 2);
        satir.KdvTutariDoviz = Math.Round(satir.KdvMatrahiDoviz * satir.KdvOrani / 100, 2);

        // Runs after each line, so a loop over all lines recomputes slip-level lines and totals
        // once per line.
        AltIndirimSatirlariniHesapla();
        FisToplamlariniHesapla();
    }

    /// <summary>
    /// Slip-level sub-lines take a share of the ordinary lines' amounts, with discount lines
    /// counted negative and promotions left out, one after another on the remaining base. A base of
    /// 1000 with a 100 discount is 900; sub-lines of 10% and 5% then get 90 and round(810 * 0.05) =
    /// 40.5.
    /// </summary>
    private void AltIndirimSatirlariniHesapla()
    {
        var altSatirIndirim = _malCikisFisi.Satirlar.Where(x => x.FisAltSatiri == false && x.Tur != MalCikisFisSatiriTuru.Promosyon).Sum(x => x.Tutar * (x.Tur == MalCikisFisSatiriTuru.Indirim ? -1 : 1));
        foreach (var altSatir in _malCikisFisi.Satirlar.Where(x => x.FisAltSatiri))
        {
            altSatir.Tutar = Math.Round(altSatirIndirim * altSatir.Oran / 100, 2);
            altSatirIndirim -= altSatir.Tutar;
        }
    }

    /// <summary>
    /// Gross totals come from stock lines, with VAT removed on retail slips. Discounts are the
    /// distributed discounts plus the full amount of promotion lines. VAT and net totals include
    /// material lines only, so promotions add nothing payable. A material net of 837.9 with VAT
    /// 167.58 gives NetTutar 1005.48.
    /// </summary>
    public void FisToplamlariniHesapla()
    {
        _malCikisFisi.BrutTutar = _malCikisFisi.Satirlar.Where(x => x.StokSatiriMi()).Sum(x => _malCikisFisi.Tur == MalCikisFisiTur.PerakendeSatis ? x.Tutar / (1 + x.KdvOrani / 100) : x.Tutar);
        _malCikisFisi.BrutTutarDoviz = _malCikisFisi.Satirlar.Where(x => x.StokSatiriMi()).Sum(x => _malCikisFisi.Tur == MalCikisFisiTur.PerakendeSatis ? x.TutarDoviz / (1 + x.KdvOrani / 100) : x.TutarDoviz);
        _malCikisFisi.ToplamIndirim = _malCikisFisi.Satirlar.Sum(x => x.DagitilanIndirimTutari) + _malCikisFisi.Satirlar.Where(x => x.Tur == MalCikisFisSatiriTuru.Promosyon).Sum(x => x.Tutar);
        _malCikisFisi.ToplamEkIndirim = _malCikisFisi.Satirlar.Where(x => x.FisAltSatiri).Sum(x => x.Tutar);
        _malCikisFisi.ToplamIndirimDoviz = 0;
        for (var i = 0; i < _malCikisFisi.Satirlar.Count; i++)
        {
            var satir = _malCikisFisi.Satirlar[i];
            var dovizKuru = SatirDovizKuruDegeriAl(i);
            if (satir.Tur == MalCikisFisSatiriTuru.Promosyon)
            {
                _malCikisFisi.ToplamIndirimDoviz += satir.TutarDoviz;
                continue;
            }
            // The foreign discount total uses each line's own rate, and lines whose rate is 0 add
            // nothing.
            _malCikisFisi.ToplamIndirimDoviz += dovizKuru == 0 ? 0 : satir.DagitilanIndirimTutari / dovizKuru;
        }
        _malCikisFisi.ToplamIndirimDoviz = Math.Round(_malCikisFisi.ToplamIndirimDoviz, 2);
        _malCikisFisi.ToplamKdv = _malCikisFisi.Satirlar.Where(x => x.Tur == MalCikisFisSatiriTuru.Malzeme).Sum(x => x.KdvTutari);
        _malCikisFisi.ToplamKdvDoviz = _malCikisFisi.Satirlar.Where(x => x.Tur == MalCikisFisSatiriTuru.Malzeme).Sum(x => x.KdvTutariDoviz);
        _malCikisFisi.ToplamTutar = _malCikisFisi.Satirlar.Where(x => x.Tur == MalCikisFisSatiriTuru.Malzeme).Sum(x => x.NetTutar);
        _malCikisFisi.NetTutar = _malCikisFisi.Satirlar.Where(x => x.Tur == MalCikisFisSatiriTuru.Malzeme).Sum(x => x.NetTutar + x.KdvTutari);
        _malCikisFisi.NetTutarDoviz = _malCikisFisi.Satirlar.Where(x => x.Tur == MalCikisFisSatiriTuru.Malzeme).Sum(x => x.NetTutarDoviz + x.KdvTutariDoviz);
    }

    /// <summary>
    /// Recomputes every stock line and finishes with the slip totals.
    /// </summary>
    public void Hesapla()
    {
        for (int i = 0; i < _malCikisFisi.Satirlar.Count; i++)
        {
            if (_malCikisFisi.Satirlar[i].StokSatiriMi())
            {
                StokSatiriHesapla(i);
            }
        }
        FisToplamlariniHesapla();
    }

    /// <summary>
    /// Builds or refreshes one outgoing tracking movement per tracking entry, taking data from the
    /// slip header, the line and the entry. Package and pallet ids are kept only when an incoming
    /// movement for that package or pallet exists in the line's warehouse. The main-unit quantity
    /// uses quantity / Carpan1 * Carpan2, so 3 at 1:12 gives 36.
    /// </summary>
    public void MalzemeIzlemeHareketiBilgileriniDoldur()
    {
        foreach (var item in _malCikisFisi.Satirlar)
        {
            foreach (var lot in item.SeriLotlar)
            {
                if(lot.MalzemeIzlemeHareketi is null)
                {
                    lot.MalzemeIzlemeHareketi = new();
                }
                lot.MalzemeIzlemeHareketi.ERPVeritabani = _malCikisFisi.ERPVeritabani;
                lot.MalzemeIzlemeHareketi.FirmaNo = _malCikisFisi.FirmaNo;
                lot.MalzemeIzlemeHareketi.DonemNo = _malCikisFisi.DonemNo;
                lot.MalzemeIzlemeHareketi.Tur = MalzemeIzlemeHareketiTuru.Cikis;
                lot.MalzemeIzlemeHareketi.Tarih = _malCikisFisi.FisTarihi;
                lot.MalzemeIzlemeHareketi.MalzemeId = lot.MalzemeId;
                lot.MalzemeIzlemeHareketi.VaryantId = item.VaryantId;
                lot.MalzemeIzlemeHareketi.SeriLotId = lot.SeriLotId;
                lot.MalzemeIzlemeHareketi.SeriLotTuru = lot.SeriLotTuru;
                lot.MalzemeIzlemeHareketi.SeriLotKodu = lot.SeriLotKodu;
                lot.MalzemeIzlemeHareketi.ERPStokYeriId = lot.ERPStokYeriId;
                lot.MalzemeIzlemeHareketi.ERPStokYeriKodu = lot.ERPStokYeriKodu;
                lot.MalzemeIzlemeHareketi.SELNOTIAStokYeriId = lot.SELNOTIAStokYeriId;
                lot.MalzemeIzlemeHareketi.KoliId = _selnotia.MalzemeIzlemeHareketiDb.KoliPaletGirisiVarMi(_malCikisFisi.ERPVeritabani, _malCikisFisi.FirmaNo, _malCikisFisi.DonemNo, item.AmbarNo, lot.KoliId, null) ? lot.KoliId : null;
                lot.MalzemeIzlemeHareketi.PaletId = _selnotia.MalzemeIzlemeHareketiDb.KoliPaletGirisiVarMi(_malCikisFisi.ERPVeritabani, _malCikisFisi.FirmaNo, _malCikisFisi.DonemNo, item.AmbarNo, null, lot.PaletId) ? lot.PaletId : null;
                lot.MalzemeIzlemeHareketi.IzlemeNumarasi = lot.CikisIzlemeNumarasi;
                lot.MalzemeIzlemeHareketi.BirimId = lot.BirimId;
                lot.MalzemeIzlemeHareketi.Miktar = lot.Miktar;
                lot.MalzemeIzlemeHareketi.AnaBirimMiktari = lot.Miktar / item.Carpan1 * item.Carpan2;
                lot.MalzemeIzlemeHareketi.Carpan1 = item.Carpan1;
                lot.MalzemeIzlemeHareketi.Carpan2 = item.Carpan2;
                lot.MalzemeIzlemeHareketi.AmbarNo = item.AmbarNo;
                lot.MalzemeIzlemeHareketi.SonKullanmaTarihi = lot.SonKullanmaTarihi;
            }
        }
    }

    /// <summary>
    /// Returns null when the barcode is not a pallet or package with content in the slip's
    /// warehouse. Content quantities are in main units, so what this slip already takes from the
    /// same package, pallet, lot, tracking number and location is subtracted first. Each remaining
    /// item is then added with its own package, pallet, lot, location and expiry date, in the main
    /// unit and without the open-package lookup.
    /// </summary>
    public async Task<List<MalCikisFisSatiri>?> KoliPaletBarkoduIleEkleAsync(string barkod, MalCikisFisiManagerMalzemeEkleBilgiler bilgiler)
    {
        var sonuc = KoliPaletBarkoduBul(barkod);
        if (sonuc is null)
        {
            return null;
        }

        foreach (var icerik in sonuc.Icerikler)
        {
            icerik.AnaBirimMiktari -= FistekiCikisMiktari(icerik);
        }
        // Leftovers below one millionth count as zero, so unit-conversion rounding does not
        // produce near-empty lines.
        var icerikler = sonuc.Icerikler.Where(x => x.AnaBirimMiktari > 0.000001).ToList();
        if (icerikler.Count == 0)
        {
            throw new InvalidOperationException($"'{sonuc.Numara}' numaralı {sonuc.Tur} içeriği zaten fişe eklendi");
        }

        var satirlar = new List<MalCikisFisSatiri>();
        foreach (var item in icerikler)
        {
            var bilgilerNew = new MalCikisFisiManagerMalzemeEkleBilgiler
            {
                YeniSatirOlustur = bilgiler.YeniSatirOlustur,
                SatirTuru = bilgiler.SatirTuru,
                KoliId = item.KoliId,
                PaletId = item.PaletId,
                AcikKoliPaletiKullan = false,
                VaryantId = item.VaryantId,
                BirimId = AnaBirimIdBul(item.MalzemeId),
                SeriLotId = item.SeriLotId > 0 ? item.SeriLotId : null,
                MalzemeIzlemeNumarasi = item.IzlemeNumarasi,
                ERPStokYeriId = item.ERPStokYeriId > 0 ? item.ERPStokYeriId : null,
                SELNOTIAStokYeriId = item.SELNOTIAStokYeriId,
                SonKullanmaTarihi = item.SonKullanmaTarihi
            };

            satirlar.Add(await MalzemeEkleAsync(item.MalzemeId, item.AnaBirimMiktari, bilgilerNew));
        }
        return satirlar;
    }

    /// <summary>
    /// Pallet numbers are tried before package numbers. A pallet with no content in the slip's
    /// warehouse falls through to a package lookup with the same number. Content already held by
    /// this slip is excluded from the lookup.
    /// </summary>
    private KoliPaletBarkodSonucu? KoliPaletBarkoduBul(string barkod)
    {
        if (String.IsNullOrWhiteSpace(barkod))
        {
            return null;
        }
        barkod = barkod.Trim();

        var palet = _selnotia.PaletDb.PaletNoIleBul(barkod, _erpVeritabani, _firmaNo, _donemNo);
        if (palet is not null)
        {
            var paletIcerigi = _selnotia.MalzemeIzlemeHareketiDb.KoliPaletIceriginiBul(_erpVeritabani, _firmaNo, _donemNo, _malCikisFisi.AmbarNo, null, palet.Id, haricMalCikisFisiId: _malCikisFisi.Id);
            if (paletIcerigi.Count > 0)
            {
                return new KoliPaletBarkodSonucu { Palet = palet, Icerikler = paletIcerigi };
            }
        }

        var koli = _selnotia.KoliDb.KoliNoIleBul(barkod, _erpVeritabani, _firmaNo, _donemNo);
        if (koli is not null)
        {
            var koliIcerigi = _selnotia.MalzemeIzlemeHareketiDb.KoliPaletIceriginiBul(_erpVeritabani, _firmaNo, _donemNo, _malCikisFisi.AmbarNo, koli.Id, null, haricMalCikisFisiId: _malCikisFisi.Id);
            if (koliIcerigi.Count > 0)
            {
                return new KoliPaletBarkodSonucu { Koli = koli, Icerikler = koliIcerigi };
            }
        }

        return null;
    }

    /// <summary>
    /// Sums this slip's tracking entries in main units for lines in the slip's warehouse with the
    /// same material and variant, matching package, pallet, lot, tracking number and location. An
    /// ERP location of 0 on the content matches any location.
    /// </summary>
    private double FistekiCikisMiktari(KoliPaletIcerigi icerik)
    {
        return _malCikisFisi.Satirlar.Where(s => s.AmbarNo == _malCikisFisi.AmbarNo && s.UrunId == icerik.MalzemeId && (s.VaryantId ?? 0) == (icerik.VaryantId ?? 0))
            .SelectMany(s => s.SeriLotlar.Where(sl => sl.KoliId == icerik.KoliId && sl.PaletId == icerik.PaletId && sl.SeriLotId == icerik.SeriLotId && sl.CikisIzlemeNumarasi == icerik.IzlemeNumarasi
                && (icerik.ERPStokYeriId == 0 || sl.ERPStokYeriId == icerik.ERPStokYeriId)
                && sl.SELNOTIAStokYeriId == icerik.SELNOTIAStokYeriId)
                .Select(sl => sl.Miktar / s.Carpan1 * s.Carpan2))
            .Sum();
    }

    /// <summary>
    /// Returns the main unit of the material's unit set and throws when the material or its main
    /// unit is missing.
    /// </summary>
    private int AnaBirimIdBul(int malzemeId)
    {
        var malzeme = _firmContext.ITEMS.IdIleBul(malzemeId) ?? throw new InvalidOperationException($"Malzeme bulunamadı. Id: {malzemeId}");
        var birimSeti = _firmContext.UNITSETL.BirimSetiReferansiIleBul(malzeme.UNITSETREF);
        var anaBirim = birimSeti.FirstOrDefault(x => x.MAINUNIT == 1) ?? throw new InvalidOperationException($"Ana birim bulunamadı. Malzeme Id: {malzemeId}");
        return anaBirim.LOGICALREF;
    }

    /// <summary>
    /// Returns the object being edited, not a copy.
    /// </summary>
    public MalCikisFisi Get()
    {
        return _malCikisFisi;
    }
}
