/*
 * Edits one MalCikisYuklemeFisi in memory. It can insert lines taken from whole MalCikisFisi
 * records, add or remove quantities by material, barcode, pallet or package, and link lines to
 * pallets and packages. Quantities that come in go through SatirMiktarEkle, which picks a target
 * line and splits the amount against each line's PlanlamaMiktari. It then calls
 * SatirMiktarEkleInternal, which converts units and records serial/lot, pallet, package and
 * location rows in the underlying line's SeriLotlar. Removals go through MalzemeCikar and
 * PaletKoliMiktariCikar. In terminal mode the manager also skips lines that another user has
 * locked. It saves a draft by comparing signatures from SatirImzalariniAl, taken before the edits,
 * with signatures taken inside TaslagaKaydet.
 */
using SOLRETOR.Logo;
using SOLRETOR.SELNOTIA.ApplicationCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Text.Barcode;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;
using SOLRETOR.SELNOTIA.Infrastructure.Repositories;
using SOLRETOR.SELNOTIA.Infrastructure.Services;

namespace SOLRETOR.SELNOTIA.Infrastructure.Managers;

/// <summary>
/// Every method reads and changes the single slip passed to the constructor in place, and Get hands
/// back that same object, so callers see each change as soon as it is made.
/// </summary>
public class MalCikisYuklemeFisiManager
{
    /// <summary>
    /// Source of repositories (MalCikisFisiDb, KoliDb, PaletDb, MalCikisFisSatiriSeriLotDb,
    /// StokYeriDb), user and system parameters, and the ServiceContext services used for barcodes,
    /// locations and drafts.
    /// </summary>
    private readonly SELNOTIAUnitOfWork _selnotia;
    /// <summary>
    /// Copied from the slip at construction and passed to the barcode and location services, so
    /// those calls use the slip's own database, firm and period.
    /// </summary>
    private readonly string _erpVeritabani;
    private readonly short _firmaNo;
    private readonly short _donemNo;
    private readonly MalCikisYuklemeFisi _malCikisYuklemeFisi;
    /// <summary>
    /// Supplies unit conversion, material unit multipliers and LOCATION lookups for the slip's
    /// firm.
    /// </summary>
    private readonly FirmContext _firmContext;
    /// <summary>
    /// Supplies SERILOTN lookups and the input to the FIFO split of serial/lot quantities.
    /// </summary>
    private readonly PeriodContext _periodContext;
    /// <summary>
    /// Controls the lock checks, draft saving and the choice of insertion position in SatirEkle;
    /// when false, those lock and draft methods return early or return an empty set.
    /// </summary>
    private readonly bool _isTerminal;
    /// <summary>
    /// Used to read the user's own parameters and to tell this user's locks and drafts apart from
    /// other users' locks and drafts.
    /// </summary>
    private readonly int _kullaniciId;

    public MalCikisYuklemeFisiManager(SELNOTIAUnitOfWork selnotia, MalCikisYuklemeFisi malCikisYuklemeFisi, bool isTerminal, int kullaniciId)
    {
        _selnotia = selnotia;
        _erpVeritabani = malCikisYuklemeFisi.ERPVeritabani;
        _firmaNo = malCikisYuklemeFisi.FirmaNo;
        _donemNo = malCikisYuklemeFisi.DonemNo;
        _malCikisYuklemeFisi = malCikisYuklemeFisi;
        // The firm and period contexts are resolved once, here, from the slip's ERPVeritabani,
        // FirmaNo and DonemNo, and every later conversion and lookup uses them.
        _firmContext = _selnotia.GetERPContext(_erpVeritabani).GetFirmContext(_firmaNo);
        _periodContext = _firmContext.GetPeriodContext(_donemNo);
        _isTerminal = isTerminal;
        _kullaniciId = kullaniciId;
    }

    /// <summary>
    /// Processes the ids in order, one at a time, through the single-id overload, and returns one
    /// entry per id: the last line inserted for that id. Lines inserted before a failing id stay on
    /// the slip, because each call changes the list directly.
    /// </summary>
    public List<MalCikisYuklemeFisSatiri> SatirEkle(IEnumerable<int> malCikisFisiIdleri)
    {
        List<MalCikisYuklemeFisSatiri> satirlar = new();
        foreach (int malCikisFisiId in malCikisFisiIdleri)
        {
            MalCikisYuklemeFisSatiri satir = SatirEkle(malCikisFisiId);
            satirlar.Add(satir);
        }
        return satirlar;
    }

    /// <summary>
    /// Copies every stock line (StokSatiriMi) of one MalCikisFisi into the slip as new lines. It
    /// inserts them as a block that keeps their source order, then renumbers SiraNo for the lines
    /// that follow the block. An unknown id throws before anything is inserted.
    /// </summary>
    public MalCikisYuklemeFisSatiri SatirEkle(int malCikisFisiId)
    {
        var malCikisFisi = _selnotia.MalCikisFisiDb.IdIleBul(malCikisFisiId);
        
        if (malCikisFisi == null)
        {
            throw new InvalidOperationException($"Mal çıkış fişi bulunamadı. Id: {malCikisFisiId}");
        }

        // Places the block right after the last line whose FisAltSatiri is false. For example,
        // with lines [A false, B false, C true], FindLastIndex gives 1, so the block starts at
        // index 2, ahead of C. On an empty slip, or one where every line has FisAltSatiri true,
        // the result is -1 + 1 = 0.
        var index = _malCikisYuklemeFisi.Satirlar.FindLastIndex(x => !x.MalCikisFisSatiri.FisAltSatiri) + 1;

        var parametre = _selnotia.KullaniciParametreleriniAl(_kullaniciId);

        // On a terminal, the user's TerminalYeniFisSatiriEklemeYeri parameter can move the block
        // to the top of the slip.
        if (_isTerminal && parametre.TerminalYeniFisSatiriEklemeYeri == TerminalYeniFisSatiriEklemeYeri.IlkSatir)
        {
            index = 0;
        }

        MalCikisYuklemeFisSatiri? eklenenSatir = null;
        // Lines for which StokSatiriMi is false are not copied. If the source slip has no stock
        // lines, nothing is inserted and the method returns null.
        var fisSatirlari = malCikisFisi.Satirlar.Where(s => s.StokSatiriMi()).ToList();

        foreach (var fisSatiri in fisSatirlari)
        {
            // SiraNo is one-based: the line inserted at index 0 gets 1.
            var yeniSatir = new MalCikisYuklemeFisSatiri
            {
                SiraNo = (short)(index + 1),
                MalCikisFisSatiriId = fisSatiri.Id,
                MalCikisFisNo = malCikisFisi.FisNo,
                SevkiyatPlaniKodu = malCikisFisi.SevkiyatPlaniKodu,
                HareketOzelKodu = fisSatiri.HareketOzelKodu,
                HareketOzelKodu2 = fisSatiri.HareketOzelKodu2,
                CikisIzlemeNumarasi = fisSatiri.CikisIzlemeNumarasi,
                SatirAciklamasi = fisSatiri.SatirAciklamasi,
                MalCikisFisSatiri = fisSatiri,
            };
            _malCikisYuklemeFisi.Satirlar.Insert(index, yeniSatir);
            eklenenSatir = yeniSatir;
            // Moving the index forward after each Insert keeps the copied lines in their source
            // order, instead of placing each new line above the one before it.
            index++;
        }

        for (int i = index; i < _malCikisYuklemeFisi.Satirlar.Count; i++)
        {
            _malCikisYuklemeFisi.Satirlar[i].SiraNo = (short)(i + 1);
        }

        return eklenenSatir!;
    }

