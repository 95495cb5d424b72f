/*
 * Keeps one MalCikisHazirlikFisi in step as quantities are added, removed or reassigned. Changes
 * can come from picked lines, typed quantities, barcodes or the whole contents of a Koli or Palet.
 * The constructor resolves the firm and period contexts once from the slip's ERPVeritabani,
 * FirmaNo and DonemNo, and every later call changes that same slip object, which Get returns.
 * Quantity calls go through SatirMiktarEkle or MalzemeCikar: each picks a line through a chain of
 * ever looser searches, then updates the line's SeriLotlar records through
 * PaletKoliMalzemeIzlemeMiktariEkle or PaletKoliMiktariCikar. On a terminal, lock checks and draft
 * saving are added; elsewhere they are skipped.
 */
using SOLRETOR.Logo;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Views;
using SOLRETOR.SELNOTIA.ApplicationCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Text.Barcode;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;
using SOLRETOR.SELNOTIA.Infrastructure.Services;
using System.Text.Json;

namespace SOLRETOR.SELNOTIA.Infrastructure.Managers;

/// <summary>
/// Each instance is bound to one slip, one user and one terminal flag for its whole life, and it
/// keeps no state apart from the slip it edits.
/// </summary>
public class MalCikisHazirlikFisiManager
{
    /// <summary>
    /// Gives access to the database repositories (IdIleBul lookups) and, through ServiceContext, to
    /// the barcode, stock place and draft services used below.
    /// </summary>
    private readonly SELNOTIAUnitOfWork _selnotia;
    private readonly string _erpVeritabani;
    private readonly short _firmaNo;
    private readonly short _donemNo;
    private readonly MalCikisHazirlikFisi _malCikisHazirlikFisi;
    /// <summary>
    /// _firmContext and _periodContext are resolved once in the constructor. _firmContext serves
    /// unit conversion, Malzeme multipliers and LOCATION lookups, and _periodContext serves FIFO
    /// distribution and SERILOTN lookups.
    /// </summary>
    private readonly FirmContext _firmContext;
    private readonly PeriodContext _periodContext;
    /// <summary>
    /// Decides where new lines are placed, and gates the lock lookup, draft saving and lock checks,
    /// all of which return early when this is false.
    /// </summary>
    private readonly bool _isTerminal;
    private readonly int _kullaniciId;

    public MalCikisHazirlikFisiManager(SELNOTIAUnitOfWork selnotia, MalCikisHazirlikFisi malCikisHazirlikFisi, bool isTerminal, int kullaniciId)
    {
        _selnotia = selnotia;
        _erpVeritabani = malCikisHazirlikFisi.ERPVeritabani;
        _firmaNo = malCikisHazirlikFisi.FirmaNo;
        _donemNo = malCikisHazirlikFisi.DonemNo;
        _malCikisHazirlikFisi = malCikisHazirlikFisi;
        // These lookups run at construction, so the slip must already carry its ERP database, firm
        // and period before the manager is built.
        _firmContext = _selnotia.GetERPContext(_erpVeritabani).GetFirmContext(_firmaNo);
        _periodContext = _firmContext.GetPeriodContext(_donemNo);
        _isTerminal = isTerminal;
        _kullaniciId = kullaniciId;
    }

    /// <summary>
    /// Adds the stock lines of several MalCikisFisi in the given order and returns one entry per
    /// id. An id that is not found throws, and the slips handled before it stay inserted.
    /// </summary>
    public List<MalCikisHazirlikFisSatiri> SatirEkle(IEnumerable<int> malCikisFisiIdleri)
    {
        var sonuc = new List<MalCikisHazirlikFisSatiri>();
        foreach (var malCikisFisiId in malCikisFisiIdleri)
        {
            var satir = SatirEkle(malCikisFisiId);
            sonuc.Add(satir);
        }

        return sonuc;
    }

    /// <summary>
    /// Copies every stock line of one MalCikisFisi into the slip as a block, carrying over the
    /// line's codes and description, and keeps the copied MalCikisFisSatiri as a reference.
    /// </summary>
    public MalCikisHazirlikFisSatiri SatirEkle(int malCikisFisiId)
    {
        // An unknown id throws before the slip is touched.
        var malCikisFisi = _selnotia.MalCikisFisiDb.IdIleBul(malCikisFisiId) ?? throw new InvalidOperationException($"Mal çıkış fişi bulunamadı. Id: {malCikisFisiId}");

        // By default the block goes right after the last line whose FisAltSatiri is false.
        // FindLastIndex gives -1 on an empty list or when every line is a sub-line, so the block
        // then starts at 0. Example: lines A, B and sub-line C give a last index of 1 for B, so
        // ekleIndex is 2 and the new lines go in before C.
        var ekleIndex = _malCikisHazirlikFisi.Satirlar.FindLastIndex(x => !x.MalCikisFisSatiri.FisAltSatiri) + 1;

        var kullaniciParametreleri = _selnotia.KullaniciParametreleriniAl(_kullaniciId);
        // Terminal users whose parameter asks for the first line get the block at the top of the
        // slip instead.
        if (_isTerminal && kullaniciParametreleri.TerminalYeniFisSatiriEklemeYeri == TerminalYeniFisSatiriEklemeYeri.IlkSatir)
        {
            ekleIndex = 0;
        }

        MalCikisHazirlikFisSatiri? sonuc = null;
        // Only lines for which StokSatiriMi is true are copied. ekleIndex advances after each
        // insert, so the copied lines keep their source order inside the block.
        foreach (var malCikisFisSatiri in malCikisFisi.Satirlar.Where(s => s.StokSatiriMi()))
        {
            var satirHazirlik = new MalCikisHazirlikFisSatiri
            {
                SiraNo = (short)(ekleIndex + 1),
                MalCikisFisSatiriId = malCikisFisSatiri.Id,
                MalCikisFisNo = malCikisFisi.FisNo,
                SevkiyatPlaniKodu = malCikisFisi.SevkiyatPlaniKodu,
                HareketOzelKodu = malCikisFisSatiri.HareketOzelKodu,
                HareketOzelKodu2 = malCikisFisSatiri.HareketOzelKodu2,
                CikisIzlemeNumarasi = malCikisFisSatiri.CikisIzlemeNumarasi,
                SatirAciklamasi = malCikisFisSatiri.SatirAciklamasi,
                MalCikisFisSatiri = malCikisFisSatiri,
            };
            _malCikisHazirlikFisi.Satirlar.Insert(ekleIndex, satirHazirlik);
            // sonuc ends up as the last inserted line, or stays null when the source slip has no
            // stock lines.
            sonuc = satirHazirlik;
            ekleIndex++;
        }

        // The new lines were numbered as they went in, so only the lines pushed down after the
        // block are renumbered. Example: 2 lines inserted at index 1 into a 3-line slip get SiraNo
        // 2 and 3, ekleIndex becomes 3, and the lines now at 3 and 4 get SiraNo 4 and 5.
        for (var i = ekleIndex; i < _malCikisHazirlikFisi.Satirlar.Count; i++)
        {
            _malCikisHazirlikFisi.Satirlar[i].SiraNo = (short)(i + 1);
        }

        return sonuc;
    }

    /// <summary>
    /// Fills SatirTuru from the material's parameters only when the caller left it empty. SecimYok
    /// leaves it empty, Malzeme and Promosyon map to the matching line type, and any other value
    /// throws.
    /// </summary>
    private void VarsayilanParametreleriAyarla(int malzemeId, MalCikisHazirlikFisiManagerSatirMiktarEkleBilgiler bilgiler)
    {
        if (!bilgiler.SatirTuru.HasValue)
        {
            var malzemeParametreleri = _selnotia.MalzemeParametreleriniAl(_malCikisHazirlikFisi, malzemeId);
            switch (malzemeParametreleri.VarsayilanMalzemeTuru)
            {
                // Boş
                case VarsayilanMalzemeTuru.SecimYok:
                    break;
                // Malzeme
                case VarsayilanMalzemeTuru.Malzeme:
                    bilgiler.SatirTuru = MalCikisFisSatiriTuru.Malzeme;
                    break;
                // Promosyon
                case VarsayilanMalzemeTuru.Promosyon:
                    bilgiler.SatirTuru = MalCikisFisSatiriTuru.Promosyon;
                    break;
                default:
                    throw new InvalidOperationException($"Varsayılan malzeme türü parametresi tanımlı değil. Malzeme Id: {malzemeId}, Değer: {malzemeParametreleri.VarsayilanMalzemeTuru}");
            }
        }
    }