    /// <summary>
    /// Fills in bilgiler.SatirTuru from the material's VarsayilanMalzemeTuru parameter, but only
    /// when the caller left it null. SecimYok leaves it null, and any value without a case throws.
    /// The caller's bilgiler object is changed, so later matching through SatirBilgileriEslesiyorMu
    /// sees the filled-in value.
    /// </summary>
    private void VarsayilanParametreleriAyarla(int malzemeId, MalCikisYuklemeFisiManagerSatirMiktarEkleBilgiler bilgiler)
    {
        if (bilgiler.SatirTuru == null)
        {
            var malzemeParametreleri = _selnotia.MalzemeParametreleriniAl(_malCikisYuklemeFisi, malzemeId);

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
    /// Adds a quantity to the first fitting line for the material. Whatever does not fit under that
    /// line's PlanlamaMiktari goes to the next fitting line, and the loop repeats until the whole
    /// quantity is placed. Each pass runs a chain of searches, from strict to loose, and the first
    /// search that finds a line wins. If no line fits, SatirMiktarEkleInternal throws. A zero or
    /// negative quantity still passes through the loop once.
    /// </summary>
    public MalCikisYuklemeFisSatiri SatirMiktarEkle(int malzemeId, double miktar, MalCikisYuklemeFisiManagerSatirMiktarEkleBilgiler bilgiler)
    {
        VarsayilanParametreleriAyarla(malzemeId, bilgiler);

        MalCikisYuklemeFisSatiri? sonEklenenSatir;

        // Fetched once, before the loop. When the manager is not on a terminal this set is empty,
        // and no line counts as locked.
        var kilitliSatirIdleri = BaskasininKilitledigiSatirIdleriniBul();

        do
        {
            // Strictest search: a stock line of this material that is not locked by someone else,
            // not closed, still under its PlanlamaMiktari, and matches both the line details and
            // the serial/lot details in bilgiler.
            var indeks = _malCikisYuklemeFisi.Satirlar.FindIndex(x => x.MalCikisFisSatiri.StokSatiriMi() && x.MalCikisFisSatiri.UrunId == malzemeId && !kilitliSatirIdleri.Contains(x.MalCikisFisSatiriId) && x.Miktar < x.MalCikisFisSatiri.PlanlamaMiktari && !x.Kapandi && bilgiler.SatirBilgileriEslesiyorMu(x) && bilgiler.MalzemeIzlemeBilgileriEslesiyorMu(x.MalCikisFisSatiri.SeriLotlar));

            if (indeks < 0)
            {
                // Same as the first search, but the serial/lot details no longer have to match.
                indeks = _malCikisYuklemeFisi.Satirlar.FindIndex(x => x.MalCikisFisSatiri.StokSatiriMi() && x.MalCikisFisSatiri.UrunId == malzemeId && !kilitliSatirIdleri.Contains(x.MalCikisFisSatiriId) && x.Miktar < x.MalCikisFisSatiri.PlanlamaMiktari && !x.Kapandi && bilgiler.SatirBilgileriEslesiyorMu(x));
            }

            if (indeks < 0)
            {
                // Lines already at or over their plan are now allowed, as long as the serial/lot
                // details match.
                indeks = _malCikisYuklemeFisi.Satirlar.FindIndex(x => x.MalCikisFisSatiri.StokSatiriMi() && x.MalCikisFisSatiri.UrunId == malzemeId && !kilitliSatirIdleri.Contains(x.MalCikisFisSatiriId) && !x.Kapandi && bilgiler.SatirBilgileriEslesiyorMu(x) && bilgiler.MalzemeIzlemeBilgileriEslesiyorMu(x.MalCikisFisSatiri.SeriLotlar));
            }

            if (indeks < 0)
            {
                // Lines at or over their plan are allowed, and the serial/lot details are not
                // checked.
                indeks = _malCikisYuklemeFisi.Satirlar.FindIndex(x => x.MalCikisFisSatiri.StokSatiriMi() && x.MalCikisFisSatiri.UrunId == malzemeId && !kilitliSatirIdleri.Contains(x.MalCikisFisSatiriId) && !x.Kapandi && bilgiler.SatirBilgileriEslesiyorMu(x));
            }

            if (indeks < 0 && kilitliSatirIdleri.Count > 0)
            {
                // As a last resort, lines locked by another user are accepted. This search runs
                // only when some lines are locked, because with an empty set it would repeat the
                // previous search.
                indeks = _malCikisYuklemeFisi.Satirlar.FindIndex(x => x.MalCikisFisSatiri.StokSatiriMi() && x.MalCikisFisSatiri.UrunId == malzemeId && !x.Kapandi && bilgiler.SatirBilgileriEslesiyorMu(x));
            }

            // This error appears only when a stock line for this material and variant exists on
            // the slip, but none passed the searches, for example because each such line is closed
            // or fails SatirBilgileriEslesiyorMu. Variant ids go through GetValueOrDefault, so a
            // null variant and 0 count as equal.
            if (indeks < 0 && bilgiler.CariId > 0 && _malCikisYuklemeFisi.Satirlar.Any(x => x.MalCikisFisSatiri.StokSatiriMi() && x.MalCikisFisSatiri.UrunId == malzemeId && x.MalCikisFisSatiri.VaryantId.GetValueOrDefault() == bilgiler.VaryantId.GetValueOrDefault()))
            {
                throw new InvalidOperationException($"Belirtilen cari için malzeme bulunamadı. Malzeme Id: {malzemeId}");
            }

            // Same test as the one above, raised with a separate message when a SevkiyatAdresiId
            // was given.
            if (indeks < 0 && bilgiler.SevkiyatAdresiId > 0 && _malCikisYuklemeFisi.Satirlar.Any(x => x.MalCikisFisSatiri.StokSatiriMi() && x.MalCikisFisSatiri.UrunId == malzemeId && x.MalCikisFisSatiri.VaryantId.GetValueOrDefault() == bilgiler.VaryantId.GetValueOrDefault()))
            {
                throw new InvalidOperationException($"Belirtilen sevkiyat adresi için malzeme bulunamadı. Malzeme Id: {malzemeId}");
            }

            // By default the whole remaining quantity goes to the chosen line. This holds when no
            // line was found, and also when the line's plan is 0 or already met, so the loop ends
            // after this pass.
            var eklenecekMiktar = miktar;

            if (indeks >= 0)
            {
                var satir = _malCikisYuklemeFisi.Satirlar[indeks];

                // Worked example, with one unit throughout: plan 10, current quantity 7, scanned
                // 5. Here kalan is 3, so 3 is added and 2 remains. On the next pass the first two
                // searches skip this line, now at 10. If the third search finds it again, kalan is
                // 0 and the 2 go in uncapped, leaving the line at 12.
                if (satir.MalCikisFisSatiri.PlanlamaMiktari > 0)
                {
                    var kalan = Math.Max(0, satir.MalCikisFisSatiri.PlanlamaMiktari - satir.Miktar);
                    // The room left is in the line's unit and is converted to the scan's unit, so
                    // the cap below compares like with like.
                    if (kalan > 0 && bilgiler.BirimId.GetValueOrDefault() > 0)
                        kalan = _firmContext.Services.Birim.BirimMiktariHesapla(satir.MalCikisFisSatiri.UrunId, kalan, satir.MalCikisFisSatiri.BirimId, bilgiler.BirimId.Value);
                    // When kalan is greater than 0, Min gives an amount greater than 0, so the
                    // remaining quantity shrinks on every pass and the loop cannot run forever.
                    if (kalan > 0)
                    {
                        eklenecekMiktar = Math.Min(kalan, miktar);
                    }
                }
            }

            // The remaining quantity is kept in the scan's unit. Conversion into the line's unit
            // happens only inside SatirMiktarEkleInternal.
            miktar -= eklenecekMiktar;

            sonEklenenSatir = SatirMiktarEkleInternal(indeks, malzemeId, eklenecekMiktar, bilgiler);
        }
        while (miktar > 0);

        return sonEklenenSatir;
    }

    /// <summary>
    /// Applies one portion to the line at satirIndex. A negative index, which is what the searches
    /// produce when nothing matched, throws "Malzeme bulunamadı".
    /// </summary>
    public MalCikisYuklemeFisSatiri SatirMiktarEkleInternal(int satirIndex, int malzemeId, double miktar, MalCikisYuklemeFisiManagerSatirMiktarEkleBilgiler bilgiler)
    {
        if (satirIndex >= 0)
        {
            var satir = _malCikisYuklemeFisi.Satirlar[satirIndex];

            // Each of these three fields is filled from bilgiler only while it is blank, so a
            // value the line already holds is never overwritten by a later scan.
            if (string.IsNullOrWhiteSpace(satir.HareketOzelKodu))
            {
                satir.HareketOzelKodu = bilgiler.HareketOzelKodu;
            }

            if (string.IsNullOrWhiteSpace(satir.HareketOzelKodu2))
            {
                satir.HareketOzelKodu2 = bilgiler.HareketOzelKodu2;
            }

            if (string.IsNullOrWhiteSpace(satir.CikisIzlemeNumarasi))
            {
                satir.CikisIzlemeNumarasi = bilgiler.MalzemeIzlemeNumarasi;
            }

            // When the scan's unit differs from the line's unit, the amount is converted into the
            // scan unit's main-unit quantity and then into the line's unit. Both the tracking rows
            // and Miktar then receive the converted amount.
            if (bilgiler.BirimId.GetValueOrDefault() > 0 && satir.MalCikisFisSatiri.BirimId != bilgiler.BirimId.Value)
            {
                var birDB = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(satir.MalCikisFisSatiri.UrunId, bilgiler.BirimId.Value);
                var birYFS = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(satir.MalCikisFisSatiri.UrunId, satir.MalCikisFisSatiri.BirimId);
                var anaBirimMiktari = birDB.AnaBirimMiktariniHesapla(miktar);
                miktar = birYFS.AltBirimMiktariniHesapla(anaBirimMiktari);
            }

            // The tracking rows are written before Miktar grows. If finding a pallet or package
            // throws here, for example on several open packages, the line's quantity stays as it
            // was, although the blank fields filled above keep their new values.
            MalzemeIzlemeBilgisiEkle(satirIndex, miktar, bilgiler);

            satir.Miktar += miktar;
            return satir;
        }

        throw new InvalidOperationException($"Malzeme bulunamadı. Id: {malzemeId}");
    }

    /// <summary>
    /// Picks the package and pallet for the new tracking rows. An explicit KoliId or PaletId is
    /// loaded from the database. Otherwise the single open package or pallet on the slip is used,
    /// chosen for the CariId of the line's own MalCikisFisi. Either lookup can throw
    /// MultipleOpenPackagesFoundException.
    /// </summary>
    public void MalzemeIzlemeBilgisiEkle(int satirIndex, double miktar, MalCikisYuklemeFisiManagerSatirMiktarEkleBilgiler bilgiler)
    {
        var satir = _malCikisYuklemeFisi.Satirlar[satirIndex];

        var koli = bilgiler.KoliId > 0 ? _selnotia.KoliDb.IdIleBul((int)bilgiler.KoliId) : AcikKoliBul(satir.MalCikisFisSatiri.Fis.CariId);
        var palet = bilgiler.PaletId > 0 ? _selnotia.PaletDb.IdIleBul((int)bilgiler.PaletId) : AcikPaletBul(satir.MalCikisFisSatiri.Fis.CariId);

        PaletKoliMalzemeIzlemeMiktariEkle(satir, miktar, palet, koli, bilgiler);
    }

    /// <summary>
    /// Only packages on this slip that are not closed are considered. A package for the given cari
    /// comes first. If there is none, a package with no cari is used. Exactly one candidate is
    /// returned; two or more throw with the candidates attached; none gives null. For example, with
    /// cari 5 and open packages for cari 7 and for no cari, the no-cari package is returned.
    /// </summary>
    public Koli? AcikKoliBul(int? cariId)
    {
        var koliler = _malCikisYuklemeFisi.Koliler.Where(x => !x.Kapandi).ToList();

        // When cariId is null or 0, this step is skipped and only packages with no cari can be
        // picked.
        if (cariId.GetValueOrDefault() > 0)
        {
            var acikKoliler = koliler.Where(k => k.CariId == cariId).ToList();
            if (acikKoliler.Count == 1)
            {
                return acikKoliler.First();
            }
            else if (acikKoliler.Count > 1)
            {
                var firstKoli = acikKoliler.First();
                throw new MultipleOpenPackagesFoundException(
                    $"Cari '{firstKoli.CariKod} - {firstKoli.CariUnvan}' için birden fazla açık koli bulundu",
                    cariId.Value,
                    acikKoliler,
                    null);
            }
        }

        // Cari için açık koli yoksa boş kolileri kontrol et
        var bosKoliler = koliler.Where(x => x.CariId == null).ToList();
        if (bosKoliler.Count == 1)
        {
            return bosKoliler.First();
        }
        else if (bosKoliler.Count > 1)
        {
            throw new MultipleOpenPackagesFoundException(
                "Birden fazla boş açık koli bulundu.",
                null,
                bosKoliler,
                null);
        }

        return null;
    }

    /// <summary>
    /// Follows the same rules as AcikKoliBul, applied to the slip's Paletler. The exception carries
    /// the candidates in its pallet argument rather than its package argument.
    /// </summary>
    public Palet? AcikPaletBul(int? cariId)
    {
        var paletler = _malCikisYuklemeFisi.Paletler.Where(x => !x.Kapandi).ToList();

        if (cariId.GetValueOrDefault() > 0)
        {
            var acikPaletler = paletler.Where(p => p.CariId == cariId).ToList();
            
            if (acikPaletler.Count == 1)
            {
                return acikPaletler.First();
            }
            else if (acikPaletler.Count > 1)
            {
                var firstPalet = acikPaletler.First();
                throw new MultipleOpenPackagesFoundException(
                    $"Cari '{firstPalet.CariKod} - {firstPalet.CariUnvan}' için birden fazla açık palet bulundu",
                    cariId.Value,
                    null,
                    acikPaletler);
            }
        }

        // Cari için açık palet yoksa boş paletleri kontrol et
        var bosPaletler = paletler.Where(x => x.CariId == null).ToList();
        
        if (bosPaletler.Count == 1)
        {
            return bosPaletler.First();
        }
        else if (bosPaletler.Count > 1)
        {
            throw new MultipleOpenPackagesFoundException(
                "Birden fazla boş açık palet bulundu.",
                null,
                null,
                bosPaletler);
        }

        return null;
    }

    /// <summary>
    /// Removes one open stock line. Removing a Malzeme line also removes the lines right below it
    /// until the next Malzeme line or FisAltSatiri line. Afterwards every line from the removed
    /// position onward is renumbered.
    /// </summary>
    public void SatirSil(int index)
    {
        if (index >= _malCikisYuklemeFisi.Satirlar.Count)
        {
            throw new InvalidOperationException($"Satır bulunamadı. İndeks: {index}");
        }

        var satir = _malCikisYuklemeFisi.Satirlar[index];

        if (!satir.MalCikisFisSatiri.StokSatiriMi())
        {
            throw new InvalidOperationException($"Satır türü 'Malzeme' veya 'Promosyon' olmalıdır. İndeks: {index}");
        }

        if (satir.Kapandi)
        {
            throw new InvalidOperationException($"Kapatılmış satır silinemez. İndeks: {index}");
        }

        _malCikisYuklemeFisi.Satirlar.RemoveAt(index);

        // Worked example: with [M1, P1, P2, M2], removing index 0, which is a Malzeme line, also
        // removes P1 and P2, because their Tur is not Malzeme. M2 stops the loop and is renumbered
        // to SiraNo 1. Only Malzeme lines pull lines below them along; removing any other stock
        // line removes just that line.
        if (satir.MalCikisFisSatiri.Tur == MalCikisFisSatiriTuru.Malzeme)
        {
            // The index is not advanced, because RemoveAt shifts the next line into the same
            // position.
            while (index < _malCikisYuklemeFisi.Satirlar.Count && _malCikisYuklemeFisi.Satirlar[index].MalCikisFisSatiri.Tur != MalCikisFisSatiriTuru.Malzeme && !_malCikisYuklemeFisi.Satirlar[index].MalCikisFisSatiri.FisAltSatiri)
            {
                // If a closed line is found below, the method throws. Lines already removed by
                // this call stay removed.
                if (_malCikisYuklemeFisi.Satirlar[index].Kapandi)
                {
                    throw new InvalidOperationException($"Kapatılmış alt satır silinemez. İndeks: {index}");
                }

                _malCikisYuklemeFisi.Satirlar.RemoveAt(index);
            }
        }

        for (var i = index; i < _malCikisYuklemeFisi.Satirlar.Count; i++)
        {
            _malCikisYuklemeFisi.Satirlar[i].SiraNo = (short)(i + 1);
        }
    }

    /// <summary>
    /// Resolves a scanned barcode and adds its quantity. A pallet takes precedence over a package,
    /// and a package over a material. For a pallet or package, the cari stored on it is used before
    /// bilgiler.CariId, and an empty pallet or package throws. For a material, the amount added is
    /// miktar times the barcode's own Miktar: scanning 2 of a barcode with Miktar 6 adds 12.
    /// </summary>
    public MalCikisYuklemeFisSatiri? BarkodIleMiktarEkle(string barkod, double miktar, int? barkodSablonuId, MalCikisYuklemeFisiManagerSatirMiktarEkleBilgiler bilgiler)
    {
        var barkodCozumu = BarkodCoz(barkod, barkodSablonuId, bilgiler);

        if (barkodCozumu.Palet != null)
        {
            return KoliPaletIcerigiBulunduMu(PaletIdIleSatirEkle(barkodCozumu.Palet.Id, miktar, barkodCozumu.Palet.CariId ?? bilgiler.CariId), barkod);
        }

        if (barkodCozumu.Koli != null)
        {
            return KoliPaletIcerigiBulunduMu(KoliIdIleSatirEkle(barkodCozumu.Koli.Id, miktar, barkodCozumu.Koli.CariId ?? bilgiler.CariId), barkod);
        }

        var malzeme = barkodCozumu.Malzeme!;

        // A repeat-check number that is already on this slip or stored in the database throws
        // before any quantity is added, so one label cannot be loaded twice.
        if (malzeme.AkilliBarkod?.AlanVarMi(BarkodSablonAlaniVeriTuru.TekrarKontrolu) is true)
        {
            var tekrarKontrolNo = malzeme.AkilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.TekrarKontrolu);

            if (
                _malCikisYuklemeFisi.Satirlar.Any(x => x.Kontroller.Any(y => y.KontrolNo == tekrarKontrolNo))
                || _selnotia.MalCikisFisSatiriKontrolDb.TekrarKontrolNoVarMi(tekrarKontrolNo)
            )
            {
                throw new InvalidOperationException("Bu barkod daha önce okutulduğu için işlem yapılamaz");
            }
        }

        // Any smart-barcode fields are applied only after the quantity has been placed, so a
        // failed addition leaves no control number behind.
        var satir = SatirMiktarEkle(malzeme.MalzemeId, miktar * malzeme.Miktar, bilgiler);

        if (malzeme.AkilliBarkod != null)
        {
            AkilliBarkodAlanlariniAta(malzeme.AkilliBarkod, satir);
        }

        return satir;
    }

    /// <summary>
    /// Asks the material service to resolve the barcode with pallet and package search turned on. A
    /// pallet or package result, or an unresolved barcode, is returned unchanged. For a material,
    /// the barcode's material data and any CikisIzlemeNumarasi or SiparisNo fields are written into
    /// the caller's bilgiler. The later line searches then match against those values.
    /// </summary>
    private BarkodCozumu BarkodCoz(string barkod, int? barkodSablonuId, MalCikisYuklemeFisiManagerSatirMiktarEkleBilgiler bilgiler)
    {
        var barkodCozumu = _selnotia.ServiceContext.MalzemeService.BarkodCoz(_erpVeritabani, _firmaNo, _donemNo, barkod, barkodSablonuId, new BarkodCozumSecenekleri { KoliPaletAra = true });

        if (barkodCozumu.Malzeme == null)
        {
            return barkodCozumu;
        }

        var malzeme = barkodCozumu.Malzeme;

        bilgiler.BarkodMalzemesiniAta(malzeme);

        if (malzeme.AkilliBarkod?.AlanVarMi(BarkodSablonAlaniVeriTuru.CikisIzlemeNumarasi) ?? false)
        {
            bilgiler.CikisIzlemeNumarasi = malzeme.AkilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.CikisIzlemeNumarasi);
        }

        if (malzeme.AkilliBarkod?.AlanVarMi(BarkodSablonAlaniVeriTuru.SiparisNo) ?? false)
        {
            bilgiler.SiparisNo = malzeme.AkilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.SiparisNo);
        }