    /// <summary>
    /// Adds a quantity of one material and may spread it over several lines. Each pass of the loop
    /// picks one line, gives it at most that line's remaining planned room, and loops with what is
    /// left until nothing remains. It returns the line that received the last share.
    /// </summary>
    public MalCikisHazirlikFisSatiri SatirMiktarEkle(int malzemeId, double miktar, MalCikisHazirlikFisiManagerSatirMiktarEkleBilgiler bilgiler)
    {
        VarsayilanParametreleriAyarla(malzemeId, bilgiler);

        // A VaryantId of 0 is treated the same as no variant and stored as null on the caller's
        // object.
        if (bilgiler.VaryantId == 0)
        {
            bilgiler.VaryantId = null;
        }

        MalCikisHazirlikFisSatiri? sonuc = null;

        // The lock set is read once, before the loop. Outside a terminal it is empty, so the
        // lock-ignoring fallback below never runs there.
        var kilitliSatirIdleri = BaskasininKilitledigiSatirIdleriniBul();

        do
        {
            // Fazla miktar izin verilmese bile excel ile yapılan malzeme alımlarında eksik miktar girildiğinde bu kontrol nedeniyle işlem başarısız oluyordu
            var index = _malCikisHazirlikFisi.Satirlar.FindIndex(x => x.MalCikisFisSatiri.StokSatiriMi() && x.MalCikisFisSatiri.UrunId == malzemeId && !kilitliSatirIdleri.Contains(x.MalCikisFisSatiriId) && x.Miktar < x.MalCikisFisSatiri.PlanlamaMiktari && bilgiler.SatirBilgileriEslesiyorMu(x) && bilgiler.MalzemeIzlemeBilgileriEslesiyorMu(x.MalCikisFisSatiri.SeriLotlar));
            if (index < 0)
            {
                // Second try: keeps the under-plan condition but drops the tracking match.
                index = _malCikisHazirlikFisi.Satirlar.FindIndex(x => x.MalCikisFisSatiri.StokSatiriMi() && x.MalCikisFisSatiri.UrunId == malzemeId && !kilitliSatirIdleri.Contains(x.MalCikisFisSatiriId) && x.Miktar < x.MalCikisFisSatiri.PlanlamaMiktari && bilgiler.SatirBilgileriEslesiyorMu(x));
            }
            if (index < 0)
            {
                // Third try: drops the under-plan condition, so a line already at or over plan can
                // take the excess, as long as the tracking details still match.
                index = _malCikisHazirlikFisi.Satirlar.FindIndex(x => x.MalCikisFisSatiri.StokSatiriMi() && x.MalCikisFisSatiri.UrunId == malzemeId && !kilitliSatirIdleri.Contains(x.MalCikisFisSatiriId) && bilgiler.SatirBilgileriEslesiyorMu(x) && bilgiler.MalzemeIzlemeBilgileriEslesiyorMu(x.MalCikisFisSatiri.SeriLotlar));
            }
            if (index < 0)
            {
                // Fourth try: any unlocked line of this material whose line details match.
                index = _malCikisHazirlikFisi.Satirlar.FindIndex(x => x.MalCikisFisSatiri.StokSatiriMi() && x.MalCikisFisSatiri.UrunId == malzemeId && !kilitliSatirIdleri.Contains(x.MalCikisFisSatiriId) && bilgiler.SatirBilgileriEslesiyorMu(x));
            }
            if (index < 0 && kilitliSatirIdleri.Count > 0)
            {
                // Last resort, only when some lines are locked by others: the lock is ignored, so
                // a locked line is used instead of failing.
                index = _malCikisHazirlikFisi.Satirlar.FindIndex(x => x.MalCikisFisSatiri.StokSatiriMi() && x.MalCikisFisSatiri.UrunId == malzemeId && bilgiler.SatirBilgileriEslesiyorMu(x));
            }

            // Belirtilen cari için variyantkart meszuru
            if (index < 0 && bilgiler.CariId > 0)
            {
                // No line matched, but the slip does hold a stock line of this material with the
                // same variant (null and 0 count as equal through GetValueOrDefault). The failure
                // is then reported as a cari mismatch instead of the generic not-found error from
                // SatirMiktarEkleInternal.
                if (_malCikisHazirlikFisi.Satirlar.Any(x => x.MalCikisFisSatiri.StokSatiriMi() && x.MalCikisFisSatiri.UrunId == malzemeId && x.MalCikisFisSatiri.VaryantId.GetValueOrDefault() == bilgiler.VaryantId.GetValueOrDefault()))
                {
                    throw new InvalidOperationException($"Belirtilen cari için malzeme bulunamadı. Malzeme Id: {malzemeId}");
                }
            }

            // Belirtilen sevkiyat adresi için variyantkart meszuru
            if (index < 0 && bilgiler.SevkiyatAdresiId > 0)
            {
                // Same rule as the cari check above, for a given shipment address; the cari check
                // runs first when both are set.
                if (_malCikisHazirlikFisi.Satirlar.Any(x => x.MalCikisFisSatiri.StokSatiriMi() && x.MalCikisFisSatiri.UrunId == malzemeId && x.MalCikisFisSatiri.VaryantId.GetValueOrDefault() == bilgiler.VaryantId.GetValueOrDefault()))
                {
                    throw new InvalidOperationException($"Belirtilen sevkiyat adresi için malzeme bulunamadı. Malzeme Id: {malzemeId}");
                }
            }

            // By default the whole remaining quantity goes to the found line, which ends the loop
            // after this pass.
            var dagitilabilirMiktar = miktar;

            if (index >= 0)
            {
                // A line with no plan, or one already at or over plan, takes the whole remainder.
                var satir = _malCikisHazirlikFisi.Satirlar[index];

                // Satır planlama miktarı 0'dan büyükse ve satır miktarı girilmek istenen miktardan büyükse satır miktarını girilmek istenen miktara eşitliyoruz
                if (satir.MalCikisFisSatiri.PlanlamaMiktari > 0)
                {
                    // Planlama Miktarından Fazla Girişe İzin Ver Enable ise fazla miktar izin verilse bile satır eşleştirmesi yapılarak fazla girişin önüne geçilebilmesi için bu kontrol yapılıyor
                    var kalanMiktar = Math.Max(0, satir.MalCikisFisSatiri.PlanlamaMiktari - satir.Miktar);
                    // The remainder is in the line's unit and is converted to the unit being
                    // added, so the cap below compares like with like.
                    if (kalanMiktar > 0 && bilgiler.BirimId > 0)
                        kalanMiktar = _firmContext.Services.Birim.BirimMiktariHesapla(satir.MalCikisFisSatiri.UrunId, kalanMiktar, satir.MalCikisFisSatiri.BirimId, bilgiler.BirimId.Value);
                    // Example: plan 10, the line holds 7 and 5 is requested, so kalanMiktar is 3.
                    // This line gets 3 and the loop runs again with 2. The first two searches now
                    // skip this full line, and the third or fourth can still return it or another
                    // line for the excess.
                    if (kalanMiktar > 0)
                    {
                        dagitilabilirMiktar = Math.Min(kalanMiktar, miktar);
                    }
                }
            }

            // Bölünerek dağıtılıyor
            miktar -= dagitilabilirMiktar;
            // When index is still -1, SatirMiktarEkleInternal throws, so an unmatched material
            // never loops. A zero or negative miktar takes a single pass and is handed through
            // unchanged.
            sonuc = SatirMiktarEkleInternal(index, malzemeId, dagitilabilirMiktar, bilgiler);
        }
        while (miktar > 0d);

        return sonuc;
    }

    /// <summary>
    /// Applies a quantity already chosen by SatirMiktarEkle to the line at satirIndex. A negative
    /// index means no line matched and ends in the exception at the bottom.
    /// </summary>
    public MalCikisHazirlikFisSatiri SatirMiktarEkleInternal(int satirIndex, int malzemeId, double miktar, MalCikisHazirlikFisiManagerSatirMiktarEkleBilgiler bilgiler)
    {
        if (bilgiler.VaryantId == 0)
        {
            bilgiler.VaryantId = null;
        }

        if (satirIndex >= 0)
        {
            // Satır bulundu
            var satir = _malCikisHazirlikFisi.Satirlar[satirIndex];

            // Satır boş ise barkod bilgilerini ekliyoruz
            if (string.IsNullOrWhiteSpace(satir.HareketOzelKodu))
            {
                // Only blank fields take the incoming values, so the first scan that sets a code
                // keeps it on later scans of the same line.
                satir.HareketOzelKodu = bilgiler.HareketOzelKodu;
            }

            if (string.IsNullOrWhiteSpace(satir.HareketOzelKodu2))
            {
                satir.HareketOzelKodu2 = bilgiler.HareketOzelKodu2;
            }

            if (string.IsNullOrWhiteSpace(satir.CikisIzlemeNumarasi))
            {
                satir.CikisIzlemeNumarasi = bilgiler.CikisIzlemeNumarasi;
            }

            // When the incoming unit differs from the line's unit, the amount passes through the
            // main unit: into it with the incoming unit's multiplier, then out of it with the line
            // unit's multiplier.
            if (bilgiler.BirimId > 0 && satir.MalCikisFisSatiri.BirimId != bilgiler.BirimId.Value)
            {
                var malzemeBirimCarpani1 = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(satir.MalCikisFisSatiri.UrunId, bilgiler.BirimId.Value);
                var malzemeBirimCarpani2 = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(satir.MalCikisFisSatiri.UrunId, satir.MalCikisFisSatiri.BirimId);

                var anaBirimMiktari = malzemeBirimCarpani1.AnaBirimMiktariniHesapla(miktar);
                miktar = malzemeBirimCarpani2.AltBirimMiktariniHesapla(anaBirimMiktari);
            }

            // Miktar lot bilgisine de ekleniyor
            MalzemeIzlemeBilgisiEkle(satirIndex, miktar, bilgiler);

            // The converted amount is used both for the tracking record above and for the line
            // total, so both are kept in the line's unit.
            satir.Miktar += miktar;

            return satir;
        }

        throw new InvalidOperationException($"Malzeme bulunamadı. Id: {malzemeId}");
    }

    /// <summary>
    /// Chooses the Koli and Palet for the new quantity. An explicit id in bilgiler wins; otherwise
    /// the open one for the line's cari, or the single unassigned open one, is used. AcikKoliBul
    /// and AcikPaletBul throw when that choice is ambiguous.
    /// </summary>
    public void MalzemeIzlemeBilgisiEkle(int satirIndex, double miktar, MalCikisHazirlikFisiManagerSatirMiktarEkleBilgiler bilgiler)
    {
        var satir = _malCikisHazirlikFisi.Satirlar[satirIndex];

        Koli? koli;
        if (bilgiler.KoliId > 0)
        {
            koli = _selnotia.KoliDb.IdIleBul(bilgiler.KoliId.Value);
        }
        else
        {
            koli = AcikKoliBul(satir.MalCikisFisSatiri.Fis.CariId);
        }

        Palet? palet;
        if (bilgiler.PaletId > 0)
        {
            palet = _selnotia.PaletDb.IdIleBul(bilgiler.PaletId.Value);
        }
        else
        {
            palet = AcikPaletBul(satir.MalCikisFisSatiri.Fis.CariId);
        }

        PaletKoliMalzemeIzlemeMiktariEkle(satir, miktar, palet, koli, bilgiler);
    }