        return barkodCozumu;
    }

    /// <summary>
    /// Runs after the quantity has already been added. BarkodIleMiktarEkle has already refused a
    /// repeat-check number that is on this slip or stored in the database.
    /// </summary>
    private void AkilliBarkodAlanlariniAta(AkilliBarkodOkuSonuc akilliBarkod, MalCikisYuklemeFisSatiri satir)
    {
        if (akilliBarkod.AlanVarMi(BarkodSablonAlaniVeriTuru.TekrarKontrolu))
        {
            var tekrarKontrolNo = akilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.TekrarKontrolu);

            satir.Kontroller.Add(new MalCikisYuklemeFisSatiriKontrol
            {
                KontrolNo = tekrarKontrolNo,
                Tarih = DateTime.Now,
            });
        }

        // The slip's BelgeNo and Aciklama are overwritten by every scan that carries these fields,
        // so the last such scan decides their values.
        if (akilliBarkod.AlanVarMi(BarkodSablonAlaniVeriTuru.BelgeNo))
        {
            _malCikisYuklemeFisi.BelgeNo = akilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.BelgeNo);
        }

        if (akilliBarkod.AlanVarMi(BarkodSablonAlaniVeriTuru.FisAciklamasi))
        {
            _malCikisYuklemeFisi.Aciklama = akilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.FisAciklamasi);
        }
    }

    /// <summary>
    /// Turns the null that PaletIdIleSatirEkle and KoliIdIleSatirEkle return for an empty pallet or
    /// package into an error that names the trimmed barcode.
    /// </summary>
    private static MalCikisYuklemeFisSatiri KoliPaletIcerigiBulunduMu(MalCikisYuklemeFisSatiri? satir, string barkod)
    {
        return satir ?? throw new InvalidOperationException("'" + barkod.Trim() + "' numaralı palet/kolide malzeme bulunamadı");
    }

    /// <summary>
    /// Loads the serial/lot rows recorded for this pallet and adds each row to the slip through
    /// SatirMiktarEkle. Each row gets a fresh bilgiler built from that row's variant, unit,
    /// package, lot and locations. The last line touched is returned, or null if the pallet has no
    /// rows.
    /// </summary>
    public MalCikisYuklemeFisSatiri? PaletIdIleSatirEkle(int paletId, double miktar, int? cariId)
    {
        var paletSatirlari = _selnotia.MalCikisFisSatiriSeriLotDb.PaletIdIleBul(paletId);

        MalCikisYuklemeFisSatiri? satir = null;

        foreach (var paletSatiri in paletSatirlari)
        {
            // A row's own quantity is used when it is positive. Only rows with 0 or less take the
            // scanned miktar; for example, a row recorded with 0 and a scan of 1 adds 1.
            var eklenecekMiktar = paletSatiri.Miktar > 0 ? paletSatiri.Miktar : miktar;

            var bilgiler = new MalCikisYuklemeFisiManagerSatirMiktarEkleBilgiler
            {
                VaryantId = paletSatiri.MalCikisFisSatiri.VaryantId,
                BirimId = paletSatiri.MalCikisFisSatiri.BirimId,
                CariId = cariId,
                KoliId = paletSatiri.KoliId,
                PaletId = paletId,
                SeriLotId = paletSatiri.SeriLotId,
                MalzemeIzlemeNumarasi = paletSatiri.CikisIzlemeNumarasi,
                ERPStokYeriId = paletSatiri.ERPStokYeriId,
                SELNOTIAStokYeriId = paletSatiri.SELNOTIAStokYeriId,
                KoliPaletBarkodOkutuldu = true,
            };

            satir = SatirMiktarEkle(paletSatiri.MalzemeId, eklenecekMiktar, bilgiler);
        }

        return satir;
    }

    /// <summary>
    /// Mirrors PaletIdIleSatirEkle for a package: this package's id is passed as KoliId, and each
    /// row's own PaletId is passed along with it.
    /// </summary>
    public MalCikisYuklemeFisSatiri? KoliIdIleSatirEkle(int koliId, double miktar, int? cariId)
    {
        var koliSatirlari = _selnotia.MalCikisFisSatiriSeriLotDb.KoliIdIleBul(koliId);

        MalCikisYuklemeFisSatiri? satir = null;

        foreach (var koliSatiri in koliSatirlari)
        {
            var eklenecekMiktar = koliSatiri.Miktar > 0 ? koliSatiri.Miktar : miktar;

            var bilgiler = new MalCikisYuklemeFisiManagerSatirMiktarEkleBilgiler
            {
                VaryantId = koliSatiri.MalCikisFisSatiri.VaryantId,
                BirimId = koliSatiri.MalCikisFisSatiri.BirimId,
                CariId = cariId,
                KoliId = koliId,
                PaletId = koliSatiri.PaletId,
                SeriLotId = koliSatiri.SeriLotId,
                MalzemeIzlemeNumarasi = koliSatiri.CikisIzlemeNumarasi,
                ERPStokYeriId = koliSatiri.ERPStokYeriId,
                SELNOTIAStokYeriId = koliSatiri.SELNOTIAStokYeriId,
                KoliPaletBarkodOkutuldu = true,
            };

            satir = SatirMiktarEkle(koliSatiri.MalzemeId, eklenecekMiktar, bilgiler);
        }

        return satir;
    }

    /// <summary>
    /// Removes the contents of one package, row by row, through MalzemeCikar. A package with no
    /// recorded rows throws. Because KoliPaletBarkodOkutuldu is set, MalzemeCikar skips the
    /// serial/lot subtraction and PaletKoliMiktariCikar returns early, so only line quantities go
    /// down.
    /// </summary>
    public MalCikisYuklemeFisSatiri? KoliIdIleSatirCikar(int koliId, double miktar, MalCikisYuklemeFisiManagerSatirMiktarEkleBilgiler bilgiler)
    {
        var satirlar = _selnotia.MalCikisFisSatiriSeriLotDb.KoliIdIleBul(koliId);

        if (satirlar == null || !satirlar.Any())
        {
            throw new InvalidOperationException($"Koli Id {koliId} için seri/lot satırı bulunamadı");
        }

        MalCikisYuklemeFisSatiri? satir = null;

        foreach (var seriLotSatiri in satirlar)
        {
            // Each row's values are set on the result of Clone, and that result is assigned back
            // to bilgiler. The next row starts from the settings of the previous one, and every
            // field needed for the match is set again here.
            bilgiler = bilgiler.Clone();
            bilgiler.VaryantId = seriLotSatiri.MalCikisFisSatiri.VaryantId;
            bilgiler.BirimId = seriLotSatiri.BirimId;
            bilgiler.SeriLotId = seriLotSatiri.SeriLotId;
            bilgiler.ERPStokYeriId = seriLotSatiri.ERPStokYeriId;
            bilgiler.SELNOTIAStokYeriId = seriLotSatiri.SELNOTIAStokYeriId;
            bilgiler.MalzemeIzlemeNumarasi = seriLotSatiri.CikisIzlemeNumarasi;
            bilgiler.KoliPaletBarkodOkutuldu = true;
            bilgiler.KoliId = koliId;
            bilgiler.PaletId = seriLotSatiri.PaletId;

            satir = MalzemeCikar(seriLotSatiri.MalzemeId, seriLotSatiri.Miktar > 0 ? seriLotSatiri.Miktar : miktar, bilgiler);
        }

        return satir;
    }

    /// <summary>
    /// Mirrors KoliIdIleSatirCikar for a pallet: this pallet's id is passed as PaletId, and each
    /// row's own KoliId is passed along with it.
    /// </summary>
    public MalCikisYuklemeFisSatiri? PaletIdIleSatirCikar(int paletId, double miktar, MalCikisYuklemeFisiManagerSatirMiktarEkleBilgiler bilgiler)
    {
        var satirlar = _selnotia.MalCikisFisSatiriSeriLotDb.PaletIdIleBul(paletId);

        if (satirlar == null || !satirlar.Any())
        {
            throw new InvalidOperationException($"Palet Id {paletId} için seri/lot satırı bulunamadı");
        }

        MalCikisYuklemeFisSatiri? satir = null;

        foreach (var seriLotSatiri in satirlar)
        {
            bilgiler = bilgiler.Clone();
            bilgiler.VaryantId = seriLotSatiri.MalCikisFisSatiri.VaryantId;
            bilgiler.BirimId = seriLotSatiri.BirimId;
            bilgiler.SeriLotId = seriLotSatiri.SeriLotId;
            bilgiler.ERPStokYeriId = seriLotSatiri.ERPStokYeriId;
            bilgiler.SELNOTIAStokYeriId = seriLotSatiri.SELNOTIAStokYeriId;
            bilgiler.MalzemeIzlemeNumarasi = seriLotSatiri.CikisIzlemeNumarasi;
            bilgiler.KoliPaletBarkodOkutuldu = true;
            bilgiler.PaletId = paletId;
            bilgiler.KoliId = seriLotSatiri.KoliId;

            satir = MalzemeCikar(seriLotSatiri.MalzemeId, seriLotSatiri.Miktar > 0 ? seriLotSatiri.Miktar : miktar, bilgiler);
        }

        return satir;
    }

    /// <summary>
    /// Links several lines to one pallet and/or package. Every selected line must belong to a
    /// MalCikisFisi of the same cari, otherwise the call throws. An explicit id always wins. The
    /// assignment type only decides which kind of open pallet or package is looked up when no id is
    /// given. If neither kind is found, the call throws before any line is changed.
    /// </summary>
    public List<MalCikisYuklemeFisSatiri> SatirlaraPaletKoliAta(List<int> satirIndexleri, PaletKoliAtamaTuru paletKoliAtamaTuru, int? paletId, int? koliId)
    {
        List<MalCikisYuklemeFisSatiri> eklenenSatirlar = new();

        var cariIdleri = satirIndexleri.Select(i => _malCikisYuklemeFisi.Satirlar[i].MalCikisFisSatiri.Fis.CariId).Distinct().ToList();
        
        if (cariIdleri.Count > 1)
        {
            throw new InvalidOperationException("Farklı carilere ait satırlar seçilemez");
        }

        // With an empty index list this is 0, so the open-pallet and open-package lookups consider
        // only pallets and packages that have no cari.
        int firstCariId = cariIdleri.FirstOrDefault();
        Palet? palet = null;
        Koli? koli = null;

        // When paletId is null, the lifted comparison is false and the else branch runs.
        if (paletId > 0)
        {
            palet = _selnotia.PaletDb.IdIleBul((int)paletId);
        }
        else if (paletKoliAtamaTuru == PaletKoliAtamaTuru.Palet)
        {
            palet = AcikPaletBul(firstCariId);
        }

        if (koliId > 0)
        {
            koli = _selnotia.KoliDb.IdIleBul((int)koliId);
        }
        else if (paletKoliAtamaTuru == PaletKoliAtamaTuru.Koli)
        {
            koli = AcikKoliBul(firstCariId);
        }

        if (palet == null && koli == null)
        {
            throw new InvalidOperationException("Bu cariye ait açık palet veya koli bulunamadı");
        }

        foreach (int index in satirIndexleri)
        {
            var satir = SatiraPaletKoliAta(index, palet, koli);
            eklenenSatirlar.Add(satir);
        }

        return eklenenSatirlar;
    }


    /// <summary>
    /// Sets the package and/or pallet only on the line's tracking rows that do not have one yet;
    /// rows already assigned keep theirs. Any part of the line's quantity not yet covered by rows
    /// is then recorded as a new row. For example, Miktar 10 with rows totalling 6 records 4.
    /// </summary>
    public MalCikisYuklemeFisSatiri SatiraPaletKoliAta(int satirIndex, Palet? palet, Koli? koli)
    {
        var satir = _malCikisYuklemeFisi.Satirlar[satirIndex];

        if (koli != null)
        {
            foreach (var seriLot in satir.MalCikisFisSatiri.SeriLotlar.Where(x => x.KoliId == null))
            {
                seriLot.KoliId = koli.Id;
                seriLot.Koli = koli;
            }
        }

        if (palet != null)
        {
            foreach (var seriLot in satir.MalCikisFisSatiri.SeriLotlar.Where(x => x.PaletId == null))
            {
                seriLot.PaletId = palet.Id;
                seriLot.Palet = palet;
            }
        }

        // The rows are summed in the line's unit, the same unit as satir.Miktar, so the difference
        // below compares like with like.
        var miktar = satir.MalCikisFisSatiri.SeriLotlar.Sum(x => x.Miktar);

        var kalanMiktar = Math.Max(0, satir.Miktar - miktar);

        if (kalanMiktar > 0 && (koli != null || palet != null))
        {
            // A new, empty bilgiler is passed, so the new row carries no lot, tracking number or
            // explicit location; only the pallet and package chosen here are recorded.
            PaletKoliMalzemeIzlemeMiktariEkle(satir, kalanMiktar, palet, koli, new MalCikisYuklemeFisiManagerSatirMiktarEkleBilgiler());
        }

        return satir;
    }

    /// <summary>
    /// Rows with a null PaletId or KoliId never match, because the ids given here are non-nullable.
    /// </summary>
    public bool PaletVeKoliBilgisiBulunuyorMu(int satirIndex, int paletId, int koliId)
    {
        return _malCikisYuklemeFisi.Satirlar[satirIndex].MalCikisFisSatiri.SeriLotlar.Any(x => x.PaletId == paletId && x.KoliId == koliId);
    }

    public bool PaletBilgisiBulunuyorMu(int satirIndex, int paletId)
    {
        return _malCikisYuklemeFisi.Satirlar[satirIndex].MalCikisFisSatiri.SeriLotlar.Any(x => x.PaletId == paletId);
    }

    public bool KoliBilgisiBulunuyorMu(int satirIndex, int koliId)
    {
        return _malCikisYuklemeFisi.Satirlar[satirIndex].MalCikisFisSatiri.SeriLotlar.Any(x => x.KoliId == koliId);
    }

    /// <summary>
    /// Records an added quantity as serial/lot rows on the underlying line. Nothing is recorded
    /// when a pallet or package barcode was scanned, or when there is no pallet, no package, no
    /// tracking info and no automatic location to pick. The quantity is split first by FIFO over
    /// entry movements and then over automatically chosen locations. Each piece is added to an
    /// existing row with the same keys, or to a new row.
    /// </summary>
    public void PaletKoliMalzemeIzlemeMiktariEkle(MalCikisYuklemeFisSatiri satir, double miktar, Palet? palet, Koli? koli, MalCikisYuklemeFisiManagerSatirMiktarEkleBilgiler bilgiler)
    {
        if (bilgiler.KoliPaletBarkodOkutuldu)
        {
            return;
        }

        var fisSatiri = satir.MalCikisFisSatiri;

        bool malzemeIzlemeBilgileriGonderilecektir =
            palet != null || koli != null || bilgiler.MalzemeIzlemeBilgileriVarMi();

        // An automatic location is picked only when the option is on, the quantity is positive, no
        // location id was given, and the line's AmbarNo appears in the system's
        // SELNOTIAStokYeriZorunluAmbarlar list.
        var selnotiaStokYeriOtomatikSecilecek =
            bilgiler.SELNOTIAStokYeriOtomatikSec
            && miktar > 0
            && bilgiler.SELNOTIAStokYeriId.GetValueOrDefault() <= 0
            && _selnotia.SistemParametreleriniAl(_malCikisYuklemeFisi).SELNOTIAStokYeriZorunluAmbarlar.Contains(fisSatiri.AmbarNo);

        if (!malzemeIzlemeBilgileriGonderilecektir && !selnotiaStokYeriOtomatikSecilecek)
        {
            return;
        }

        // When a SeriLotId is given, the quantity is split across that lot's entry movements by
        // FIFO. The split is told what the slip's rows have already used, converted as Miktar /
        // Carpan1 * Carpan2: for example, 6 with Carpan1 1 and Carpan2 12 counts as 72. Distinct
        // stops a MalCikisFisSatiri shared by several slip lines from being counted twice. Without
        // a lot, a single piece with no movement is used.
        List<(SOLRETOR.Logo.Views.SeriLotGirisHareketi? girisHareketi, double miktar)> girisHareketleri =
            bilgiler.SeriLotId.GetValueOrDefault() > 0
                ? SeriLotGirisHareketiFIFODagitici.Dagit(
                    _periodContext,
                    fisSatiri.UrunId,
                    fisSatiri.BirimId,
                    fisSatiri.Carpan1,
                    fisSatiri.Carpan2,
                    fisSatiri.AmbarNo,
                    fisSatiri.VaryantId ?? 0,
                    bilgiler.ERPStokYeriId,
                    bilgiler.SeriLotId.GetValueOrDefault(),
                    miktar,
                    _malCikisYuklemeFisi.Satirlar
                        .Select(x => x.MalCikisFisSatiri)
                        .Distinct()
                        .SelectMany(s => s.SeriLotlar.Select(x => (x.GirisSeriLotHareketiId, Miktar: (x.Miktar / s.Carpan1 * s.Carpan2)))))
                : new List<(SOLRETOR.Logo.Views.SeriLotGirisHareketi? girisHareketi, double miktar)>() { (null, miktar) };

        var malCikisFisSatirlari = _malCikisYuklemeFisi.Satirlar.Select(x => x.MalCikisFisSatiri).Distinct().ToList();
        // Only positive FisId values are passed to the location service, so lines with a FisId of
        // 0 or less are left out of this list.
        var malCikisFisiIdleri = malCikisFisSatirlari.Select(x => x.FisId).Distinct().Where(x => x > 0).ToList();

        foreach (var (girisHareketi, otomatikStokYeri, parcaMiktar) in girisHareketleri.ToList().SelectMany(parca =>
        {
            // Without automatic selection, each FIFO piece passes through unchanged with a null
            // location. With it, each piece is split again across the locations returned by
            // CikisMiktariniSELNOTIAStokYerlerineDagit.
            if (!selnotiaStokYeriOtomatikSecilecek)
            {
                return new[] { (parca.girisHareketi, (SOLRETOR.SELNOTIA.ApplicationCore.Models.StokYeri?)null, parca.miktar) };
            }

            return _selnotia.ServiceContext.StokYeriService.CikisMiktariniSELNOTIAStokYerlerineDagit(
                _erpVeritabani,
                _firmaNo,
                _donemNo,
                fisSatiri,
                parca.miktar,
                bilgiler.SeriLotId,
                bilgiler.MalzemeIzlemeNumarasi,
                malCikisFisSatirlari,
                malCikisFisiIdleri)
                .Select(x => (parca.girisHareketi, x.StokYeri, x.Miktar));
        }))
        {
            // When an automatic location was the only reason to record anything, pieces the
            // service could not place are dropped rather than stored without a location.
            if (selnotiaStokYeriOtomatikSecilecek && otomatikStokYeri == null && !malzemeIzlemeBilgileriGonderilecektir)
            {
                continue;
            }

            var stokYeri = otomatikStokYeri;

            // An existing row is reused when its pallet, package, tracking info, automatic
            // location (when used) and entry movement match. Lifted equality treats two nulls as
            // equal, so a row without a pallet matches when no pallet is set.
            var seriLot = fisSatiri.SeriLotlar.FirstOrDefault(x =>
                x.PaletId == palet?.Id &&
                x.KoliId == koli?.Id &&
                bilgiler.MalzemeIzlemeBilgileriEslesiyorMu(x) &&
                (!selnotiaStokYeriOtomatikSecilecek || x.SELNOTIAStokYeriId == stokYeri?.Id) &&
                (girisHareketi == null || x.GirisSeriLotHareketiId == girisHareketi.Id));

            if (seriLot == null)
            {
                // When there is no lot id, the lot fields stay at 0, default or empty.
                var seriLotN = bilgiler.SeriLotId.GetValueOrDefault() > 0 ? _periodContext.SERILOTN.IdIleBul(bilgiler.SeriLotId!.Value) : null;
                // The ERP location comes from the FIFO movement first, then from bilgiler, and 0
                // means none, so no LOCATION lookup is made.
                var erpStokYeriId = girisHareketi?.StokYeriId ?? bilgiler.ERPStokYeriId ?? 0;
                var locationN = erpStokYeriId > 0 ? _firmContext.LOCATION.IdIleBul(erpStokYeriId) : null;
                // Without automatic selection, an explicit location id is loaded. Otherwise the
                // automatically chosen location is used, and it is null when no selection ran.
                var stokYeriN = !selnotiaStokYeriOtomatikSecilecek && bilgiler.SELNOTIAStokYeriId.GetValueOrDefault() > 0
                    ? _selnotia.StokYeriDb.IdIleBul(bilgiler.SELNOTIAStokYeriId!.Value)
                    : stokYeri;

                // The new row starts at 0 and gets this piece added below, the same as a reused
                // row. When there is no entry movement, SonKullanmaTarihi falls back to the
                // current time.
                var yeniSeriLot = new MalCikisFisSatiriSeriLot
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
                    SeriLotId = seriLotN?.LOGICALREF ?? 0,
                    SeriLotTuru = seriLotN != null ? (short)seriLotN.SLTYPE : default,
                    SeriLotKodu = seriLotN?.CODE ?? String.Empty,
                    GirisStokFisSatiriId = girisHareketi?.GirisFisSatiriId ?? 0,
                    GirisSeriLotHareketiId = girisHareketi?.Id ?? 0,
                    ERPStokYeriId = locationN?.LOGICALREF ?? 0,
                    ERPStokYeriKodu = locationN?.CODE ?? String.Empty,
                    SELNOTIAStokYeriId = stokYeriN?.Id,
                    SELNOTIAStokYeri = stokYeriN,
                    SonKullanmaTarihi = girisHareketi?.SonKullanmaTarihi ?? DateTime.Now,
                };
                seriLot = yeniSeriLot;
                fisSatiri.SeriLotlar.Add(seriLot);
            }

            seriLot.Miktar += parcaMiktar;
        }
    }

    /// <summary>
    /// Takes a removed quantity out of the line's tracking row. It does nothing after a pallet or
    /// package scan, or when bilgiler names neither a package nor a pallet. The koli and palet
    /// arguments appear only in the error messages; the row is matched on bilgiler.KoliId and
    /// PaletId, where null matches null.
    /// </summary>
    public void PaletKoliMiktariCikar(MalCikisYuklemeFisSatiri satir, double miktar, Koli? koli, Palet? palet, MalCikisYuklemeFisiManagerSatirMiktarEkleBilgiler bilgiler)
    {
        if (bilgiler.KoliPaletBarkodOkutuldu)
        {
            return;
        }

        if (bilgiler.KoliId > 0 || bilgiler.PaletId > 0)
        {
            var seriLot = satir.MalCikisFisSatiri.SeriLotlar.FirstOrDefault(x =>
                x.KoliId == bilgiler.KoliId &&
                x.PaletId == bilgiler.PaletId &&
                (bilgiler.CariId == null || bilgiler.CariId == 0 || satir.MalCikisFisSatiri.Fis.CariId == bilgiler.CariId));

            if (seriLot == null)
            {
                throw new InvalidOperationException("Çıkarılacak palet/koli bulunamadı. Koli No: " + koli?.Numara + ", Palet No: " + palet?.Numara);
            }

            if (seriLot.Miktar < miktar)
            {
                throw new InvalidOperationException("Palet/Koli'de yeterli miktar yok. Koli No: " + koli?.Numara + ", Palet No: " + palet?.Numara);
            }

            seriLot.Miktar -= miktar;

            // A row that reaches 0 is removed. For example, removing 5 from a row of 5 deletes it.
            if (seriLot.Miktar <= 0)
            {
                satir.MalCikisFisSatiri.SeriLotlar.Remove(seriLot);
            }
        }
    }

    /// <summary>
    /// Removes the same miktar for each material id, building a new bilgiler with only CariId and
    /// SevkiyatAdresiId for each one. The returned list keeps the order of the ids.
    /// </summary>
    public List<MalCikisYuklemeFisSatiri> MalzemeCikar(IEnumerable<int> malzemeIdleri, double miktar, int? cariId, int? sevkiyatAdresiId)
    {
        List<MalCikisYuklemeFisSatiri> cikanSatirlar = new();

        foreach (var malzemeId in malzemeIdleri)
        {
            var cikanSatir = MalzemeCikar(malzemeId, miktar, new MalCikisYuklemeFisiManagerSatirMiktarEkleBilgiler { CariId = cariId, SevkiyatAdresiId = sevkiyatAdresiId });
            cikanSatirlar.Add(cikanSatir);
        }

        return cikanSatirlar;
    }

    /// <summary>
    /// When the caller gave tracking info and more than one line matches it, the removal is
    /// refused. Picking one line would be a guess, so the message points to changing the quantity
    /// instead.
    /// </summary>
    private void MalzemeIzlemeBilgisineAitBirdenFazlaSatirVarsaHataVer(int malzemeId, MalCikisYuklemeFisiManagerSatirMiktarEkleBilgiler bilgiler)
    {
        if (!bilgiler.MalzemeIzlemeBilgileriVarMi())
        {
            return;
        }

        var satirlar = _malCikisYuklemeFisi.Satirlar.Where(x => x.MalCikisFisSatiri.StokSatiriMi() && x.MalCikisFisSatiri.UrunId == malzemeId && bilgiler.SatirBilgileriEslesiyorMu(x) && bilgiler.MalzemeIzlemeBilgileriEslesiyorMu(x.MalCikisFisSatiri.SeriLotlar)).ToList();
        
        if (satirlar.Count > 1)
        {
            throw new InvalidOperationException($"Bu malzeme için birden fazla malzeme izleme bilgisine ait satır bulunmaktadır. Çıkarma işlemini miktar değiştirerek yapmalısınız. Malzeme Id: {malzemeId}");
        }
    }

    /// <summary>
    /// Removes a quantity from one line of the material. The searches prefer lines above their
    /// PlanlamaMiktari, so surplus is taken back first. For example, with L1 at plan 10 and
    /// quantity 10, and L2 at plan 5 and quantity 8, removing 2 picks L2 and leaves it at 6. A line
    /// must hold at least the converted amount to be chosen.
    /// </summary>
    public MalCikisYuklemeFisSatiri MalzemeCikar(int malzemeId, double miktar, MalCikisYuklemeFisiManagerSatirMiktarEkleBilgiler bilgiler)
    {
        VarsayilanParametreleriAyarla(malzemeId, bilgiler);

        MalzemeIzlemeBilgisineAitBirdenFazlaSatirVarsaHataVer(malzemeId, bilgiler);

        // The search compares each line's quantity with the removed quantity in that line's unit.
        double SatirBirimindeMiktar(MalCikisYuklemeFisSatiri x) => bilgiler.BirimId.GetValueOrDefault() > 0
            ? _firmContext.Services.Birim.BirimMiktariHesapla(x.MalCikisFisSatiri.UrunId, miktar, bilgiler.BirimId.Value, x.MalCikisFisSatiri.BirimId)
            : miktar;

        var index = _malCikisYuklemeFisi.Satirlar.FindIndex(x => x.MalCikisFisSatiri.StokSatiriMi() && x.MalCikisFisSatiri.UrunId == malzemeId && x.Miktar >= SatirBirimindeMiktar(x) && x.Miktar > x.MalCikisFisSatiri.PlanlamaMiktari && bilgiler.SatirBilgileriEslesiyorMu(x) && bilgiler.MalzemeIzlemeBilgileriEslesiyorMu(x.MalCikisFisSatiri.SeriLotlar));

        if (index < 0)
        {
            index = _malCikisYuklemeFisi.Satirlar.FindIndex(x => x.MalCikisFisSatiri.StokSatiriMi() && x.MalCikisFisSatiri.UrunId == malzemeId && x.Miktar >= SatirBirimindeMiktar(x) && x.Miktar > x.MalCikisFisSatiri.PlanlamaMiktari && bilgiler.SatirBilgileriEslesiyorMu(x));
        }

        if (index < 0)
        {
            index = _malCikisYuklemeFisi.Satirlar.FindIndex(x => x.MalCikisFisSatiri.StokSatiriMi() && x.MalCikisFisSatiri.UrunId == malzemeId && x.Miktar >= SatirBirimindeMiktar(x) && bilgiler.SatirBilgileriEslesiyorMu(x) && bilgiler.MalzemeIzlemeBilgileriEslesiyorMu(x.MalCikisFisSatiri.SeriLotlar));
        }

        if (index < 0)
        {
            index = _malCikisYuklemeFisi.Satirlar.FindIndex(x => x.MalCikisFisSatiri.StokSatiriMi() && x.MalCikisFisSatiri.UrunId == malzemeId && x.Miktar >= SatirBirimindeMiktar(x) && bilgiler.SatirBilgileriEslesiyorMu(x));
        }

        if (index >= 0)
        {
            var satir = _malCikisYuklemeFisi.Satirlar[index];

            // The removed quantity is converted into the line's unit, as in the search above, and
            // the check below compares values in that unit.
            if (bilgiler.BirimId.GetValueOrDefault() > 0 && satir.MalCikisFisSatiri.BirimId != bilgiler.BirimId.GetValueOrDefault())
            {
                var birDB = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(satir.MalCikisFisSatiri.UrunId, bilgiler.BirimId.Value);
                var birYFS = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(satir.MalCikisFisSatiri.UrunId, satir.MalCikisFisSatiri.BirimId);
                var anaBirimMiktari = birDB.AnaBirimMiktariniHesapla(miktar);
                miktar = birYFS.AltBirimMiktariniHesapla(anaBirimMiktari);
            }

            if (satir.Miktar < miktar)
            {
                throw new InvalidOperationException($"Çıkarmaya çalışılan miktar mevcut miktardan fazla. Malzeme Id: {malzemeId}. Miktar: {satir.Miktar}. Çıkarılan: {miktar}");
            }

            // Tracking rows are reduced only when the caller gave tracking info and the line has
            // rows. The first matching row with enough quantity is reduced, and a shortage throws.
            // A row reduced to 0 stays in the list.
            if (!bilgiler.KoliPaletBarkodOkutuldu && bilgiler.MalzemeIzlemeBilgileriVarMi() && satir.MalCikisFisSatiri.SeriLotlar.Count > 0)
            {
                var seriLot = satir.MalCikisFisSatiri.SeriLotlar.FirstOrDefault(x => x.Miktar >= miktar && bilgiler.MalzemeIzlemeBilgileriEslesiyorMu(x));

                if (seriLot == null)
                {
                    throw new InvalidOperationException("Malzeme izleme satırında yeterli malzeme bulunmuyor");
                }

                seriLot.Miktar = seriLot.Miktar - miktar;
            }

            // Picks the package and pallet in the same way as MalzemeIzlemeBilgisiEkle. The
            // results feed only the error messages of PaletKoliMiktariCikar.
            var koli = bilgiler.KoliId > 0 ? _selnotia.KoliDb.IdIleBul((int)bilgiler.KoliId) : AcikKoliBul(satir.MalCikisFisSatiri.Fis.CariId);
            var palet = bilgiler.PaletId > 0 ? _selnotia.PaletDb.IdIleBul((int)bilgiler.PaletId) : AcikPaletBul(satir.MalCikisFisSatiri.Fis.CariId);

            satir.Miktar -= miktar;

            PaletKoliMiktariCikar(satir, miktar, koli, palet, bilgiler);

            return satir;
        }

        throw new InvalidOperationException($"Malzemeye ait bir satır bulunamadı. Id: {malzemeId}");
    }

    /// <summary>
    /// Before removal, a repeat-check number must already be on the slip; after it, the number is
    /// removed from the line. This lets the same label be scanned again.
    /// </summary>
    public MalCikisYuklemeFisSatiri? BarkodIleMalzemeCikar(string barkod, double miktar, int? barkodSablonuId, MalCikisYuklemeFisiManagerSatirMiktarEkleBilgiler bilgiler)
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

        var malzeme = barkodCozumu.Malzeme!;

        // Unlike BarkodIleMiktarEkle, this check looks only at the slip's lines, not at the
        // database.
        if (malzeme.AkilliBarkod?.AlanVarMi(BarkodSablonAlaniVeriTuru.TekrarKontrolu) is true && !_malCikisYuklemeFisi.Satirlar.Any(x => x.Kontroller.Any(y => y.KontrolNo == malzeme.AkilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.TekrarKontrolu))))
        {
            throw new InvalidOperationException("Bu barkod daha önce okunduğu için işlem yapılamaz");
        }

        var satir = MalzemeCikar(malzeme.MalzemeId, miktar * malzeme.Miktar, bilgiler);

        if (malzeme.AkilliBarkod?.AlanVarMi(BarkodSablonAlaniVeriTuru.TekrarKontrolu) is true)
        {
            var tekrarKontrolNo = malzeme.AkilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.TekrarKontrolu);

            // Only the Kontroller of the line MalzemeCikar returned are cleared.
            satir.Kontroller.RemoveAll(x => x.KontrolNo == tekrarKontrolNo);
        }

        return satir;
    }

    /// <summary>
    /// Sets the line's quantity to an absolute value, in the line's unit. There is no plan check,
    /// no unit conversion and no change to the tracking rows, so the rows may no longer add up to
    /// the new Miktar.
    /// </summary>
    public void MiktarDegistir(int index, double miktar)
    {
        if (index >= _malCikisYuklemeFisi.Satirlar.Count)
        {
            throw new InvalidOperationException($"Satır bulunamadı. İndeks: {index}");
        }

        var satir = _malCikisYuklemeFisi.Satirlar[index];

        if (!satir.MalCikisFisSatiri.StokSatiriMi())
        {
            throw new InvalidOperationException($"Satır türü 'Malzeme' veya 'Promosyon' olmalıdır. İndeks: {index}");
        }

        if (satir.Kapandi)
        {
            throw new InvalidOperationException($"Kapatılmış satırın miktarı değiştirilemez. İndeks: {index}");
        }

        satir.Miktar = miktar;
    }

    /// <summary>
    /// Builds or refreshes the MalzemeIzlemeHareketi of each tracking row from the row, its line
    /// and the slip header. The values are copied at call time, so quantity edits made afterwards
    /// are not reflected until this runs again.
    /// </summary>
    public void MalzemeIzlemeHareketiBilgileriniDoldur()
    {
        foreach (var satir in _malCikisYuklemeFisi.Satirlar)
        {
            foreach (var seriLot in satir.MalCikisFisSatiri.SeriLotlar)
            {
                seriLot.MalzemeIzlemeHareketi ??= new MalzemeIzlemeHareketi();

                seriLot.MalzemeIzlemeHareketi.ERPVeritabani = _malCikisYuklemeFisi.ERPVeritabani;
                seriLot.MalzemeIzlemeHareketi.FirmaNo = _malCikisYuklemeFisi.FirmaNo;
                seriLot.MalzemeIzlemeHareketi.DonemNo = _malCikisYuklemeFisi.DonemNo;
                seriLot.MalzemeIzlemeHareketi.Tur = MalzemeIzlemeHareketiTuru.Cikis;
                seriLot.MalzemeIzlemeHareketi.Tarih = _malCikisYuklemeFisi.FisTarihi;
                seriLot.MalzemeIzlemeHareketi.MalzemeId = seriLot.MalzemeId;
                seriLot.MalzemeIzlemeHareketi.VaryantId = satir.MalCikisFisSatiri.VaryantId;
                seriLot.MalzemeIzlemeHareketi.SeriLotId = seriLot.SeriLotId;
                seriLot.MalzemeIzlemeHareketi.SeriLotTuru = seriLot.SeriLotTuru;
                seriLot.MalzemeIzlemeHareketi.SeriLotKodu = seriLot.SeriLotKodu;
                seriLot.MalzemeIzlemeHareketi.ERPStokYeriId = seriLot.ERPStokYeriId;
                seriLot.MalzemeIzlemeHareketi.ERPStokYeriKodu = seriLot.ERPStokYeriKodu;
                seriLot.MalzemeIzlemeHareketi.SELNOTIAStokYeriId = seriLot.SELNOTIAStokYeriId;
                // A package or pallet id is kept only when KoliPaletGirisiVarMi confirms an entry
                // for it in this line's AmbarNo; otherwise it is set to null. Each row makes these
                // two repository calls.
                seriLot.MalzemeIzlemeHareketi.KoliId = _selnotia.MalzemeIzlemeHareketiDb.KoliPaletGirisiVarMi(_malCikisYuklemeFisi.ERPVeritabani, _malCikisYuklemeFisi.FirmaNo, _malCikisYuklemeFisi.DonemNo, satir.MalCikisFisSatiri.AmbarNo, seriLot.KoliId, null) ? seriLot.KoliId : null;
                seriLot.MalzemeIzlemeHareketi.PaletId = _selnotia.MalzemeIzlemeHareketiDb.KoliPaletGirisiVarMi(_malCikisYuklemeFisi.ERPVeritabani, _malCikisYuklemeFisi.FirmaNo, _malCikisYuklemeFisi.DonemNo, satir.MalCikisFisSatiri.AmbarNo, null, seriLot.PaletId) ? seriLot.PaletId : null;
                seriLot.MalzemeIzlemeHareketi.IzlemeNumarasi = seriLot.CikisIzlemeNumarasi;
                seriLot.MalzemeIzlemeHareketi.BirimId = seriLot.BirimId;
                seriLot.MalzemeIzlemeHareketi.Miktar = seriLot.Miktar;
                // Uses the same conversion as the FIFO split: for example, Miktar 3 with Carpan1 1
                // and Carpan2 24 gives 72.
                seriLot.MalzemeIzlemeHareketi.AnaBirimMiktari = seriLot.Miktar / satir.MalCikisFisSatiri.Carpan1 * satir.MalCikisFisSatiri.Carpan2;
                seriLot.MalzemeIzlemeHareketi.Carpan1 = satir.MalCikisFisSatiri.Carpan1;
                seriLot.MalzemeIzlemeHareketi.Carpan2 = satir.MalCikisFisSatiri.Carpan2;
                seriLot.MalzemeIzlemeHareketi.AmbarNo = satir.MalCikisFisSatiri.AmbarNo;
                seriLot.MalzemeIzlemeHareketi.SonKullanmaTarihi = seriLot.SonKullanmaTarihi;
            }
        }
    }

    /// <summary>
    /// Take these signatures before editing and pass them to TaslagaKaydet afterwards. Lines that
    /// share a MalCikisFisSatiriId are grouped under one key, with their signatures joined by "#".
    /// </summary>
    public Dictionary<int, string> SatirImzalariniAl()
    {
        return _malCikisYuklemeFisi.Satirlar.GroupBy(x => x.MalCikisFisSatiriId).ToDictionary(x => x.Key, x => String.Join("#", x.Select(SatirImzasi)));
    }

    /// <summary>
    /// Does nothing off the terminal. A line is flagged Degisti when its id is missing from the
    /// earlier signatures, as for lines inserted since then, or when its signature has changed. The
    /// flag is only ever set here, never cleared. Flags are set before serialization, so the draft
    /// JSON carries them. Only the flagged MalCikisFisSatiri objects are handed to KaydetAtm.
    /// </summary>
    public void TaslagaKaydet(Dictionary<int, string> oncekiSatirImzalari, string uygulamaVersiyonu)
    {
        if (!_isTerminal)
        {
            return;
        }

        var yeniSatirImzalari = SatirImzalariniAl();

        foreach (var satir in _malCikisYuklemeFisi.Satirlar)
        {
            // The lookup in the new signatures cannot miss, because those signatures were built
            // from this same line list a moment earlier.
            if (!oncekiSatirImzalari.TryGetValue(satir.MalCikisFisSatiriId, out var oncekiImza) || oncekiImza != yeniSatirImzalari[satir.MalCikisFisSatiriId])
            {
                satir.Degisti = true;
            }
        }

        var fisTaslagi = new FisTaslagi
        {
            KullaniciId = _kullaniciId,
            ERPVeritabani = _erpVeritabani,
            FirmaNo = _firmaNo,
            DonemNo = _donemNo,
            Tur = FisTaslagiTuru.MalCikisYuklemeFisi,
            FisNo = _malCikisYuklemeFisi.FisNo,
            FisId = _malCikisYuklemeFisi.Id,
            UygulamaVersiyonu = uygulamaVersiyonu,
            Json = System.Text.Json.JsonSerializer.Serialize(_malCikisYuklemeFisi, FisTaslagiService.JsonAyarlari),
            GuncellemeTarihi = DateTime.Now,
        };

        var fisSatirlari = _malCikisYuklemeFisi.Satirlar.Where(x => x.Degisti).Select(x => x.MalCikisFisSatiri).ToList();

        _selnotia.ServiceContext.FisTaslagiService.KaydetAtm(fisTaslagi, fisSatirlari);
    }

    /// <summary>
    /// Sends only lines flagged Degisti, so lines not yet flagged by TaslagaKaydet or by other code
    /// are not checked.
    /// </summary>
    public void KilitleriKontrolEt()
    {
        if (!_isTerminal)
        {
            return;
        }

        var fisSatirlari = _malCikisYuklemeFisi.Satirlar.Where(x => x.Degisti).Select(x => x.MalCikisFisSatiri).ToList();

        _selnotia.ServiceContext.FisTaslagiService.KilitleriKontrolEt(FisTaslagiTuru.MalCikisYuklemeFisi, _kullaniciId, fisSatirlari);
    }

    /// <summary>
    /// Off the terminal this returns an empty set, which lets SatirMiktarEkle treat every line as
    /// available.
    /// </summary>
    private HashSet<int> BaskasininKilitledigiSatirIdleriniBul()
    {
        if (!_isTerminal)
        {
            return new HashSet<int>();
        }

        var malCikisFisSatiriIdleri = _malCikisYuklemeFisi.Satirlar.Select(x => x.MalCikisFisSatiriId).ToList();

        return _selnotia.ServiceContext.FisTaslagiService.BaskasininKilitledigiSatirIdleriniBul(FisTaslagiTuru.MalCikisYuklemeFisi, _kullaniciId, malCikisFisSatiriIdleri);
    }

    private static string SatirImzasi(MalCikisYuklemeFisSatiri satir)
    {
        // The signature covers quantity, special codes, tracking number, description, control
        // count, closed flag, and each tracking row's lot code, quantity, package and pallet.
        // Changes to any other field, such as SiraNo, leave it unchanged.
        var seriLotlar = satir.MalCikisFisSatiri.SeriLotlar.Select(x => $"{x.SeriLotKodu},{x.Miktar},{x.KoliId},{x.PaletId}");
        return $"{satir.Miktar}|{satir.HareketOzelKodu}|{satir.HareketOzelKodu2}|{satir.CikisIzlemeNumarasi}|{satir.SatirAciklamasi}|{satir.Kontroller.Count}|{satir.Kapandi}|{string.Join(";", seriLotlar)}";
    }

    /// <summary>
    /// Returns the same instance passed to the constructor, with every change this manager made.
    /// </summary>
    public MalCikisYuklemeFisi Get()
    {
        return _malCikisYuklemeFisi;
    }
}