    /// <summary>
    /// Picks the open Koli to use for a cari. Exactly one open Koli of that cari wins and two or
    /// more throw. With none, exactly one open Koli without a cari is used, two or more of those
    /// throw, and none gives null. Example: cari 5 has K1, and K2 and K3 are unassigned, so K1 is
    /// returned; had cari 5 no Koli, the call would throw because of K2 and K3.
    /// </summary>
    public Koli? AcikKoliBul(int? cariId)
    {
        var acikKoliler = _malCikisHazirlikFisi.Koliler.Where(x => !x.Kapandi).ToList();

        // A null cariId makes this lifted comparison false, so it goes straight to the unassigned
        // Koliler, as does 0 or a negative value.
        if (cariId > 0)
        {
            var gonderilecekCariyeAitKoliler = acikKoliler.Where(k => k.CariId == cariId.Value).ToList();

            // Gönderilecek cari için bir koli varsa bu koliyi kullan
            if (gonderilecekCariyeAitKoliler.Count == 1)
            {
                return gonderilecekCariyeAitKoliler.First();
            }

            // Gönderilecek cari için birden fazla koli varsa hata ver
            if (gonderilecekCariyeAitKoliler.Count > 1)
            {
                var ilkKoli = gonderilecekCariyeAitKoliler.First();
                // The exception carries the cari id and every conflicting Koli, not only the first
                // one named in the message.
                throw new MultipleOpenPackagesFoundException($"Cari '{ilkKoli.CariKod} - {ilkKoli.CariUnvan}' için birden fazla açık koli bulundu", cariId.Value, gonderilecekCariyeAitKoliler);
            }
        }

        // Cari bilgisi olmayan açık bir koli varsa onu da bu cari için kul
        var bosOlanKoliler = acikKoliler.Where(x => !x.CariId.HasValue).ToList();
        if (bosOlanKoliler.Count == 1)
        {
            return bosOlanKoliler.First();
        }

        if (bosOlanKoliler.Count > 1)
        {
            throw new MultipleOpenPackagesFoundException("Birden fazla boş açık koli bulundu.", null, acikKoliler: bosOlanKoliler);
        }

        return null;
    }

    /// <summary>
    /// Applies the same selection rules as AcikKoliBul to the slip's open Paletler, with the same
    /// three outcomes: one Palet, null or an exception.
    /// </summary>
    public Palet? AcikPaletBul(int? cariId)
    {
        var acikPaletler = _malCikisHazirlikFisi.Paletler.Where(x => !x.Kapandi).ToList();

        if (cariId > 0)
        {
            var gonderilecekCariyeAitPaletler = acikPaletler.Where(p => p.CariId == cariId.Value).ToList();

            // Gönderilecek cari için bir palet varsa bu paleti kullan
            if (gonderilecekCariyeAitPaletler.Count == 1)
            {
                return gonderilecekCariyeAitPaletler.First();
            }

            // Gönderilecek cari için birden fazla palet varsa hata ver
            if (gonderilecekCariyeAitPaletler.Count > 1)
            {
                var ilkPalet = gonderilecekCariyeAitPaletler.First();
                // The conflicting Paletler are passed by the named acikPaletler argument, so they
                // do not land in the Koli slot of the exception.
                throw new MultipleOpenPackagesFoundException($"Cari '{ilkPalet.CariKod} - {ilkPalet.CariUnvan}' için birden fazla açık palet bulundu", cariId.Value, acikPaletler: gonderilecekCariyeAitPaletler);
            }
        }

        // Cari bilgisi olmayan açık bir palet varsa onu da bu cari için kul
        var bosOlanPaletler = acikPaletler.Where(p => !p.CariId.HasValue).ToList();
        if (bosOlanPaletler.Count == 1)
        {
            return bosOlanPaletler.First();
        }

        if (bosOlanPaletler.Count > 1)
        {
            throw new MultipleOpenPackagesFoundException("Birden fazla boş açık palet bulundu.", null, acikPaletler: bosOlanPaletler);
        }

        return null;
    }

    /// <summary>
    /// Deletes a stock line, together with its trailing non-Malzeme lines when it is a Malzeme
    /// line, then renumbers the lines that follow.
    /// </summary>
    public void SatirSil(int index)
    {
        // Only the upper bound is checked here; a negative index fails in the list indexer
        // instead.
        if (index >= _malCikisHazirlikFisi.Satirlar.Count)
        {
            throw new InvalidOperationException($"Satır bulunamadı. İndeks: {index}");
        }

        var satir = _malCikisHazirlikFisi.Satirlar[index];
        if (!satir.MalCikisFisSatiri.StokSatiriMi())
        {
            throw new InvalidOperationException($"Satır türü 'Malzeme' veya 'Promosyon' olmalıdır. İndeks: {index}");
        }

        _malCikisHazirlikFisi.Satirlar.RemoveAt(index);

        if (satir.MalCikisFisSatiri.Tur == MalCikisFisSatiriTuru.Malzeme)
        {
            // Removing at the same index each time pulls the next line into place. Example: with
            // M1 (Malzeme), P1, P2 (Promosyon) and M2, deleting M1 also removes P1 and P2 and
            // stops at M2. A sub-line (FisAltSatiri) also stops the sweep.
            while (index < _malCikisHazirlikFisi.Satirlar.Count && _malCikisHazirlikFisi.Satirlar[index].MalCikisFisSatiri.Tur != MalCikisFisSatiriTuru.Malzeme && !_malCikisHazirlikFisi.Satirlar[index].MalCikisFisSatiri.FisAltSatiri)
            {
                _malCikisHazirlikFisi.Satirlar.RemoveAt(index);
            }
        }

        // Starts at the deleted position, because every line before it keeps its number.
        for (var i = index; i < _malCikisHazirlikFisi.Satirlar.Count; i++)
        {
            _malCikisHazirlikFisi.Satirlar[i].SiraNo = (short)(i + 1);
        }
    }

    /// <summary>
    /// Resolves a barcode and adds stock. A Palet barcode is checked before a Koli barcode, and
    /// each adds its recorded contents; any other result is treated as a material barcode.
    /// </summary>
    public MalCikisHazirlikFisSatiri? BarkodIleMiktarEkle(string barkod, double miktar, int? barkodSablonuId, MalCikisHazirlikFisiManagerSatirMiktarEkleBilgiler bilgiler)
    {
        var barkodCozumu = BarkodCoz(barkod, barkodSablonuId, bilgiler);
        if (barkodCozumu.Palet != null)
        {
            // The Palet's own CariId takes precedence over bilgiler.CariId. A Palet with no
            // recorded contents yields null, which KoliPaletIcerigiBulunduMu turns into an error
            // naming the barcode.
            return KoliPaletIcerigiBulunduMu(PaletIdIleSatirEkle(barkodCozumu.Palet.Id, miktar, barkodCozumu.Palet.CariId ?? bilgiler.CariId), barkod);
        }

        if (barkodCozumu.Koli != null)
        {
            // Same as the Palet branch: the Koli's own CariId takes precedence, and an empty Koli
            // becomes an error naming the barcode.
            return KoliPaletIcerigiBulunduMu(KoliIdIleSatirEkle(barkodCozumu.Koli.Id, miktar, barkodCozumu.Koli.CariId ?? bilgiler.CariId), barkod);
        }

        // On this path BarkodCoz has already written the material and any smart-barcode tracking
        // number and order number into bilgiler.
        var malzeme = barkodCozumu.Malzeme;

        // A repeat-control number is rejected if it already appears on this slip or has been
        // stored before, so each labelled unit is counted only once. This runs before any
        // quantity is placed.
        if (malzeme.AkilliBarkod?.AlanVarMi(BarkodSablonAlaniVeriTuru.TekrarKontrolu) == true)
        {
            var tekrarKontrolNo = malzeme.AkilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.TekrarKontrolu);
            if (_malCikisHazirlikFisi.Satirlar.Any(x => x.Kontroller.Any(y => y.KontrolNo == tekrarKontrolNo)) || _selnotia.MalCikisFisSatiriKontrolDb.TekrarKontrolNoVarMi(tekrarKontrolNo))
            {
                throw new InvalidOperationException("Bu barkod daha önce okutulduğu için işlem yapılamaz");
            }
        }

        // The scanned count is multiplied by the barcode's own quantity. Example: miktar 3 on a
        // barcode whose Miktar is 6 adds 18, which SatirMiktarEkle may spread over lines.
        var satir = SatirMiktarEkle(malzeme.MalzemeId, miktar * malzeme.Miktar, bilgiler);

        // Smart barcode fields are applied after the quantity has been placed.
        if (malzeme.AkilliBarkod != null)
        {
            // This needs the line returned by the add, so the repeat-control entry lands on the
            // line that took the last share.
            AkilliBarkodAlanlariniAta(malzeme.AkilliBarkod, satir);
        }

        return satir;
    }

    /// <summary>
    /// Asks MalzemeService to resolve the barcode, with KoliPaletAra also searching Koli and Palet
    /// codes. For a material it copies the result into bilgiler and overrides CikisIzlemeNumarasi
    /// and SiparisNo from smart-barcode fields when present. Because bilgiler is changed, the later
    /// add or remove sees these values.
    /// </summary>
    private BarkodCozumu BarkodCoz(string barkod, int? barkodSablonuId, MalCikisHazirlikFisiManagerSatirMiktarEkleBilgiler bilgiler)
    {
        var barkodCozumu = _selnotia.ServiceContext.MalzemeService.BarkodCoz(_erpVeritabani, _firmaNo, _donemNo, barkod, barkodSablonuId, new BarkodCozumSecenekleri { KoliPaletAra = true });
        // Palet and Koli results return here without touching bilgiler.
        if (barkodCozumu.Malzeme == null)
        {
            return barkodCozumu;
        }

        var malzeme = barkodCozumu.Malzeme;

        bilgiler.BarkodMalzemesiniAta(malzeme);

        if (malzeme.AkilliBarkod?.AlanVarMi(BarkodSablonAlaniVeriTuru.CikisIzlemeNumarasi) == true)
        {
            bilgiler.CikisIzlemeNumarasi = malzeme.AkilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.CikisIzlemeNumarasi);
        }
        if (malzeme.AkilliBarkod?.AlanVarMi(BarkodSablonAlaniVeriTuru.SiparisNo) == true)
        {
            bilgiler.SiparisNo = malzeme.AkilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.SiparisNo);
        }
        return barkodCozumu;
    }

    /// <summary>
    /// Records the repeat-control number as a Kontrol entry on the line, stamped with the current
    /// time, and copies BelgeNo and the description to the slip header when the barcode carries
    /// them.
    /// </summary>
    private void AkilliBarkodAlanlariniAta(AkilliBarkodOkuSonuc akilliBarkod, MalCikisHazirlikFisSatiri satir)
    {
        if (akilliBarkod.AlanVarMi(BarkodSablonAlaniVeriTuru.TekrarKontrolu))
        {
            var tekrarKontrolNo = akilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.TekrarKontrolu);

            // BarkodIleMiktarEkle has already refused a repeat-control number on this slip or stored.
            satir.Kontroller.Add(new MalCikisHazirlikFisSatiriKontrol { KontrolNo = tekrarKontrolNo, Tarih = DateTime.Now });
        }

        if (akilliBarkod.AlanVarMi(BarkodSablonAlaniVeriTuru.BelgeNo))
        {
            // The header keeps the value from the last scan that carried the field.
            _malCikisHazirlikFisi.BelgeNo = akilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.BelgeNo);
        }

        if (akilliBarkod.AlanVarMi(BarkodSablonAlaniVeriTuru.FisAciklamasi))
        {
            _malCikisHazirlikFisi.Aciklama = akilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.FisAciklamasi);
        }
    }


    /// <summary>
    /// Passes a found line through unchanged and turns null into an error naming the trimmed
    /// barcode.
    /// </summary>
    private static MalCikisHazirlikFisSatiri KoliPaletIcerigiBulunduMu(MalCikisHazirlikFisSatiri? satir, string barkod)
    {
        return satir ?? throw new InvalidOperationException("'" + barkod.Trim() + "' numaralı palet/kolide malzeme bulunamadı");
    }

    /// <summary>
    /// Re-adds every tracking record stored for the Palet. Each record runs through SatirMiktarEkle
    /// with its own variant, unit, Koli, SeriLotId, tracking number and stock places.
    /// KoliPaletBarkodOkutuldu makes PaletKoliMalzemeIzlemeMiktariEkle return early, so no tracking
    /// records are written here. Returns the last line touched, or null when the Palet has no
    /// records.
    /// </summary>
    public MalCikisHazirlikFisSatiri? PaletIdIleSatirEkle(int paletId, double miktar, int? cariId)
    {
        var seriLotlar = _selnotia.MalCikisFisSatiriSeriLotDb.PaletIdIleBul(paletId);

        MalCikisHazirlikFisSatiri? satir = null;
        foreach (var seriLot in seriLotlar)
        {
            // Each record's own quantity is used when positive, whatever count was scanned.
            // Example: a record of 4 adds 4, while a record of 0 adds the scanned miktar.
            var seriLotMiktari = seriLot.Miktar > 0 ? seriLot.Miktar : miktar;

            var malzemeIzlemeBilgileri = new MalCikisHazirlikFisiManagerSatirMiktarEkleBilgiler
            {
                VaryantId = seriLot.MalCikisFisSatiri.VaryantId,
                BirimId = seriLot.MalCikisFisSatiri.BirimId,
                CariId = cariId,
                KoliId = seriLot.KoliId,
                PaletId = paletId,
                SeriLotId = seriLot.SeriLotId,
                MalzemeIzlemeNumarasi = seriLot.CikisIzlemeNumarasi,
                ERPStokYeriId = seriLot.ERPStokYeriId,
                SELNOTIAStokYeriId = seriLot.SELNOTIAStokYeriId,
                KoliPaletBarkodOkutuldu = true,
            };

            satir = SatirMiktarEkle(seriLot.MalzemeId, seriLotMiktari, malzemeIzlemeBilgileri);
        }

        return satir;
    }

    /// <summary>
    /// Mirror of PaletIdIleSatirEkle keyed by Koli: here KoliId is fixed and PaletId comes from
    /// each record.
    /// </summary>
    public MalCikisHazirlikFisSatiri? KoliIdIleSatirEkle(int koliId, double miktar, int? cariId)
    {
        var seriLotlar = _selnotia.MalCikisFisSatiriSeriLotDb.KoliIdIleBul(koliId);

        MalCikisHazirlikFisSatiri? satir = null;
        foreach (var seriLot in seriLotlar)
        {
            var seriLotMiktari = seriLot.Miktar > 0 ? seriLot.Miktar : miktar;

            var malzemeIzlemeBilgileri = new MalCikisHazirlikFisiManagerSatirMiktarEkleBilgiler
            {
                VaryantId = seriLot.MalCikisFisSatiri.VaryantId,
                BirimId = seriLot.MalCikisFisSatiri.BirimId,
                CariId = cariId,
                KoliId = koliId,
                PaletId = seriLot.PaletId,
                SeriLotId = seriLot.SeriLotId,
                MalzemeIzlemeNumarasi = seriLot.CikisIzlemeNumarasi,
                ERPStokYeriId = seriLot.ERPStokYeriId,
                SELNOTIAStokYeriId = seriLot.SELNOTIAStokYeriId,
                KoliPaletBarkodOkutuldu = true,
            };

            satir = SatirMiktarEkle(seriLot.MalzemeId, seriLotMiktari, malzemeIzlemeBilgileri);
        }

        return satir;
    }

    /// <summary>
    /// Removes the recorded contents of a Koli. Unlike the add path it throws when the Koli has no
    /// records. Each record starts from bilgiler.Clone(), so settings such as cari and address
    /// carry over while the tracking fields come from the record.
    /// </summary>
    public MalCikisHazirlikFisSatiri KoliIdIleSatirCikar(int koliId, double miktar, MalCikisHazirlikFisiManagerSatirMiktarEkleBilgiler bilgiler)
    {
        var seriLotlar = _selnotia.MalCikisFisSatiriSeriLotDb.KoliIdIleBul(koliId);
        if (seriLotlar == null || !seriLotlar.Any())
        {
            throw new InvalidOperationException($"Koli Id {koliId} için seri/lot satırı bulunamadı");
        }

        MalCikisHazirlikFisSatiri satir = null;
        foreach (var seriLot in seriLotlar)
        {
            // The record fields are set on the object Clone returns, not on the caller's bilgiler.
            var b = bilgiler.Clone();

            b.VaryantId = seriLot.MalCikisFisSatiri.VaryantId;
            // The unit here is the record's own BirimId, while the add path uses the unit of the
            // record's fis line.
            b.BirimId = seriLot.BirimId;
            b.SeriLotId = seriLot.SeriLotId;
            b.ERPStokYeriId = seriLot.ERPStokYeriId;
            b.SELNOTIAStokYeriId = seriLot.SELNOTIAStokYeriId;
            b.MalzemeIzlemeNumarasi = seriLot.CikisIzlemeNumarasi;
            b.KoliPaletBarkodOkutuldu = true;
            b.KoliId = koliId;
            b.PaletId = seriLot.PaletId;

            var seriLotMiktari = seriLot.Miktar > 0 ? seriLot.Miktar : miktar;

            // With KoliPaletBarkodOkutuldu set, MalzemeCikar skips the tracking-record decrement
            // and PaletKoliMiktariCikar returns early, so only line quantities drop. A record
            // without a PaletId still sends MalzemeCikar to AcikPaletBul, which can throw.
            satir = MalzemeCikar(seriLot.MalzemeId, seriLotMiktari, b);
        }

        return satir;
    }

    /// <summary>
    /// Mirror of KoliIdIleSatirCikar keyed by Palet: PaletId is fixed, and KoliId comes from each
    /// record.
    /// </summary>
    public MalCikisHazirlikFisSatiri PaletIdIleSatirCikar(int paletId, double miktar, MalCikisHazirlikFisiManagerSatirMiktarEkleBilgiler bilgiler)
    {
        var seriLotlar = _selnotia.MalCikisFisSatiriSeriLotDb.PaletIdIleBul(paletId);
        if (seriLotlar == null || !seriLotlar.Any())
        {
            throw new InvalidOperationException($"Palet Id {paletId} için seri/lot satırı bulunamadı");
        }

        MalCikisHazirlikFisSatiri satir = null;
        foreach (var seriLot in seriLotlar)
        {
            var b = bilgiler.Clone();

            b.VaryantId = seriLot.MalCikisFisSatiri.VaryantId;
            b.BirimId = seriLot.BirimId;
            b.SeriLotId = seriLot.SeriLotId;
            b.ERPStokYeriId = seriLot.ERPStokYeriId;
            b.SELNOTIAStokYeriId = seriLot.SELNOTIAStokYeriId;
            b.MalzemeIzlemeNumarasi = seriLot.CikisIzlemeNumarasi;
            b.KoliPaletBarkodOkutuldu = true;
            b.PaletId = paletId;
            b.KoliId = seriLot.KoliId;

            var seriLotMiktari = seriLot.Miktar > 0 ? seriLot.Miktar : miktar;

            satir = MalzemeCikar(seriLot.MalzemeId, seriLotMiktari, b);
        }

        return satir;
    }

    /// <summary>
    /// Assigns a Palet and/or Koli to several lines at once. An explicit id wins; without one, an
    /// open one is looked up only for the kind named by paletKoliAtamaTuru. It throws when neither
    /// is found.
    /// </summary>
    public List<MalCikisHazirlikFisSatiri> SatirlaraPaletKoliAta(List<int> satirIndexleri, PaletKoliAtamaTuru paletKoliAtamaTuru, int? paletId, int? koliId)
    {
        var sonuc = new List<MalCikisHazirlikFisSatiri>();

        // All chosen lines must share one cari, and Distinct counts a null cari as a value of its
        // own. Indexes out of range throw here.
        var cariIds = satirIndexleri.Select(i => _malCikisHazirlikFisi.Satirlar[i].MalCikisFisSatiri.Fis.CariId).Distinct().ToList();
        if (cariIds.Count > 1)
        {
            throw new InvalidOperationException("Farklı carilere ait satırlar seçilemez");
        }
        // With an empty index list cariId is null: the lookups and the not-found check below still
        // run, but no line is changed.
        var cariId = cariIds.FirstOrDefault();

        Koli? koli = null;
        if (koliId > 0)
        {
            koli = _selnotia.KoliDb.IdIleBul(koliId.Value);
        }
        else if (paletKoliAtamaTuru == PaletKoliAtamaTuru.Koli)
        {
            koli = AcikKoliBul(cariId);
        }

        Palet? palet = null;
        if (paletId > 0)
        {
            palet = _selnotia.PaletDb.IdIleBul(paletId.Value);
        }
        else if (paletKoliAtamaTuru == PaletKoliAtamaTuru.Palet)
        {
            palet = AcikPaletBul(cariId);
        }

        if (palet == null && koli == null)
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
    /// Stamps the Koli and/or Palet onto those of the line's tracking records that have none;
    /// existing assignments are never overwritten. It then records the part of the line quantity
    /// that no record covers yet.
    /// </summary>
    public MalCikisHazirlikFisSatiri SatiraPaletKoliAta(int satirIndex, Palet palet, Koli koli)
    {
        var satir = _malCikisHazirlikFisi.Satirlar[satirIndex];

        if (koli != null)
        {
            // Koli bilgisi boş olan satırlara koli bilgisi yazılıyor
            foreach (var seriLot in satir.MalCikisFisSatiri.SeriLotlar.Where(x => !x.KoliId.HasValue))
            {
                seriLot.KoliId = koli.Id;
                seriLot.Koli = koli;
            }
        }

        if (palet != null)
        {
            // Palet bilgisi boş olan satırlara palet bilgisi yazılıyor
            foreach (var seriLot in satir.MalCikisFisSatiri.SeriLotlar.Where(x => !x.PaletId.HasValue))
            {
                seriLot.PaletId = palet.Id;
                seriLot.Palet = palet;
            }
        }

        // Palet/koli listesine eklenmesi gereken miktarı hesapla
        // PaletKoliMalzemeIzlemeMiktariEkle metodunda diğer satırlara bakıp miktarı çıkardığı için önce onları çağırıp sonra kalan miktarı ekliyoruz
        var paletKoliBilgisiOlanMiktar = satir.MalCikisFisSatiri.SeriLotlar.Sum(x => x.Miktar);
        // Example: line Miktar 10 with records summing 6 leaves 4, which becomes a new Koli/Palet
        // share. A line whose records already cover its quantity adds nothing.
        var kalanMiktar = Math.Max(0, satir.Miktar - paletKoliBilgisiOlanMiktar);
        if (kalanMiktar > 0 && (koli != null || palet != null))
        {
            // A new bilgiler object is passed, so none of the caller's tracking values are applied
            // to this share.
            PaletKoliMalzemeIzlemeMiktariEkle(satir, kalanMiktar, palet, koli, new MalCikisHazirlikFisiManagerSatirMiktarEkleBilgiler());
        }

        return satir;
    }

    /// <summary>
    /// This check and the two below look only at the line's tracking records. An id match is exact,
    /// so a record with a null id never matches a given id.
    /// </summary>
    public bool PaletVeKoliBilgisiBulunuyorMu(int satirIndex, int paletId, int koliId)
    {
        return _malCikisHazirlikFisi.Satirlar[satirIndex].MalCikisFisSatiri.SeriLotlar.Any(x => x.PaletId == paletId && x.KoliId == koliId);
    }

    public bool PaletBilgisiBulunuyorMu(int satirIndex, int paletId)
    {
        return _malCikisHazirlikFisi.Satirlar[satirIndex].MalCikisFisSatiri.SeriLotlar.Any(x => x.PaletId == paletId);
    }

    public bool KoliBilgisiBulunuyorMu(int satirIndex, int koliId)
    {
        return _malCikisHazirlikFisi.Satirlar[satirIndex].MalCikisFisSatiri.SeriLotlar.Any(x => x.KoliId == koliId);
    }

    /// <summary>
    /// Adds miktar to the line's tracking records. It splits the amount by FIFO entry movement when
    /// a SeriLotId is given, and may split each part again across SELNOTIA stock places. Each piece
    /// then goes to a matching record, or to a new record.
    /// </summary>
    public void PaletKoliMalzemeIzlemeMiktariEkle(MalCikisHazirlikFisSatiri satir, double miktar, Palet? palet, Koli? koli, MalCikisHazirlikFisiManagerSatirMiktarEkleBilgiler bilgiler)
    {
        // Quantities that came from a Koli or Palet barcode leave the tracking records untouched.
        if (bilgiler.KoliPaletBarkodOkutuldu)
        {
            return;
        }

        var fisSatiri = satir.MalCikisFisSatiri;

        // Nothing is recorded when there is no Koli, Palet or tracking detail and automatic stock
        // place selection does not apply.
        var malzemeIzlemeBilgileriVarMi = palet != null || koli != null || bilgiler.MalzemeIzlemeBilgileriVarMi();
        // Automatic selection needs the flag, a positive miktar, no SELNOTIAStokYeriId given, and
        // the line's AmbarNo listed in SELNOTIAStokYeriZorunluAmbarlar.
        var selnotiaStokYeriOtomatikSecilecek = bilgiler.SELNOTIAStokYeriOtomatikSec && miktar > 0 && bilgiler.SELNOTIAStokYeriId is not > 0 && _selnotia.SistemParametreleriniAl(_malCikisHazirlikFisi).SELNOTIAStokYeriZorunluAmbarlar.Contains(fisSatiri.AmbarNo);
        if (!malzemeIzlemeBilgileriVarMi && !selnotiaStokYeriOtomatikSecilecek)
        {
            return;
        }

        List<(SeriLotGirisHareketi? GirisHareketi, double Miktar)> dagitimSonuclari;
        // The pattern is not > 0 covers null, 0 and negative ids. With a SeriLotId, Dagit gets the
        // amounts already recorded on every slip line as (GirisSeriLotHareketiId, Miktar / Carpan1
        // * Carpan2) pairs. Example: a record of 6 with Carpan1 2 and Carpan2 1 counts as 3.
        if (bilgiler.SeriLotId is not > 0)
        {
            // FIFO özelliği kapalıysa giriş hareketi bulmadan cikarimi seriLotId 0 alarak atıyoruz.
            dagitimSonuclari = new List<(SeriLotGirisHareketi?, double)> { (null, miktar) };
        }
        else
        {
            // FIFO özelliği açıksa malzemenin girisini bulup ona göre miktarı dağıtıyoruz.
            dagitimSonuclari = SeriLotGirisHareketiFIFODagitici.Dagit(_periodContext, fisSatiri.UrunId, fisSatiri.BirimId, fisSatiri.Carpan1, fisSatiri.Carpan2, fisSatiri.AmbarNo, fisSatiri.VaryantId ?? 0, bilgiler.ERPStokYeriId, bilgiler.SeriLotId.GetValueOrDefault(), miktar, _malCikisHazirlikFisi.Satirlar.Select(x => x.MalCikisFisSatiri).Distinct().SelectMany(s => s.SeriLotlar.Select(x => (x.GirisSeriLotHareketiId, x.Miktar / s.Carpan1 * s.Carpan2))));
        }

        // FIFO'ya göre dağıttığımız miktarı SELNOTIAStokYerine dağıtıyoruz.
        var malCikisFisSatirlari = _malCikisHazirlikFisi.Satirlar.Select(x => x.MalCikisFisSatiri).Distinct().ToList();
        // Ids of 0 or less, as on fis lines not yet saved, are dropped before the stock place
        // service sees the list.
        var malCikisFisiIdleri = _malCikisHazirlikFisi.Satirlar.Select(x => x.MalCikisFisSatiri.FisId).Distinct().Where(x => x > 0).ToList();
        // Each FIFO part either passes through unchanged with no stock place, or is split again by
        // CikisMiktariniSELNOTIAStokYerlerineDagit. ToList builds every piece before any record is
        // changed inside the loop.
        foreach (var (girisHareketi, otomatikStokYeri, dagitilacakMiktar) in dagitimSonuclari
            .SelectMany(parca => !selnotiaStokYeriOtomatikSecilecek
                    ? [(parca.GirisHareketi, (StokYeri?)null, parca.Miktar)]
                    : _selnotia.ServiceContext.StokYeriService
                        .CikisMiktariniSELNOTIAStokYerlerineDagit(_erpVeritabani, _firmaNo, _donemNo, fisSatiri, parca.Miktar, bilgiler.SeriLotId, bilgiler.MalzemeIzlemeNumarasi, malCikisFisSatirlari, malCikisFisiIdleri)
                        .Select(x => (parca.GirisHareketi, x.StokYeri, x.Miktar)))
                .ToList())
        {
            // A piece joins an existing record only when Palet, Koli and tracking details all
            // match. The automatic stock place must also match when it applies, and the entry
            // movement when FIFO gave one.
            var seriLot = fisSatiri.SeriLotlar.FirstOrDefault(x => x.PaletId == palet?.Id && x.KoliId == koli?.Id && bilgiler.MalzemeIzlemeBilgileriEslesiyorMu(x) && (!selnotiaStokYeriOtomatikSecilecek || x.SELNOTIAStokYeriId == otomatikStokYeri?.Id) && (girisHareketi == null || x.GirisSeriLotHareketiId == girisHareketi.Id));
            if (seriLot == null)
            {
                // A lot record is read only for a positive SeriLotId; otherwise the new record
                // gets id 0, type 0 and an empty code.
                var seriLotKaydi = bilgiler.SeriLotId is > 0 ? _periodContext.SERILOTN.IdIleBul(bilgiler.SeriLotId.Value) : null;
                // The ERP stock place comes from the FIFO entry movement first, then from
                // bilgiler, and 0 means none.
                var stokYeriId = girisHareketi?.StokYeriId ?? bilgiler.ERPStokYeriId.GetValueOrDefault();
                var stokYeri = stokYeriId > 0 ? _firmContext.LOCATION.IdIleBul(stokYeriId) : null;
                // The SELNOTIA stock place is the automatically chosen one, else the one given in
                // bilgiler, else none.
                var selnotiaStokYeri = selnotiaStokYeriOtomatikSecilecek ? otomatikStokYeri : bilgiler.SELNOTIAStokYeriId is > 0 ? _selnotia.StokYeriDb.IdIleBul(bilgiler.SELNOTIAStokYeriId.Value) : null;

                // A new record starts at Miktar 0 and is raised just below. Without an entry
                // movement, SonKullanmaTarihi falls back to the current time.
                seriLot = new MalCikisFisSatiriSeriLot
                {
                    MalCikisFisSatiriId = fisSatiri.Id,
                    MalzemeId = fisSatiri.UrunId,
                    BirimId = fisSatiri.BirimId,
                    Miktar = 0,
                    KoliId = koli?.Id,
                    PaletId = palet?.Id,
                    Koli = koli,
                    Palet = palet,
                    CikisIzlemeNumarasi = bilgiler.MalzemeIzlemeNumarasi,
                    SeriLotId = seriLotKaydi?.LOGICALREF ?? 0,
                    SeriLotTuru = (short?)seriLotKaydi?.SLTYPE ?? 0,
                    SeriLotKodu = seriLotKaydi?.CODE ?? string.Empty,
                    GirisStokFisSatiriId = girisHareketi?.GirisFisSatiriId ?? 0,
                    GirisSeriLotHareketiId = girisHareketi?.Id ?? 0,
                    ERPStokYeriId = stokYeri?.LOGICALREF ?? 0,
                    ERPStokYeriKodu = stokYeri?.CODE ?? string.Empty,
                    SELNOTIAStokYeriId = selnotiaStokYeri?.Id,
                    SELNOTIAStokYeri = selnotiaStokYeri,
                    SonKullanmaTarihi = girisHareketi?.SonKullanmaTarihi ?? DateTime.Now,
                };
                fisSatiri.SeriLotlar.Add(seriLot);
            }

            seriLot.Miktar += dagitilacakMiktar;
        }
    }

    /// <summary>
    /// Reduces the tracking record for an explicit KoliId or PaletId, and does nothing when neither
    /// is positive. The koli and palet arguments are used only in the error messages.
    /// </summary>
    public void PaletKoliMiktariCikar(MalCikisHazirlikFisSatiri satir, double miktar, Koli? koli, Palet? palet, MalCikisHazirlikFisiManagerSatirMiktarEkleBilgiler bilgiler)
    {
        if (bilgiler.KoliPaletBarkodOkutuldu)
        {
            return;
        }

        if ((bilgiler.KoliId is > 0 || bilgiler.PaletId is > 0))
        {
            // Both ids must match exactly, with null equal to null. A given cari must also equal
            // the cari of the line's slip.
            var seriLot = satir.MalCikisFisSatiri.SeriLotlar.FirstOrDefault(x => x.KoliId == bilgiler.KoliId &&
                x.PaletId == bilgiler.PaletId &&
                (bilgiler.CariId == null || bilgiler.CariId == 0 || satir.MalCikisFisSatiri.Fis.CariId == bilgiler.CariId.Value)
                );

            if (seriLot == null)
            {
                throw new InvalidOperationException($"Çıkarılacak palet/koli bulunamadı. Koli No: {koli?.Numara}, Palet No: {palet?.Numara}");
            }

            // The whole amount must come from this one record. Example: a record of 3 cannot give
            // 5, and the call throws.
            if (seriLot.Miktar < miktar)
            {
                throw new InvalidOperationException($"Palet/Koli'de yeterli miktar yok. Koli No: {koli?.Numara}, Palet No: {palet?.Numara}");
            }

            seriLot.Miktar -= miktar;
            // A record that reaches zero is removed from the line. Example: 5 taken from 5 leaves
            // 0, and the record is dropped.
            if (seriLot.Miktar <= 0)
            {
                satir.MalCikisFisSatiri.SeriLotlar.Remove(seriLot);
            }
        }
    }

    /// <summary>
    /// Kısayollar sayfasındaki toplu sil butonu için
    /// </summary>
    public List<MalCikisHazirlikFisSatiri> MalzemeCikar(IEnumerable<int> malzemeIdleri, double miktar, int? cariId, int? sevkiyatAdresiId)
    {
        // The same miktar is removed for each material, and each call gets its own bilgiler
        // carrying only cari and address. A failure stops the loop, and the earlier removals stay
        // in effect.
        var sonuc = new List<MalCikisHazirlikFisSatiri>();

        foreach (var malzemeId in malzemeIdleri)
        {
            var satir = MalzemeCikar(malzemeId, miktar, new MalCikisHazirlikFisiManagerSatirMiktarEkleBilgiler
            {
                CariId = cariId,
                SevkiyatAdresiId = sevkiyatAdresiId,
            });

            sonuc.Add(satir);
        }

        return sonuc;
    }

    /// <summary>
    /// Applies only when tracking details are given. It counts the lines of this material that
    /// match both line and tracking details, and two or more throw.
    /// </summary>
    private void MalzemeIzlemeBilgisineAitBirdenFazlaSatirVarsaHataVer(int malzemeId, MalCikisHazirlikFisiManagerSatirMiktarEkleBilgiler bilgiler)
    {
        if (!bilgiler.MalzemeIzlemeBilgileriVarMi())
        {
            return;
        }

        // Kullanıcı miktarı bölerek göndermeye çalışmış olabilir. Bunu engellemek için bu kontrolü yapıyoruz
        var malzemeIzlemeSatirlari = _malCikisHazirlikFisi.Satirlar.Count(x => x.MalCikisFisSatiri.StokSatiriMi() && x.MalCikisFisSatiri.UrunId == malzemeId && bilgiler.SatirBilgileriEslesiyorMu(x) && bilgiler.MalzemeIzlemeBilgileriEslesiyorMu(x.MalCikisFisSatiri.SeriLotlar));

        if (malzemeIzlemeSatirlari > 1)
        {
            throw new InvalidOperationException($"Bu malzeme için birden fazla malzeme izleme bilgisine ait satır bulunmaktadır. Çıkarma işlemini miktar değiştirerek yapmalısınız. Malzeme Id: {malzemeId}");
        }
    }

    /// <summary>
    /// Removes a quantity of one material from a single line. Unlike SatirMiktarEkle it never
    /// splits across lines, so the chosen line must hold at least the amount, measured in its own
    /// unit.
    /// </summary>
    public MalCikisHazirlikFisSatiri MalzemeCikar(int malzemeId, double miktar, MalCikisHazirlikFisiManagerSatirMiktarEkleBilgiler bilgiler)
    {
        // Defaults are filled before the duplicate check and the searches below.
        VarsayilanParametreleriAyarla(malzemeId, bilgiler);

        // Bu kontrolden sonra girilen miktar istenirse bölünerek düşülebilir.
        // Azalmadan önce konrtrolünü yapmıyoruz ki özel etiket ile bölünerek azaltmaya izin verebilelim.
        // Özel etiket ile gelen bir toplam varsa belki bölünerek değil tek bir işlemde düşülmek isteniyordur.
        MalzemeIzlemeBilgisineAitBirdenFazlaSatirVarsaHataVer(malzemeId, bilgiler);

        // Lines are compared with the removed quantity in their own unit, as it is converted below.
        double SatirBirimindeMiktar(MalCikisHazirlikFisSatiri x) => bilgiler.BirimId > 0
            ? _firmContext.Services.Birim.BirimMiktariHesapla(x.MalCikisFisSatiri.UrunId, miktar, bilgiler.BirimId.Value, x.MalCikisFisSatiri.BirimId)
            : miktar;

        // Birden fazla lot ile gidilme ihtimaline karşı seri/lot bilgisi eşleşsin sadece ihtimalini önce kontrol ediyoruz. Eşleşmeyince normalini kontrol ediyoruz
        // Normali önce aşağıdadır fakat seri/lot satırının değerleri girilen miktardan fazla ise çıkarısında sadece miktar değişip bir sıra no'ya temas edilmediğinden grid update edilmemiş olabilir. Vue tarafını doğru çalıştırmak için ekstra kontrol ekledim
        var index = _malCikisHazirlikFisi.Satirlar.FindIndex(x => x.MalCikisFisSatiri.StokSatiriMi() && x.MalCikisFisSatiri.UrunId == malzemeId && x.Miktar >= SatirBirimindeMiktar(x) && x.Miktar > x.MalCikisFisSatiri.PlanlamaMiktari && bilgiler.SatirBilgileriEslesiyorMu(x) && bilgiler.MalzemeIzlemeBilgileriEslesiyorMu(x.MalCikisFisSatiri.SeriLotlar));
        // The searches run from strict to loose. First an over-plan line that also matches
        // tracking, then an over-plan line without tracking, then any line with enough quantity
        // and a tracking match, then any line with enough quantity. Example: plan 10 on two lines,
        // A holds 12 and B holds 8; removing 2 picks A, so excess over plan is taken back first.
        if (index < 0)
        {
            index = _malCikisHazirlikFisi.Satirlar.FindIndex(x => x.MalCikisFisSatiri.StokSatiriMi() && x.MalCikisFisSatiri.UrunId == malzemeId && x.Miktar >= SatirBirimindeMiktar(x) && x.Miktar > x.MalCikisFisSatiri.PlanlamaMiktari && bilgiler.SatirBilgileriEslesiyorMu(x));
        }
        if (index < 0)
        {
            index = _malCikisHazirlikFisi.Satirlar.FindIndex(x => x.MalCikisFisSatiri.StokSatiriMi() && x.MalCikisFisSatiri.UrunId == malzemeId && x.Miktar >= SatirBirimindeMiktar(x) && bilgiler.SatirBilgileriEslesiyorMu(x) && bilgiler.MalzemeIzlemeBilgileriEslesiyorMu(x.MalCikisFisSatiri.SeriLotlar));
        }
        if (index < 0)
        {
            index = _malCikisHazirlikFisi.Satirlar.FindIndex(x => x.MalCikisFisSatiri.StokSatiriMi() && x.MalCikisFisSatiri.UrunId == malzemeId && x.Miktar >= SatirBirimindeMiktar(x) && bilgiler.SatirBilgileriEslesiyorMu(x));
        }

        if (index >= 0)
        {
            var satir = _malCikisHazirlikFisi.Satirlar[index];

            // Girilen miktar ana birim ise
            if (bilgiler.BirimId > 0 && satir.MalCikisFisSatiri.BirimId != bilgiler.BirimId.Value)
            {
                // Ana -> Alt -> Miktarını hesaplıyoruz
                var malzemeBirimCarpani1 = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(satir.MalCikisFisSatiri.UrunId, bilgiler.BirimId.Value);
                // Same conversion as on the add path: into the main unit with the entered unit's
                // multiplier, then out of it with the line unit's multiplier.
                var malzemeBirimCarpani2 = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(satir.MalCikisFisSatiri.UrunId, satir.MalCikisFisSatiri.BirimId);

                var anaBirimMiktari = malzemeBirimCarpani1.AnaBirimMiktariniHesapla(miktar);
                miktar = malzemeBirimCarpani2.AltBirimMiktariniHesapla(anaBirimMiktari);
            }

            // Miktar yeterli değilse
            if (satir.Miktar < miktar)
            {
                // The comparison uses the converted amount, in the line's unit.
                throw new InvalidOperationException($"Çıkarmaya çalışılan miktar mevcut miktardan fazla. Malzeme Id: {malzemeId}. Miktar: {satir.Miktar}. Çıkarılan: {miktar}");
            }

            // Gelen koli/palet barkodu değil onların içeriği ise malzeme izleme bilgisi varsa kullanıyoruz.
            if (!bilgiler.KoliPaletBarkodOkutuldu && bilgiler.MalzemeIzlemeBilgileriVarMi() && satir.MalCikisFisSatiri.SeriLotlar.Count > 0)
            {
                // Takes the first matching tracking record that alone holds the full amount, so
                // the amount is not spread over records. A record reduced to 0 here stays in the
                // list.
                var izlemeMalzeme = satir.MalCikisFisSatiri.SeriLotlar.FirstOrDefault(x => x.Miktar >= miktar && bilgiler.MalzemeIzlemeBilgileriEslesiyorMu(x));
                if (izlemeMalzeme == null)
                {
                    throw new InvalidOperationException("Malzeme izleme satırında yeterli malzeme bulunmuyor");
                }

                izlemeMalzeme.Miktar = izlemeMalzeme.Miktar - miktar;
            }

            // Koli and Palet are chosen as on the add path, and the open-Koli or open-Palet lookup
            // can throw on ambiguity. The results reach PaletKoliMiktariCikar only for its
            // messages.
            Koli? koli;
            if (bilgiler.KoliId != null && bilgiler.KoliId.Value > 0)
            {
                koli = _selnotia.KoliDb.IdIleBul(bilgiler.KoliId.Value);
            }
            else
            {
                koli = AcikKoliBul(satir.MalCikisFisSatiri.Fis.CariId);
            }

            Palet? palet;
            if (bilgiler.PaletId != null && bilgiler.PaletId.Value > 0)
            {
                palet = _selnotia.PaletDb.IdIleBul(bilgiler.PaletId.Value);
            }
            else
            {
                palet = AcikPaletBul(satir.MalCikisFisSatiri.Fis.CariId);
            }

            // The line total drops before the Koli/Palet record. If PaletKoliMiktariCikar then
            // throws, the line on this in-memory slip is already reduced.
            satir.Miktar -= miktar;

            PaletKoliMiktariCikar(satir, miktar, koli, palet, bilgiler);

            return satir;
        }

        throw new InvalidOperationException($"Malzemeye ait bir satır bulunamadı. Id: {malzemeId}");
    }

    /// <summary>
    /// Removal counterpart of BarkodIleMiktarEkle. Palet and Koli barcodes remove their recorded
    /// contents, using the caller's bilgiler as the base. A material barcode removes miktar times
    /// the barcode's own quantity.
    /// </summary>
    public MalCikisHazirlikFisSatiri? BarkodIleMalzemeCikar(string barkod, double miktar, int? barkodSablonuId, MalCikisHazirlikFisiManagerSatirMiktarEkleBilgiler bilgiler)
    {
        var barkodCozumu = BarkodCoz(barkod, barkodSablonuId, bilgiler);
        if (barkodCozumu.Palet != null)
        {
            return PaletIdIleSatirCikar(barkodCozumu.Palet.Id, miktar, bilgiler);
        }
        if (barkodCozumu.Koli != null)
        {
            return KoliIdIleSatirCikar(barkodCozumu.Koli.Id, miktar, bilgiler);
        }

        var malzeme = barkodCozumu.Malzeme;

        // Removing a smart-barcode item releases its repeat-control number. The number must
        // already be on this slip, otherwise it throws before any quantity is removed.
        if (malzeme.AkilliBarkod?.AlanVarMi(BarkodSablonAlaniVeriTuru.TekrarKontrolu) == true &&
            !_malCikisHazirlikFisi.Satirlar.Any(x => x.Kontroller.Any(y => y.KontrolNo == malzeme.AkilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.TekrarKontrolu))))
        {
            throw new InvalidOperationException("Bu barkod daha önce okunduğu için işlem yapılamaz");
        }

        // Example: miktar 2 on a barcode whose Miktar is 6 removes 12, and that amount must fit on
        // one line.
        var satir = MalzemeCikar(malzeme.MalzemeId, miktar * malzeme.Miktar, bilgiler);

        if (malzeme.AkilliBarkod?.AlanVarMi(BarkodSablonAlaniVeriTuru.TekrarKontrolu) == true)
        {
            var tekrarKontrolNo = malzeme.AkilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.TekrarKontrolu);

            // Only the returned line loses its Kontrol entries for that number; entries on other
            // lines stay.
            satir.Kontroller.RemoveAll(x => x.KontrolNo == tekrarKontrolNo);
        }

        return satir;
    }

    /// <summary>
    /// Overwrites the line quantity directly. Unlike the add and remove paths it does not touch
    /// tracking records, plan limits or units.
    /// </summary>
    public void MiktarDegistir(int index, double miktar)
    {
        if (index >= _malCikisHazirlikFisi.Satirlar.Count)
        {
            throw new InvalidOperationException($"Satır bulunamadı. İndeks: {index}");
        }

        var satir = _malCikisHazirlikFisi.Satirlar[index];
        if (!satir.MalCikisFisSatiri.StokSatiriMi())
        {
            throw new InvalidOperationException($"Satır türü 'Malzeme' veya 'Promosyon' olmalıdır. İndeks: {index}");
        }

        satir.Miktar = miktar;
    }

    /// <summary>
    /// Creates or refreshes one MalzemeIzlemeHareketi per tracking record, built from the record,
    /// its line and the slip header, all as Cikis movements. Every field is overwritten on each
    /// call, so running it again picks up later edits.
    /// </summary>
    public void MalzemeIzlemeHareketiBilgileriniDoldur()
    {
        foreach (var satir in _malCikisHazirlikFisi.Satirlar)
        {
            foreach (var seriLot in satir.MalCikisFisSatiri.SeriLotlar)
            {
                seriLot.MalzemeIzlemeHareketi ??= new MalzemeIzlemeHareketi();
                seriLot.MalzemeIzlemeHareketi.ERPVeritabani = _malCikisHazirlikFisi.ERPVeritabani;
                seriLot.MalzemeIzlemeHareketi.FirmaNo = _malCikisHazirlikFisi.FirmaNo;
                seriLot.MalzemeIzlemeHareketi.DonemNo = _malCikisHazirlikFisi.DonemNo;
                seriLot.MalzemeIzlemeHareketi.Tur = MalzemeIzlemeHareketiTuru.Cikis;
                seriLot.MalzemeIzlemeHareketi.Tarih = _malCikisHazirlikFisi.FisTarihi;
                seriLot.MalzemeIzlemeHareketi.MalzemeId = seriLot.MalzemeId;
                seriLot.MalzemeIzlemeHareketi.VaryantId = satir.MalCikisFisSatiri.VaryantId;
                seriLot.MalzemeIzlemeHareketi.SeriLotId = seriLot.SeriLotId;
                seriLot.MalzemeIzlemeHareketi.SeriLotTuru = seriLot.SeriLotTuru;
                seriLot.MalzemeIzlemeHareketi.SeriLotKodu = seriLot.SeriLotKodu;
                seriLot.MalzemeIzlemeHareketi.ERPStokYeriId = seriLot.ERPStokYeriId;
                seriLot.MalzemeIzlemeHareketi.ERPStokYeriKodu = seriLot.ERPStokYeriKodu;
                seriLot.MalzemeIzlemeHareketi.SELNOTIAStokYeriId = seriLot.SELNOTIAStokYeriId;

                // Göderilen koli/palet silinmiş olabilir.
                seriLot.MalzemeIzlemeHareketi.KoliId = _selnotia.MalzemeIzlemeHareketiDb.KoliPaletGirisiVarMi(_malCikisHazirlikFisi.ERPVeritabani, _malCikisHazirlikFisi.FirmaNo, _malCikisHazirlikFisi.DonemNo, satir.MalCikisFisSatiri.AmbarNo, koliId: seriLot.KoliId) ? seriLot.KoliId : null;
                // Each id is kept only when KoliPaletGirisiVarMi reports an entry for it in this
                // database, firm, period and AmbarNo; otherwise it is stored as null. That is one
                // lookup per id for each record.
                seriLot.MalzemeIzlemeHareketi.PaletId = _selnotia.MalzemeIzlemeHareketiDb.KoliPaletGirisiVarMi(_malCikisHazirlikFisi.ERPVeritabani, _malCikisHazirlikFisi.FirmaNo, _malCikisHazirlikFisi.DonemNo, satir.MalCikisFisSatiri.AmbarNo, paletId: seriLot.PaletId) ? seriLot.PaletId : null;

                seriLot.MalzemeIzlemeHareketi.IzlemeNumarasi = seriLot.CikisIzlemeNumarasi;
                seriLot.MalzemeIzlemeHareketi.BirimId = seriLot.BirimId;
                seriLot.MalzemeIzlemeHareketi.Miktar = seriLot.Miktar;
                // The record quantity is converted to the main unit. Example: 6 with Carpan1 2 and
                // Carpan2 1 gives 3.
                seriLot.MalzemeIzlemeHareketi.AnaBirimMiktari = seriLot.Miktar / satir.MalCikisFisSatiri.Carpan1 * satir.MalCikisFisSatiri.Carpan2;
                seriLot.MalzemeIzlemeHareketi.Carpan1 = satir.MalCikisFisSatiri.Carpan1;
                seriLot.MalzemeIzlemeHareketi.Carpan2 = satir.MalCikisFisSatiri.Carpan2;
                seriLot.MalzemeIzlemeHareketi.AmbarNo = satir.MalCikisFisSatiri.AmbarNo;
                seriLot.MalzemeIzlemeHareketi.SonKullanmaTarihi = seriLot.SonKullanmaTarihi;
            }
        }
    }

    public Dictionary<int, string> SatirImzalariniAl()
    {
        // One fingerprint per MalCikisFisSatiriId. Lines that share an id are grouped and their
        // fingerprints joined with '#' in list order, so swapping such lines changes the value.
        return _malCikisHazirlikFisi.Satirlar.GroupBy(x => x.MalCikisFisSatiriId).ToDictionary(x => x.Key, x => string.Join("#", x.Select(SatirImzasi)));
    }

    /// <summary>
    /// Üst web'de tamam butonu basılmadan kullanıcı anasayfaya döndüğünde taslak durumunu hatırlasın
    /// </summary>
    public void TaslagaKaydet(Dictionary<int, string> oncekiSatirImzalari, string uygulamaVersiyonu)
    {
        // Marks a line as Degisti when its fingerprint differs from oncekiSatirImzalari, which
        // should have the shape SatirImzalariniAl returns. It then saves the whole slip as JSON
        // together with the changed lines. Does nothing outside a terminal.
        if (!_isTerminal)
        {
            return;
        }

        var satirImzalari = SatirImzalariniAl();

        // Hangi satırların değiştiğini bulmak için kaydın json'da kayıtlı olup olmadığından bağımsız olarak satır bazlı kontrol ediyoruz. Veritabanındaki satırın miktarı 1 artmazsa son arttırılan satır az gözükebiliyor.
        // Üst web'de Tamam butonuna basıldığında satırlar veritabanına kaydediliyor ve ordan farkları bulup eklediğimiz alanı false'luyoruz.
        foreach (var kaydedilenSatir in _malCikisHazirlikFisi.Satirlar)
        {
            // An id missing from the earlier map counts as changed, as for a line added since
            // then. Degisti is only set here, never cleared.
            if (!oncekiSatirImzalari.TryGetValue(kaydedilenSatir.MalCikisFisSatiriId, out var oncekiSatirImza) || oncekiSatirImza != satirImzalari[kaydedilenSatir.MalCikisFisSatiriId])
            {
                kaydedilenSatir.Degisti = true;
            }
        }

        // Terminal dışında taslağa kayıt edilmesine gerek yok
        // Terminalden açılmamış bir belgeyi üst webde ilk açtığımızda taslağı olmadığı için o sessiz kısımda yapılan ürün hareketlerini anında ilgili belgeye yansıttık
        // İleride tüm belgelere okuma modu açılırsa bu kapatılabilir. Şu an için açılmıyor.
        var fisTaslagi = new FisTaslagi
        {
            KullaniciId = _kullaniciId,
            ERPVeritabani = _erpVeritabani,
            FirmaNo = _firmaNo,
            DonemNo = _donemNo,
            Tur = FisTaslagiTuru.MalCikisHazirlikFisi,
            FisNo = _malCikisHazirlikFisi.FisNo,
            FisId = _malCikisHazirlikFisi.Id,
            UygulamaVersiyonu = uygulamaVersiyonu,
            Json = JsonSerializer.Serialize(_malCikisHazirlikFisi, FisTaslagiService.JsonAyarlari),
            GuncellemeTarihi = DateTime.Now,
        };

        // Lines marked in earlier calls stay marked, so they are sent again with this draft.
        var malCikisFisSatirlari = _malCikisHazirlikFisi.Satirlar.Where(x => x.Degisti).Select(x => x.MalCikisFisSatiri).ToList();

        _selnotia.ServiceContext.FisTaslagiService.KaydetAtm(fisTaslagi, malCikisFisSatirlari);
    }

    /// <summary>
    /// Sends every line marked Degisti to the draft service for lock checking; does nothing outside
    /// a terminal.
    /// </summary>
    public void KilitleriKontrolEt()
    {
        if (!_isTerminal)
        {
            return;
        }

        var degisenSatirlar = _malCikisHazirlikFisi.Satirlar.Where(x => x.Degisti).Select(x => x.MalCikisFisSatiri).ToList();

        _selnotia.ServiceContext.FisTaslagiService.KilitleriKontrolEt(FisTaslagiTuru.MalCikisHazirlikFisi, _kullaniciId, degisenSatirlar);
    }

    /// <summary>
    /// Returns the ids of this slip's lines that another user has locked, or an empty set outside a
    /// terminal. SatirMiktarEkle skips these lines unless nothing else matches.
    /// </summary>
    private HashSet<int> BaskasininKilitledigiSatirIdleriniBul()
    {
        if (!_isTerminal)
        {
            return [];
        }

        var satirIdleri = _malCikisHazirlikFisi.Satirlar.Select(x => x.MalCikisFisSatiriId).ToList();

        return _selnotia.ServiceContext.FisTaslagiService.BaskasininKilitledigiSatirIdleriniBul(FisTaslagiTuru.MalCikisHazirlikFisi, _kullaniciId, satirIdleri);
    }

    /// <summary>
    /// Covers quantity, codes, description, the number of Kontroller, and each tracking record's
    /// code, quantity, Koli and Palet; SiraNo and the Kontrol numbers are left out. Example: Miktar
    /// 5, HareketOzelKodu A, no Kontroller and one record L1 of 5 in Koli 3 gives 5|A||||0|L1,5,3,
    /// </summary>
    private static string SatirImzasi(MalCikisHazirlikFisSatiri satir)
    {
        var serilotSonuc = satir.MalCikisFisSatiri.SeriLotlar.Select(x => $"{x.SeriLotKodu},{x.Miktar},{x.KoliId},{x.PaletId}");

        return $"{satir.Miktar}|{satir.HareketOzelKodu}|{satir.HareketOzelKodu2}|{satir.CikisIzlemeNumarasi}|{satir.SatirAciklamasi}|{satir.Kontroller.Count}|{string.Join(";", serilotSonuc)}";
    }

    /// <summary>
    /// Returns the same slip instance the manager edits, so later calls keep changing what the
    /// caller holds.
    /// </summary>
    public MalCikisHazirlikFisi Get() => _malCikisHazirlikFisi;
}
