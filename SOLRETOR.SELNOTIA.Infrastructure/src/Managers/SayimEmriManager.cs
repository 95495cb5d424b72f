/*
 * Builds and maintains the lines of one stock counting order from its counting slips, compares
 * counted amounts with warehouse amounts and turns the differences into tracking movements. The
 * constructor binds the order and resolves its ERP firm and period contexts; every instance method
 * then reads and rewrites that order's lines, tracking rows and selected locations in place. The
 * main path is SatirlariOlustur: it validates location use, merges slip lines per material and
 * variant, optionally adds uncounted stock for a full count, and calls AmbarMiktarlariniGuncelle,
 * which fills warehouse amounts, distributes them over tracking rows, computes surplus and
 * shortage and assigns receipt sources. Whether the order selects locations switches most steps
 * between SELNOTIA breakdown data and ERP warehouse stock. MalzemeIzlemeHareketleriniOlustur works
 * on the finished lines afterwards.
 */
using System.Text;
using SOLRETOR.Logo;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;
using SOLRETOR.Logo.Views;
using Models = SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Managers;

/// <summary>
/// Holds one counting order for the life of the instance; the order object is changed in place, so
/// callers see new lines, tracking rows and sources without a return value.
/// </summary>
public class SayimEmriManager
{
    /// <summary>
    /// Tolerance for double quantities: amounts at or below it count as zero and differences within
    /// it count as equal. For example, a leftover of 0.0000004 after summing doubles is neither a
    /// surplus nor a shortage.
    /// </summary>
    private const double MiktarEsigi = 0.000001;

    private readonly SELNOTIAUnitOfWork _selnotia;
    private readonly SayimEmri _sayimEmri;
    /// <summary>
    /// Firm and period contexts are resolved once in the constructor; changing the order's ERP
    /// database, firm or period afterwards does not change which contexts this instance queries.
    /// </summary>
    private readonly FirmContext _firmContext;
    private readonly PeriodContext _periodContext;

    /// <summary>
    /// The order must already carry its ERP database, firm and period numbers, because they pick
    /// the contexts here and cannot be re-read later.
    /// </summary>
    public SayimEmriManager(SELNOTIAUnitOfWork selnotia, SayimEmri sayimEmri)
    {
        _selnotia = selnotia;
        _sayimEmri = sayimEmri;
        _firmContext = _selnotia.GetERPContext(sayimEmri.ERPVeritabani).GetFirmContext(sayimEmri.FirmaNo);
        _periodContext = _firmContext.GetPeriodContext(sayimEmri.DonemNo);
    }

    /// <summary>
    /// Returns null when the order is not location-based, and callers treat null as the switch to
    /// ERP warehouse stock; otherwise it returns the distinct selected location ids, which may be
    /// an empty list.
    /// </summary>
    public List<int>? SeciliStokYeriIdleri()
    {
        if (!_sayimEmri.StokYeriBazinda)
        {
            return null;
        }

        return _sayimEmri.StokYerleri
                         .Select(x => x.SELNOTIAStokYeriId)
                         .Distinct()
                         .ToList();
    }

    /// <summary>
    /// Validates the location selection and returns the first problem as a message, or null when
    /// there is none. For an order that is not location-based it also empties StokYerleri as a side
    /// effect, so earlier selections are not kept.
    /// </summary>
    public string? StokYeriSecimiHatasiniAl()
    {
        if (!_sayimEmri.StokYeriBazinda)
        {
            _sayimEmri.StokYerleri = new List<SayimEmriStokYeri>();
            return null;
        }

        var stokYeriIdleri = _sayimEmri.StokYerleri
                                       .Select(x => x.SELNOTIAStokYeriId)
                                       .Distinct()
                                       .ToList();

        if (stokYeriIdleri.Count == 0)
        {
            return "Stok yeri bazında sayım için en az bir stok yeri seçilmelidir";
        }

        var stokYerleri = _selnotia.StokYeriDb.IdlerIleBul(stokYeriIdleri);
        // The ids are distinct, so a shorter result means at least one selected id had no record;
        // this relies on the lookup returning one record per found id.
        if (stokYerleri.Count != stokYeriIdleri.Count)
        {
            return "Seçilen stok yerlerinden bazıları bulunamadı";
        }

        // A location fits the order only when its ERP database, firm and warehouse all match; only
        // the first ten offending codes are put into the message.
        var farkliAmbaritakiStokYerleri = stokYerleri.Where(x => x.ERPVeritabani != _sayimEmri.ERPVeritabani ||
                                                                 x.FirmaNo != _sayimEmri.FirmaNo ||
                                                                 x.AmbarNo != _sayimEmri.AmbarNo)
                                                     .Select(x => x.Kod)
                                                     .ToList();
        if (farkliAmbaritakiStokYerleri.Count > 0)
        {
            return $"Seçilen stok yerleri emrin ambarında ({_sayimEmri.AmbarNo}) değil: {string.Join(", ", farkliAmbaritakiStokYerleri.Take(10))}";
        }

        return null;
    }

    /// <summary>
    /// Checks slips against the order's selected locations and collects one message per bad line
    /// instead of stopping at the first. Lines with no positive count are not checked.
    /// </summary>
    public static List<string> SeciliStokYeriHatalariniAl(IEnumerable<SayimFisi> sayimFisleri, ICollection<int> seciliStokYeriIdleri)
    {
        var hatalar = new List<string>();

        foreach (var fis in sayimFisleri)
        {
            foreach (var satir in fis.Satirlar.Where(x => x.SayimMiktari > MiktarEsigi))
            {
                // The tracking rows of a line must add up to its count within the tolerance; a
                // line of 10 with rows of 6 and 3 fails here and its rows are not checked further,
                // so each line yields at most one message.
                if (Math.Abs(satir.Izlemeler.Sum(x => x.SayimMiktari) - satir.SayimMiktari) > MiktarEsigi)
                {
                    hatalar.Add($"{fis.FisNo} numaralı fişte '{satir.MalzemeKodu}' kodlu malzemenin sayım miktarı SELNOTIA stok yerlerine dağıtılmamış");
                    continue;
                }

                // Every tracking row with a counted amount must name a location from the
                // selection; rows with a zero count may have none.
                if (satir.Izlemeler.Any(x => x.SayimMiktari > MiktarEsigi && 
                                             (x.SELNOTIAStokYeriId == null || !seciliStokYeriIdleri.Contains(x.SELNOTIAStokYeriId.Value))))
                {
                    hatalar.Add($"{fis.FisNo} numaralı fişte '{satir.MalzemeKodu}' kodlu malzeme, emirde seçilmeyen bir stok yerinde veya stok yeri seçilmeden sayılmış");
                }
            }
        }
        return hatalar;
    }

    /// <summary>
    /// Fingerprints the slip set: ids in ascending order joined as "id:status" pairs, for example
    /// "3:1;7:2", hashed with SHA-256 and written as lowercase hex. Adding, removing or changing
    /// the status of any slip changes the result, while the order in which slips are passed does
    /// not.
    /// </summary>
    public static string ImzaHesapla(IEnumerable<SayimFisi> sayimFisleri)
    {
        var bilgi = string.Join(";", sayimFisleri.OrderBy(x => x.Id).Select(x => $"{x.Id}:{x.KayitStatusu}"));
        return Convert.ToHexString(System.Security.Cryptography.SHA256.HashData(Encoding.UTF8.GetBytes(bilgi))).ToLowerInvariant();
    }

    /// <summary>
    /// Merges all slip lines into one total per material and variant, treating a null variant as 0
    /// so both fall into one group. Each total keeps the first line of its group as its sample.
    /// </summary>
    public static List<SayimToplamSatiri> SayimFisleriniTopla(IEnumerable<SayimFisi> sayimFisleri)
    {
        var toplam = new List<SayimToplamSatiri>();

        var gruplar = sayimFisleri.SelectMany(x => x.Satirlar)
                                  .GroupBy(x => (x.MalzemeId, x.VaryantId ?? 0));

        foreach (var grup in gruplar)
        {
            var satirlar = grup.ToList();

            // If every line of the group uses one unit, amounts are added as they are; otherwise
            // each amount goes to the base unit first. For example, 2 boxes with factors 1 and 12
            // plus 5 pieces with factors 1 and 1 give 24 + 5 = 29, and OrtakBirimId stays null to
            // tell SatirOlustur that the total is a base-unit amount.
            int? ortakBirimId = satirlar.Select(x => x.BirimId).Distinct().Count() == 1 ? satirlar[0].BirimId : null;

            // The same rule is applied to the tracking amounts below, so a line total and its
            // tracking totals are always in the same unit.
            double Dusur(double miktar, Models.SayimFisSatiri satir)
            {
                return ortakBirimId == null ? AnaBirimMiktari(miktar, satir) : miktar;
            }
 
            var satirToplam = new SayimToplamSatiri(satirlar[0])
            {
                OrtakBirimId = ortakBirimId,
                SayimMiktari = satirlar.Sum(x => Dusur(x.SayimMiktari, x))
            };

            // Tracking rows merge on serial/lot, ERP location, SELNOTIA location and tracking number.
            // A zero or negative SELNOTIA location and a null tracking number count the same as none
            // or empty, so they fall into one group.
            var izlemeGruplari = satirlar.SelectMany(satir => satir.Izlemeler.Select(izleme => (satir, izleme)))
                                              .GroupBy(x => (x.izleme.SeriLotId,
                                                             x.izleme.ERPStokYeriId,
                                                             x.izleme.SELNOTIAStokYeriId is > 0 ? x.izleme.SELNOTIAStokYeriId : default(int?),
                                                             x.izleme.IzlemeNumarasi ?? string.Empty));
            foreach (var izlemeGrup in izlemeGruplari)
            {
                // The first row of each tracking group is its sample; SatirOlustur copies its
                // serial/lot, locations and expiry date.
                satirToplam.Izlemeler.Add(new SayimToplamIzlemesi(izlemeGrup.First().izleme)
                {
                    SayimMiktari = izlemeGrup.Sum(x => Dusur(x.izleme.SayimMiktari, x.satir))
                });
            }
            toplam.Add(satirToplam);
        }

        return toplam;
    }

    /// <summary>
    /// Converts an amount to the base unit as amount / Carpan1 * Carpan2, for example 3 / 1 * 12 =
    /// 36. A Carpan1 of 0 throws instead of dividing, which stops the whole merge.
    /// </summary>
    private static double AnaBirimMiktari(double miktar, Models.SayimFisSatiri satir)
    {
        if (satir.Carpan1 == 0)
        {
            throw new InvalidOperationException($"'{satir.MalzemeKodu}' kodlu malzemenin birim çarpanı 0 olduğu için ana birime çevrilemez");
        }
        return miktar / satir.Carpan1 * satir.Carpan2;
    }

    /// <summary>
    /// Rebuilds the order's lines from the given slips and returns warnings about uncounted
    /// materials that could not be added. Location errors on the slips and a missing unit or factor
    /// throw instead.
    /// </summary>
    public List<string> SatirlariOlustur(List<SayimFisi> sayimFisleri)
    {
        var uyarilar = new List<string>();

        var seciliStokYerleri = SeciliStokYeriIdleri();
        if (seciliStokYerleri != null)
        {
            // For a location-based order all location errors are joined into one exception before
            // anything on the order is changed.
            var hatalar = SeciliStokYeriHatalariniAl(sayimFisleri, seciliStokYerleri);
            if (hatalar.Count > 0)
            {
                throw new InvalidOperationException(string.Join(". ", hatalar));
            }
        }

        // Sources chosen earlier are captured from the current lines before they are replaced,
        // keyed by material, variant, serial/lot, ERP location and SELNOTIA key. Rows without
        // sources are skipped, and for duplicate keys the first set wins.
        var mevcutIzlemeKaynaklari = _sayimEmri.Satirlar
                                               .SelectMany(satir => satir.Izlemeler.Select(izleme => new
                                               {
                                                   Anahtar = IzlemeAnahtariOlustur(satir, izleme),
                                                   izleme.Kaynaklar
                                               }))
                                               .Where(x => x.Kaynaklar.Count > 0)
                                               .GroupBy(x => x.Anahtar)
                                               .ToDictionary(x => x.Key, x => x.First().Kaynaklar);

        var satirlar = SayimFisleriniTopla(sayimFisleri)
                       .Select(SatirOlustur)
                       .ToList();

        // Uncounted materials are added before numbering, so they receive sequence numbers after
        // the merged lines.
        if (_sayimEmri.TamSayim)
        {
            // Tam sayımda sayılmayan malzeme/varyantlar da ekleniyor.
            SayilmayanMalzemeleriEkle(satirlar, uyarilar);
        }

        // Sequence numbers start at 1 and follow list order: merged totals first, then lines added
        // for the full count.
        for (var i = 0; i < satirlar.Count; i++)
        {
            satirlar[i].SiraNo = (short)(i + 1);
        }

        foreach (var satir in satirlar)
        {
            foreach (var izleme in satir.Izlemeler)
            {
                // A rebuilt row with a matching key gets fresh copies of its earlier sources. They
                // are restored before AmbarMiktarlariniGuncelle so that KaynaklariDoldur can keep
                // them if they still cover the new shortage, while IzlemeHesapla drops them when
                // there is no shortage.
                if (mevcutIzlemeKaynaklari.TryGetValue(IzlemeAnahtariOlustur(satir, izleme), out var kaynaklar))
                {
                    izleme.Kaynaklar = kaynaklar.Select(x => new Models.SayimEmriSatiriIzlemeKaynak
                    {
                        KaynakStokFisSatiriErpId = x.KaynakStokFisSatiriErpId,
                        KaynakSeriLotHareketiErpId = x.KaynakSeriLotHareketiErpId,
                        Miktar = x.Miktar
                    }).ToList();
                }
            }
        }

        // The order now holds this same list object, so rows added or removed by the following
        // calls end up on the order.
        _sayimEmri.Satirlar = satirlar;
        AmbarMiktarlariniGuncelle(satirlar);

        // This must follow the first warehouse pass; it runs AmbarMiktarlariniGuncelle again over
        // all lines, so the rows it adds also get amounts and sources.
        if (_sayimEmri.TamSayim)
        {
            // Tam sayımda SELNOTIA kırılımında olup ERP ambar kırılımında bulunmayan seri/lotlar da ekleniyor.
            SayilmayanSeriLotlariEkle(satirlar);
        }

        return uyarilar;
    }

    /// <summary>
    /// Identifies an ERP tracking group by serial/lot and ERP location; lines that are not ERP
    /// tracked use the single value (0, 0) for all their rows.
    /// </summary>
    private readonly record struct ERPAnahtar(int SeriLotId, int ERPStokYeriId);

    /// <summary>
    /// Identity of a tracking row across rebuilds; VaryantId is a plain int, so a null variant must
    /// be passed as 0.
    /// </summary>
    private readonly record struct IzlemeAnahtari(int MalzemeId, int VaryantId, int SeriLotId, int ERPStokYeriId, SayimSELNOTIAAnahtari SELNOTIA);

    private static IzlemeAnahtari IzlemeAnahtariOlustur(SayimEmriSatiri satir, SayimEmriSatiriIzleme izleme)
    {
        return new IzlemeAnahtari(satir.MalzemeId,
                                  satir.VaryantId ?? 0,
                                  izleme.SeriLotId,
                                  izleme.ERPStokYeriId,
                                  SayimSELNOTIAAnahtari.Olustur(izleme));
    }

    /// <summary>
    /// Turns one merged total into an order line with its tracking rows. With a common unit the
    /// sample's unit and factors are kept and amounts pass through unchanged.
    /// </summary>
    private SayimEmriSatiri SatirOlustur(SayimToplamSatiri toplam)
    {
        var ornek = toplam.Ornek;
        var birimId = ornek.BirimId;
        var birim = ornek.Birim;
        var carpan1 = ornek.Carpan1;
        var carpan2 = ornek.Carpan2;
        Func<double, double> temelMiktar = miktar => miktar;

        // Without a common unit the total is already a base-unit amount; it is converted with the
        // factor of the unit marked MAINUNIT == 1, through the same AltBirimMiktariniHesapla call
        // used elsewhere to bring base-unit amounts into a line's unit. A missing unit or factor
        // throws and aborts SatirlariOlustur.
        if (toplam.OrtakBirimId == null)
        {
            // Fişler farklı birimlerdeyse emir satırı ilgili malzemenin ana birimi ve çarpanıyla tutulur.
            var anaBirim = _firmContext.UNITSETL.BirimSetiReferansiIleBul(ornek.BirimSetiId)
                                                .FirstOrDefault(x => x.MAINUNIT == 1) ?? throw new InvalidOperationException($"'{ornek.MalzemeKodu}' kodlu malzemenin ana birimi bulunamadı");
            var birimCarpani = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(ornek.MalzemeId, anaBirim.LOGICALREF) ?? throw new InvalidOperationException($"'{ornek.MalzemeKodu}' kodlu malzemenin ana birim çarpanı bulunamadı");

            birimId = anaBirim.LOGICALREF;
            birim = anaBirim.CODE;
            carpan1 = birimCarpani.Carpan1;
            carpan2 = birimCarpani.Carpan2;
            // This replaces the identity conversion, so both the line total and every tracking
            // amount below go through it.
            temelMiktar = birimCarpani.AltBirimMiktariniHesapla;
        }

        var satir = new SayimEmriSatiri
        {
            MalzemeId = ornek.MalzemeId,
            MalzemeKodu = ornek.MalzemeKodu,
            MalzemeAciklamasi = ornek.MalzemeAciklamasi,
            MalzemeAciklamasi2 = ornek.MalzemeAciklamasi2,
            MalzemeAciklamasi3 = ornek.MalzemeAciklamasi3,
            BirimSetiId = ornek.BirimSetiId,
            BirimId = birimId,
            Birim = birim,
            Carpan1 = carpan1,
            Carpan2 = carpan2,
            Izleme = ornek.Izleme,
            StokYeriTakibi = ornek.StokYeriTakibi,
            Varyantli = ornek.Varyantli,
            VaryantId = ornek.VaryantId,
            VaryantKodu = ornek.VaryantKodu,
            SayimMiktari = temelMiktar(toplam.SayimMiktari),
            Guid = Guid.NewGuid().ToString().ToUpper()
        };

        foreach (var izleme in toplam.Izlemeler)
        {
            // A non-positive SELNOTIA location becomes null and a null tracking number becomes
            // empty, matching the grouping in SayimFisleriniTopla so later key comparisons see
            // rows of one group as equal.
            satir.Izlemeler.Add(new SayimEmriSatiriIzleme
            {
                MalzemeId = ornek.MalzemeId,
                BirimId = birimId,
                SeriLotId = izleme.Ornek.SeriLotId,
                SeriLotKodu = izleme.Ornek.SeriLotKodu,
                SeriLotTuru = izleme.Ornek.SeriLotTuru,
                ERPStokYeriId = izleme.Ornek.ERPStokYeriId,
                ERPStokYeriKodu = izleme.Ornek.ERPStokYeriKodu,
                SELNOTIAStokYeriId = izleme.Ornek.SELNOTIAStokYeriId is > 0 ? izleme.Ornek.SELNOTIAStokYeriId : null,
                IzlemeNumarasi = izleme.Ornek.IzlemeNumarasi ?? string.Empty,
                SonKullanmaTarihi = izleme.Ornek.SonKullanmaTarihi,
                SayimMiktari = temelMiktar(izleme.SayimMiktari)
            });
        }
        return satir;
    }

    /// <summary>
    /// Tam sayımda ambarda stoğu olup sayılmayan malzemeleri ekler
    /// Ambarda stoğu olmasa dahi sayılan malzemelerin toplamasını almayız
    /// Çünkü ambarda stoğu olmaması fiziksel olarak olmadığı anlamına gelmez
    /// Kartı takipsiz olabilir veya hiç girişi olmayıp sayımda çıkmış olabilir
    /// Ayrıca sayılsın seçeneği seçiliyken ambarda olmayan malzemeler de dikkate almayız
    /// </summary>
    /// <param name="satirlar"></param>
    private void SayilmayanMalzemeleriEkle(List<SayimEmriSatiri> satirlar, List<string> uyarilar)
    {
        var seciliStokYerleri = SeciliStokYeriIdleri();
        // The location-based branch finds candidates from SELNOTIA tracking breakdowns and compares
        // them by material and variant. The other branch uses ERP warehouse stock above the
        // threshold and compares by material only, so a counted variant hides the whole material.
        List<(int MalzemeId, int? VaryantId)> eksikFisler;
        if (seciliStokYerleri != null)
        {
            // A counted (material, variant) pair excludes only that pair; a null variant and a
            // variant of 0 compare equal here.
            var sayilanlar = satirlar.Select(x => (x.MalzemeId, x.VaryantId ?? 0)).ToHashSet();
            eksikFisler = _selnotia.MalzemeIzlemeHareketiDb
                               .SayimIzlemeKirilimlariniBul(
                                    _sayimEmri.ERPVeritabani,
                                    _sayimEmri.FirmaNo,
                                    _sayimEmri.DonemNo,
                                    _sayimEmri.AmbarNo,
                                    null,
                                    AyrilacakEmirId(),
                                    seciliStokYerleri)
                               .Select(x => (x.MalzemeId, VaryantId: x.VaryantId is > 0 ? x.VaryantId : null))
                               .Distinct()
                               .Where(x => !sayilanlar.Contains((x.MalzemeId, x.VaryantId ?? 0)))
                               .ToList();
        }
        else
        {
            var sayilanlar = satirlar.Select(x => x.MalzemeId).ToHashSet();
            // Candidates need ERP stock above the tolerance in the order's warehouse, and their
            // variant is left null, so a configurable material is never added by this branch and
            // yields the warning below instead.
            eksikFisler = _periodContext.GNTOTST
                                        .ViewBul(new MalzemeAmbarMiktariFiltre { AmbarNo = _sayimEmri.AmbarNo })
                                        .Where(x => x.GercekStokMiktari > MiktarEsigi && !sayilanlar.Contains(x.MalzemeId))
                                        .Select(x => (x.MalzemeId, default(int?)))
                                        .Distinct()
                                        .ToList();
        }

        // With no candidates, no item, unit or factor lookups are made.
        if (eksikFisler.Count == 0)
        {
            return;
        }

        // Items are fetched in one call for all candidates; an id the lookup does not return gives
        // a warning, not an exception.
        var filtre = new MalzemeFiltre();
        filtre.Idler.AddRange(eksikFisler.Select(x => x.MalzemeId).Distinct());
        var malzemeler = _firmContext.ITEMS.Bul(filtre).ToDictionary(x => x.LOGICALREF);

        foreach (var fis in eksikFisler)
        {
            if (!malzemeler.TryGetValue(fis.MalzemeId, out var malzeme))
            {
                uyarilar.Add($"Ambarda stoğu olan malzeme bulunamadı. Malzeme Id: {fis.MalzemeId}");
                continue;
            }

            // Each failed check skips only its own candidate with a warning, so the remaining
            // candidates are still added.
            if (malzeme.CANCONFIGURE == 1 && fis.VaryantId == null)
            {
                uyarilar.Add($"'{malzeme.CODE}' kodlu varyantlı malzeme sayılmadığı halde tam sayıma eklenmedi, varyantları sayım fişine eklenmelidir");
                continue;
            }

            var varyant = fis.VaryantId != null ? _firmContext.VARIANT.IdIleBul(fis.VaryantId.Value) : null;
            if (fis.VaryantId != null && varyant == null)
            {
                uyarilar.Add($"'{malzeme.CODE}' kodlu malzemenin varyantı bulunamadığı için tam sayıma eklenmedi. Varyant Id: {fis.VaryantId}");
                continue;
            }

            var anaBirim = _firmContext.UNITSETL.BirimSetiReferansiIleBul(malzeme.UNITSETREF).FirstOrDefault(x => x.MAINUNIT == 1);
            if (anaBirim == null)
            {
                uyarilar.Add($"'{malzeme.CODE}' kodlu malzemenin ana birimi bulunamadığı için tam sayıma eklenmedi");
                continue;
            }

            var birimCarpani = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(malzeme.LOGICALREF, anaBirim.LOGICALREF);
            if (birimCarpani == null)
            {
                uyarilar.Add($"'{malzeme.CODE}' kodlu malzemenin ana birim çarpanı bulunamadığı için tam sayıma eklenmedi");
                continue;
            }

            // The added line has a zero count and no tracking rows; its warehouse amount and any
            // tracking rows come later from AmbarMiktarlariniGuncelle and
            // SayilmayanSeriLotlariEkle, so existing stock shows up as a shortage.
            satirlar.Add(new SayimEmriSatiri
            {
                MalzemeId = malzeme.LOGICALREF,
                MalzemeKodu = malzeme.CODE,
                MalzemeAciklamasi = malzeme.NAME,
                MalzemeAciklamasi2 = malzeme.NAME3,
                MalzemeAciklamasi3 = malzeme.NAME4,
                BirimSetiId = malzeme.UNITSETREF,
                BirimId = anaBirim.LOGICALREF,
                Birim = anaBirim.CODE,
                Carpan1 = birimCarpani.Carpan1,
                Carpan2 = birimCarpani.Carpan2,
                Izleme = (Models.MalzemeIzlemeTuru)malzeme.TRACKTYPE,
                StokYeriTakibi = malzeme.LOCTRACKING == 1,
                Varyantli = varyant != null,
                VaryantId = varyant?.LOGICALREF,
                VaryantKodu = varyant?.CODE ?? string.Empty,
                SayimMiktari = 0,
                Guid = Guid.NewGuid().ToString().ToUpper()
            });
        }
    }

    /// <summary>
    /// The order's id goes to the breakdown query only when it is positive; an order without a
    /// positive id passes null.
    /// </summary>
    private int? AyrilacakEmirId()
    {
        return _sayimEmri.Id > 0 ? _sayimEmri.Id : null;
    }

    /// <summary>
    /// A line counts as ERP tracked when it has any tracking type or location tracking; such lines
    /// are grouped by serial/lot and ERP location and get receipt sources, while other lines form
    /// one group each.
    /// </summary>
    private static bool ERPIzlemeliMi(SayimEmriSatiri satir)
    {
        return satir.Izleme != Models.MalzemeIzlemeTuru.IzlemeYapilmiyor || satir.StokYeriTakibi;
    }

    /// <summary>
    /// Emirde seçili stok yerleri varsa ambar miktarları MB_TO_SELNOTIA kırılımından hesaplanır
    /// Stok yeri takibi açık ama stok yeri seçilmemiş malzemeler de emre dahildir
    /// Bu durumda SELNOTIA stok yeri bilgisi olmadan veri eklenmiştir
    /// Aynı şekilde ERP'den gelmiş seri lot kırılımı dışında stok fişlerinden eklenmiş kırılımlar vardır
    /// Burada emirde seçili stok yerleri yoksa bu kırılımları da hesaba katıyoruz ki
    /// işlemi yapan kişi elindeki ürünleri yazması sırasında bir ambarda hiç stok yerine yazmadıysa
    /// emirde sayılan halde görünsün
    /// </summary>
    /// <param name="satirlar"></param>
    public void AmbarMiktarlariniGuncelle(List<SayimEmriSatiri> satirlar)
    {
        // An empty list returns before any query is made.
        if (satirlar.Count == 0)
        {
            return;
        }

        // Location-based orders take a separate path that uses only SELNOTIA breakdowns in the
        // selected locations.
        var seciliStokYerleri = SeciliStokYeriIdleri();
        if (seciliStokYerleri != null)
        {
            SeciliStokYerlerindeAmbarMiktarlariniGuncelle(satirlar, seciliStokYerleri);
            return;
        }

        var malzemeIdleri = satirlar.Select(x => x.MalzemeId).Distinct().ToList();
        // ERP stock and unfiltered breakdowns are each read once for all materials of the lines,
        // then filtered per line in the loop.
        var malzemeAmbarStokMiktarlari = _periodContext.GNTOTST.ViewBul(new MalzemeAmbarMiktariFiltre
        {
            MalzemeIdleri = malzemeIdleri,
            AmbarNo = _sayimEmri.AmbarNo
        });

        var toplamKirilimlar = _selnotia.MalzemeIzlemeHareketiDb.SayimIzlemeKirilimlariniBul(
            _sayimEmri.ERPVeritabani,
            _sayimEmri.FirmaNo,
            _sayimEmri.DonemNo,
            _sayimEmri.AmbarNo,
            malzemeIdleri,
            AyrilacakEmirId(),
            null);

        foreach (var satir in satirlar)
        {
            var erpIzlemeli = ERPIzlemeliMi(satir);

            var birimCarpani = BirimCarpaniBul(satir);
            // The first view row with the line's material is used, so lines for different variants
            // of one material get the same warehouse amount; a material missing from the view gets
            // 0.
            var toplamAmbarMiktari = malzemeAmbarStokMiktarlari.FirstOrDefault(x => x.MalzemeId == satir.MalzemeId)?.GercekStokMiktari ?? 0;
            satir.AmbarMiktari = birimCarpani.AltBirimMiktariniHesapla(toplamAmbarMiktari);
            SatirHesapla(satir);

            // A line without tracking rows keeps only its line-level surplus or shortage.
            if (satir.Izlemeler.Count == 0)
            {
                continue;
            }

            // Receipts are fetched only for ERP-tracked lines, one query per line.
            var girisHareketleri = erpIzlemeli ? GirisHareketleriniBul(satir) : [];
            var satirKirilimlari = toplamKirilimlar
                                   .Where(x => x.MalzemeId == satir.MalzemeId &&
                                               (x.VaryantId ?? 0) == (satir.VaryantId ?? 0))
                                   .ToList();
            // SELNOTIA'ten gelen malzeme izleme miktarları esnetilir ki
            // ERP malzemeleri hareketleri içerisinde mutlaka bir kırılım olsun
            // Örneğin bir işlemde seri/lot 10 adet, diğerinde 1 adet miktar kayıtlı olsun
            // ERP'de yaşanan hareketlerde karşılığı olan seri/lot 20 adet, 15 adet ve 5 adet olsun
            // Bu durumda 11 adedi 20-1 adetten, 15 adedi 15 adetten ve 1 adedi de 5-1 adettten düşülür
            var gruplar = erpIzlemeli ? satir.Izlemeler.Select(izleme => new ERPAnahtar(izleme.SeriLotId, izleme.ERPStokYeriId)).Distinct().ToList() : [new ERPAnahtar(0, 0)];

            foreach (var grup in gruplar)
            {
                // For an ERP group the amount to distribute is the remaining quantity of receipts
                // with the same serial/lot and ERP location; otherwise it is the whole line
                // warehouse amount set above. Breakdowns are then keyed by SELNOTIA location and
                // tracking number, with each key's base-unit sum converted to the line unit.
                var toplamKullanilabilir = erpIzlemeli ? girisHareketleri.Where(x => x.SeriLotId == grup.SeriLotId && x.StokYeriId == grup.ERPStokYeriId).Sum(x => x.KalanMiktar) : satir.AmbarMiktari;
                var grupKirilimlari = satirKirilimlari.Where(x => !erpIzlemeli || (x.SeriLotId == grup.SeriLotId && x.ERPStokYeriId == grup.ERPStokYeriId))
                                                      .GroupBy(x => SayimSELNOTIAAnahtari.Olustur(x.SELNOTIAStokYeriId, x.IzlemeNumarasi))
                                                      .ToDictionary(x => x.Key, x => x.ToList());
                var toplamAmbarGrupMiktarlari = grupKirilimlari.ToDictionary(x => x.Key, x => birimCarpani.AltBirimMiktariniHesapla(x.Value.Sum(y => y.AnaBirimMiktari)));
                var grupIzlemeleri = satir.Izlemeler.Where(x => !erpIzlemeli || (x.SeriLotId == grup.SeriLotId && x.ERPStokYeriId == grup.ERPStokYeriId)).ToList();
                // The group always has at least one row: ERP groups come from the rows themselves,
                // and other lines reach this loop only when they have rows. Rows created in the
                // callback copy this sample's serial/lot and ERP location.
                var ornek = grupIzlemeleri[0];
                SayimIzlemeDagitici.Dagit(grupIzlemeleri, toplamKullanilabilir, toplamAmbarGrupMiktarlari, anahtar =>
                {
                    var kirilim = grupKirilimlari.GetValueOrDefault(anahtar)?.FirstOrDefault();
                    // The callback creates a tracking row for an SELNOTIA key that exists in stock but
                    // was not counted. It copies the serial/lot and location from the group sample
                    // and is added to the line so it is kept.
                    var izleme = GrupIzlemesiOlustur(satir, ornek, anahtar, kirilim);
                    satir.Izlemeler.Add(izleme);
                    return izleme;
                });
            }

            // Rows with neither a count nor a warehouse amount are dropped, including ones the
            // distribution created, before differences are computed.
            satir.Izlemeler.RemoveAll(x => x.SayimMiktari <= MiktarEsigi && x.AmbarMiktari <= MiktarEsigi);
            satir.Izlemeler.ForEach(IzlemeHesapla);

            if (erpIzlemeli)
            {
                // Sources are filled after IzlemeHesapla, so shortages are known and rows without
                // a shortage already have no sources.
                KaynaklariDoldur(satir, girisHareketleri);
            }
        }
    }

    /// <summary>
    /// In location-based mode a line's warehouse amount is the sum of breakdowns in the selected
    /// locations for its material and variant instead of ERP stock, and each tracking row gets
    /// exactly the breakdowns with the same serial/lot, ERP location and SELNOTIA key.
    /// </summary>
    private void SeciliStokYerlerindeAmbarMiktarlariniGuncelle(List<SayimEmriSatiri> satirlar, List<int> seciliStokYerleri)
    {
        var malzemeIdleri = satirlar.Select(x => x.MalzemeId).Distinct().ToList();
        var toplamKirilimlar = _selnotia.MalzemeIzlemeHareketiDb.SayimIzlemeKirilimlariniBul(
            _sayimEmri.ERPVeritabani,
            _sayimEmri.FirmaNo,
            _sayimEmri.DonemNo,
            _sayimEmri.AmbarNo,
            malzemeIdleri,
            AyrilacakEmirId(),
            seciliStokYerleri);

        foreach (var satir in satirlar)
        {
            var birimCarpani = BirimCarpaniBul(satir);
            var erpIzlemeli = ERPIzlemeliMi(satir);
            // Yalnızca emirde seçili stok yerlerinde bulunan izleme satırları tabloya yansıtılır
            var grupKirilimlari = toplamKirilimlar.Where(x => x.MalzemeId == satir.MalzemeId && (x.VaryantId ?? 0) == (satir.VaryantId ?? 0))
                                                  .ToList();
            var toplamAmbarMiktari = grupKirilimlari.Sum(x => x.AnaBirimMiktari);
            satir.AmbarMiktari = birimCarpani.AltBirimMiktariniHesapla(toplamAmbarMiktari);
            SatirHesapla(satir);

            foreach (var kirilim in grupKirilimlari)
            {
                // For ERP-tracked lines only breakdowns whose serial/lot and ERP location pair is
                // already on the line are added, so this step never brings in a new pair;
                // SayilmayanSeriLotlariEkle first adds one row per missing pair when a full count
                // needs it.
                if (erpIzlemeli && !satir.Izlemeler.Any(x => x.SeriLotId == kirilim.SeriLotId && x.ERPStokYeriId == kirilim.ERPStokYeriId))
                {
                    continue;
                }

                // The Any check keeps one row per breakdown key even when several breakdown
                // records share it; the next loop sums all of them.
                if (!satir.Izlemeler.Any(x => AyniKirilimMi(x, kirilim)))
                {
                    satir.Izlemeler.Add(KirilimIzlemesiOlustur(satir, kirilim));
                }
            }

            foreach (var izleme in satir.Izlemeler)
            {
                // A row that matches no breakdown, such as one counted under a key with no stock,
                // gets a warehouse amount of 0 and shows its whole count as surplus.
                var grupMiktari = grupKirilimlari.Where(x => AyniKirilimMi(izleme, x)).Sum(x => x.AnaBirimMiktari);
                izleme.AmbarMiktari = birimCarpani.AltBirimMiktariniHesapla(grupMiktari);
            }

            satir.Izlemeler.RemoveAll(x => x.SayimMiktari <= MiktarEsigi && x.AmbarMiktari <= MiktarEsigi);
            satir.Izlemeler.ForEach(IzlemeHesapla);

            if (erpIzlemeli)
            {
                // Receipts are fetched only once the rows are final, once per ERP-tracked line.
                var girisHareketleri = GirisHareketleriniBul(satir);
                KaynaklariDoldur(satir, girisHareketleri);
            }
        }
    }

    /// <summary>
    /// The SELNOTIA parts are compared through SayimSELNOTIAAnahtari built from each side, so a row
    /// and a breakdown go through the same key construction.
    /// </summary>
    private static bool AyniKirilimMi(SayimEmriSatiriIzleme izleme, SayimIzlemeKirilimi kirilim)
    {
        return izleme.SeriLotId == kirilim.SeriLotId &&
               izleme.ERPStokYeriId == kirilim.ERPStokYeriId &&
               SayimSELNOTIAAnahtari.Olustur(izleme) == SayimSELNOTIAAnahtari.Olustur(kirilim.SELNOTIAStokYeriId, kirilim.IzlemeNumarasi);
    }

    /// <summary>
    /// The new row starts with a zero count in the line's unit, so any breakdown amount assigned to
    /// it later becomes a shortage.
    /// </summary>
    private static SayimEmriSatiriIzleme KirilimIzlemesiOlustur(SayimEmriSatiri satir, SayimIzlemeKirilimi kirilim)
    {
        return new SayimEmriSatiriIzleme
        {
            MalzemeId = satir.MalzemeId,
            BirimId = satir.BirimId,
            SeriLotId = kirilim.SeriLotId,
            SeriLotKodu = kirilim.SeriLotKodu,
            SeriLotTuru = kirilim.SeriLotTuru,
            ERPStokYeriId = kirilim.ERPStokYeriId,
            ERPStokYeriKodu = kirilim.ERPStokYeriKodu,
            SELNOTIAStokYeriId = kirilim.SELNOTIAStokYeriId,
            IzlemeNumarasi = kirilim.IzlemeNumarasi,
            SonKullanmaTarihi = kirilim.SonKullanmaTarihi,
            SayimMiktari = 0
        };
    }

    /// <summary>
    /// For a count of 10 and a warehouse amount of 12.5 the shortage is 2.5 and the surplus 0; at
    /// most one of the two is non-zero, and a difference within the tolerance leaves both at 0.
    /// </summary>
    public static void SatirHesapla(SayimEmriSatiri satir)
    {
        var fark = satir.SayimMiktari - satir.AmbarMiktari;
        satir.SayimFazlasiMiktari = fark > MiktarEsigi ? fark : 0;
        satir.SayimEksigiMiktari = fark < -MiktarEsigi ? -fark : 0;
    }

    /// <summary>
    /// Applies the same rule to a tracking row; sources are cleared when there is no shortage,
    /// since they only say where a shortage is taken from.
    /// </summary>
    public static void IzlemeHesapla(SayimEmriSatiriIzleme izleme)
    {
        var fark = izleme.SayimMiktari - izleme.AmbarMiktari;
        izleme.SayimFazlasiMiktari = fark > MiktarEsigi ? fark : 0;
        izleme.SayimEksigiMiktari = fark < -MiktarEsigi ? -fark : 0;
        if (izleme.SayimEksigiMiktari <= 0)
        {
            izleme.Kaynaklar.Clear();
        }
    }

    /// <summary>
    /// Serves as the distribution callback: the SELNOTIA location and tracking number come from the
    /// key, serial/lot and ERP location from the sample, and the expiry date from the breakdown
    /// when there is one, else from the sample.
    /// </summary>
    private SayimEmriSatiriIzleme GrupIzlemesiOlustur(SayimEmriSatiri satir, SayimEmriSatiriIzleme ornek, SayimSELNOTIAAnahtari anahtar, SayimIzlemeKirilimi? kirilim)
    {
        return new SayimEmriSatiriIzleme
        {
            MalzemeId = satir.MalzemeId,
            BirimId = satir.BirimId,
            SeriLotId = ornek.SeriLotId,
            SeriLotKodu = ornek.SeriLotKodu,
            SeriLotTuru = ornek.SeriLotTuru,
            ERPStokYeriId = ornek.ERPStokYeriId,
            ERPStokYeriKodu = ornek.ERPStokYeriKodu,
            SELNOTIAStokYeriId = anahtar.SELNOTIAStokYeriId,
            IzlemeNumarasi = anahtar.IzlemeNumarasi,
            SonKullanmaTarihi = kirilim?.SonKullanmaTarihi ?? ornek.SonKullanmaTarihi,
            SayimMiktari = 0
        };
    }

    /// <summary>
    /// Assigns receipt sources to shortage rows first-in-first-out within each serial/lot and ERP
    /// location group. Receipts with remaining quantity are ordered by receipt date, then id, and
    /// kullanilan tracks how much of each receipt the group has taken so far.
    /// </summary>
    private static void KaynaklariDoldur(SayimEmriSatiri satir, List<SeriLotGirisHareketi> girisHareketleri)
    {
        foreach (var grup in satir.Izlemeler.GroupBy(x => new ERPAnahtar(x.SeriLotId, x.ERPStokYeriId)))
        {
            var hareketler = girisHareketleri.Where(x => x.SeriLotId == grup.Key.SeriLotId &&
                                                         x.StokYeriId == grup.Key.ERPStokYeriId &&
                                                         x.KalanMiktar > MiktarEsigi)
                                             .OrderBy(x => x.GirisFisTarihi)
                                             .ThenBy(x => x.Id)
                                             .ToList();
            var kullanilan = hareketler.ToDictionary(x => x.Id, _ => 0d);
            var korunacak = new List<SayimEmriSatiriIzleme>();

            // First pass: a row keeps its sources when they sum to its shortage and each one
            // points to a listed receipt with room left; kept sources are reserved before any
            // refilling, so refilled rows cannot take the same quantity again.
            foreach (var izleme in grup.Where(x => x.SayimEksigiMiktari > MiktarEsigi))
            {
                var mevcutYeterli = izleme.Kaynaklar.Count > 0 &&
                                    Math.Abs(izleme.Kaynaklar.Sum(x => x.Miktar) - izleme.SayimEksigiMiktari) <= MiktarEsigi &&
                                    izleme.Kaynaklar.All(k => hareketler.Any(h => h.Id == k.KaynakSeriLotHareketiErpId &&
                                                                                  h.KalanMiktar - kullanilan[h.Id] >= k.Miktar - MiktarEsigi));

                if (mevcutYeterli)
                {
                    izleme.Kaynaklar.ForEach(k => kullanilan[k.KaynakSeriLotHareketiErpId] += k.Miktar);
                    continue;
                }

                korunacak.Add(izleme);
            }

            // Second pass refills every other shortage row from the oldest receipts. With receipts
            // A (remaining 5) and B (remaining 8), a kept row holding 3 of A, and a row short by
            // 7, the row gets 2 from A and 5 from B. When receipts run out, the row keeps a
            // partial set that sums to less than its shortage.
            foreach (var izleme in korunacak)
            {
                izleme.Kaynaklar.Clear();
                var kalan = izleme.SayimEksigiMiktari;
                foreach (var hareket in hareketler)
                {
                    if (kalan <= MiktarEsigi)
                    {
                        break;
                    }
                    var alinabilir = Math.Min(kalan, hareket.KalanMiktar - kullanilan[hareket.Id]);
                    if (alinabilir <= MiktarEsigi)
                    {
                        continue;
                    }
                    izleme.Kaynaklar.Add(new Models.SayimEmriSatiriIzlemeKaynak
                    {
                        KaynakStokFisSatiriErpId = hareket.GirisFisSatiriId,
                        KaynakSeriLotHareketiErpId = hareket.Id,
                        Miktar = alinabilir
                    });
                    kullanilan[hareket.Id] += alinabilir;
                    kalan -= alinabilir;
                }
            }
        }
    }


    /// <summary>
    /// Tam sayımda ambarda stoğu olmayan ama sipariş gibi malzeme hareketlerinden reserve edilmesi sebebiyle
    /// SELNOTIA Seri Lot hareketlerinde kırılımları olan malzemeleri ekler
    /// </summary>
    public void SayilmayanSeriLotlariEkle(List<SayimEmriSatiri> satirlar)
    {
        var seciliStokYerleri = SeciliStokYeriIdleri();
        if (seciliStokYerleri != null)
        {
            var malzemeIdleri = satirlar.Select(x => x.MalzemeId).Distinct().ToList();
            var toplamKirilimlar = _selnotia.MalzemeIzlemeHareketiDb.SayimIzlemeKirilimlariniBul(
                _sayimEmri.ERPVeritabani,
                _sayimEmri.FirmaNo,
                _sayimEmri.DonemNo,
                _sayimEmri.AmbarNo,
                malzemeIdleri,
                AyrilacakEmirId(),
                seciliStokYerleri);

            // Each ERP-tracked line gets one zero-count row per serial/lot and ERP location pair
            // that has breakdowns but no row yet, copied from the pair's first breakdown; the
            // recompute below then adds that pair's other keys and amounts.
            foreach (var satir in satirlar.Where(ERPIzlemeliMi))
            {
                foreach (var grup in toplamKirilimlar.Where(x => x.MalzemeId == satir.MalzemeId && (x.VaryantId ?? 0) == (satir.VaryantId ?? 0))
                                                     .GroupBy(x => new ERPAnahtar(x.SeriLotId, x.ERPStokYeriId))
                                                     .Where(x => !satir.Izlemeler.Any(y => y.SeriLotId == x.Key.SeriLotId && y.ERPStokYeriId == x.Key.ERPStokYeriId)))
                {
                    satir.Izlemeler.Add(KirilimIzlemesiOlustur(satir, grup.First()));
                }
            }

            // The recompute covers all lines and repeats distribution, removal of empty rows and
            // source filling.
            AmbarMiktarlariniGuncelle(satirlar);
            return;
        }

        // Location codes are cached per ERP location id because several lines and pairs can share
        // one; ids of 0 or less get an empty code without a lookup.
        var stokYeriBilgileri = new Dictionary<int, string>();
        foreach (var satir in satirlar)
        {
            if (!ERPIzlemeliMi(satir))
            {
                continue;
            }

            var mevcutGruplar = satir.Izlemeler.Select(x => new ERPAnahtar(x.SeriLotId, x.ERPStokYeriId)).ToHashSet();
            // Receipts with remaining quantity whose serial/lot and location pair has no row on
            // the line are added as zero-count rows. These rows have no SELNOTIA location or tracking
            // number.
            foreach (var grup in GirisHareketleriniBul(satir).Where(x => x.KalanMiktar > MiktarEsigi)
                                                             .GroupBy(x => new ERPAnahtar(x.SeriLotId, x.StokYeriId))
                                                             .Where(x => !mevcutGruplar.Contains(x.Key)))
            {
                var hareket = grup.First();
                if (!stokYeriBilgileri.TryGetValue(grup.Key.ERPStokYeriId, out var stokYeriKodu))
                {
                    stokYeriKodu = grup.Key.ERPStokYeriId > 0 ? _firmContext.LOCATION.IdIleBul(grup.Key.ERPStokYeriId)?.CODE ?? string.Empty : string.Empty;
                    stokYeriBilgileri[grup.Key.ERPStokYeriId] = stokYeriKodu;
                }

                satir.Izlemeler.Add(new SayimEmriSatiriIzleme
                {
                    MalzemeId = satir.MalzemeId,
                    BirimId = satir.BirimId,
                    SeriLotId = hareket.SeriLotId,
                    SeriLotKodu = hareket.SeriLotKodu,
                    SeriLotTuru = (short)hareket.SeriLotTuru,
                    ERPStokYeriId = grup.Key.ERPStokYeriId,
                    ERPStokYeriKodu = stokYeriKodu,
                    SonKullanmaTarihi = hareket.SonKullanmaTarihi,
                    SayimMiktari = 0
                });
            }
        }

        // Rows added here have a zero count; the recompute gives them warehouse amounts and
        // removes any left with neither amount above the tolerance.
        AmbarMiktarlariniGuncelle(satirlar);
    }

    /// <summary>
    /// Replaces one tracking row's sources with a manual choice. The row must exist on the order
    /// and have a shortage; every source needs positive receipt and slip-line ids and a positive
    /// amount; no receipt may appear twice; and the total may not exceed the shortage, though a
    /// smaller total is accepted.
    /// </summary>
    public void KaynaklariDegistir(int izlemeId, List<Models.SayimEmriSatiriIzlemeKaynak> kaynaklar)
    {
        var izleme = _sayimEmri.Satirlar.SelectMany(x => x.Izlemeler).FirstOrDefault(x => x.Id == izlemeId) ?? throw new InvalidOperationException($"İzleme satırı bulunamadı. Id: {izlemeId}");
        if (izleme.SayimEksigiMiktari <= MiktarEsigi)
        {
            throw new InvalidOperationException($"'{izleme.SeriLotKodu}' kaydında sayım eksiği olmadığı için kaynak seçilemez");
        }
        if (kaynaklar.Any(x => x.KaynakSeriLotHareketiErpId <= 0 || x.KaynakStokFisSatiriErpId <= 0))
        {
            throw new InvalidOperationException("Kaynak giriş hareketi seçilmeyen satır var");
        }
        if (kaynaklar.Any(x => x.Miktar <= 0))
        {
            throw new InvalidOperationException("Kaynak miktarı sıfırdan büyük olmalıdır");
        }
        if (kaynaklar.GroupBy(x => x.KaynakSeriLotHareketiErpId).Any(x => x.Count() > 1))
        {
            throw new InvalidOperationException("Aynı giriş hareketi birden fazla seçilemez");
        }
        var toplam = kaynaklar.Sum(x => x.Miktar);
        // The tolerance lets a total such as 2.0000005 pass against a shortage of 2.
        if (toplam > izleme.SayimEksigiMiktari + MiktarEsigi)
        {
            throw new InvalidOperationException($"Kaynak toplam miktarı ({toplam}) sayım eksiği miktarından ({izleme.SayimEksigiMiktari}) büyük olamaz");
        }

        // New objects linked to the row's id are stored; on a later recompute KaynaklariDoldur
        // keeps them only if they still cover the whole shortage.
        izleme.Kaynaklar = kaynaklar.Select(x => new Models.SayimEmriSatiriIzlemeKaynak
        {
            SayimEmriSatiriIzlemeId = izleme.Id,
            KaynakStokFisSatiriErpId = x.KaynakStokFisSatiriErpId,
            KaynakSeriLotHareketiErpId = x.KaynakSeriLotHareketiErpId,
            Miktar = x.Miktar,
        }).ToList();
    }

    /// <summary>
    /// ERP malzeme izleme hareketlerini oluşturur
    /// </summary>
    public void MalzemeIzlemeHareketleriniOlustur()
    {
        // A surplus becomes an entry movement for the surplus amount; a shortage gets a movement
        // on the row only under SELNOTIACikisHareketiGerekirMi; a row with neither loses its
        // movement.
        foreach (var satir in _sayimEmri.Satirlar)
        {
            foreach (var izleme in satir.Izlemeler)
            {
                if (izleme.SayimFazlasiMiktari > 0)
                {
                    // The existing movement object is passed in and reused, so a rerun updates it
                    // instead of creating another.
                    izleme.MalzemeIzlemeHareketi = IzlemeHareketiOlustur(satir,
                                                                        izleme,
                                                                        Models.MalzemeIzlemeHareketiTuru.Giris,
                                                                        izleme.SayimFazlasiMiktari,
                                                                        izleme.MalzemeIzlemeHareketi);
                }
                else if (SELNOTIACikisHareketiGerekirMi(satir, izleme))
                {
                    izleme.MalzemeIzlemeHareketi = IzlemeHareketiOlustur(satir,
                                                                        izleme,
                                                                        Models.MalzemeIzlemeHareketiTuru.Cikis,
                                                                        izleme.SayimEksigiMiktari,
                                                                        izleme.MalzemeIzlemeHareketi);
                }
                else
                {
                    izleme.MalzemeIzlemeHareketi = null;
                }

                // Each source gets its own exit movement for its amount while the row has a
                // shortage; otherwise its movement is cleared.
                foreach (var kaynak in izleme.Kaynaklar)
                {
                    kaynak.MalzemeIzlemeHareketi = izleme.SayimEksigiMiktari > 0
                                                 ? IzlemeHareketiOlustur(satir,
                                                                        izleme,
                                                                        Models.MalzemeIzlemeHareketiTuru.Cikis,
                                                                        kaynak.Miktar,
                                                                        kaynak.MalzemeIzlemeHareketi)
                                                 : null;
                }
            }
        }
    }

    /// <summary>
    /// An exit movement on the row itself is made only for lines that are not ERP tracked, have a
    /// shortage, and carry an SELNOTIA location or tracking number. ERP-tracked shortages are recorded
    /// through source movements instead.
    /// </summary>
    public static bool SELNOTIACikisHareketiGerekirMi(SayimEmriSatiri satir,
                                                  SayimEmriSatiriIzleme izleme)
    {
        // A null SELNOTIA location fails the > 0 test, so a qualifying row needs either a positive
        // location or a non-empty tracking number.
        return !ERPIzlemeliMi(satir) && izleme.SayimEksigiMiktari > 0 && (izleme.SELNOTIAStokYeriId > 0 || !string.IsNullOrEmpty(izleme.IzlemeNumarasi));
    }

    /// <summary>
    /// Yazdırma öncesinde mevcut malzeme izleme hareketlerini siler
    /// </summary>
    public void MalzemeIzlemeHareketleriniSil()
    {
        // Clears both row and source movements, which MalzemeIzlemeHareketleriniOlustur rebuilds.
        foreach (var izleme in _sayimEmri.Satirlar.SelectMany(x => x.Izlemeler))
        {
            izleme.MalzemeIzlemeHareketi = null;
            izleme.Kaynaklar.ForEach(x => x.MalzemeIzlemeHareketi = null);
        }
    }

    /// <summary>
    /// Reuses mevcut when given, so the caller's object keeps its identity while every listed field
    /// is overwritten. Factors come from the line, so the base-unit amount is miktar / Carpan1 *
    /// Carpan2, for example 3 boxes with factors 1 and 12 give 36.
    /// </summary>
    private Models.MalzemeIzlemeHareketi IzlemeHareketiOlustur(SayimEmriSatiri satir,
                                                         SayimEmriSatiriIzleme izleme,
                                                         Models.MalzemeIzlemeHareketiTuru tur,
                                                         double miktar,
                                                         Models.MalzemeIzlemeHareketi? mevcut)
    {
        var hareket = mevcut ?? new Models.MalzemeIzlemeHareketi();
        hareket.ERPVeritabani = _sayimEmri.ERPVeritabani;
        hareket.FirmaNo = _sayimEmri.FirmaNo;
        hareket.DonemNo = _sayimEmri.DonemNo;
        hareket.Tur = tur;
        // Movement dates take the order's date, not the current time.
        hareket.Tarih = _sayimEmri.Tarih;
        hareket.MalzemeId = izleme.MalzemeId;
        hareket.VaryantId = satir.VaryantId;
        hareket.SeriLotId = izleme.SeriLotId;
        hareket.SeriLotTuru = izleme.SeriLotTuru;
        hareket.SeriLotKodu = izleme.SeriLotKodu;
        hareket.ERPStokYeriId = izleme.ERPStokYeriId;
        hareket.ERPStokYeriKodu = izleme.ERPStokYeriKodu;
        hareket.SELNOTIAStokYeriId = izleme.SELNOTIAStokYeriId;
        hareket.IzlemeNumarasi = izleme.IzlemeNumarasi;
        hareket.BirimId = izleme.BirimId;
        hareket.Miktar = miktar;
        hareket.AnaBirimMiktari = miktar / satir.Carpan1 * satir.Carpan2;
        hareket.Carpan1 = satir.Carpan1;
        hareket.Carpan2 = satir.Carpan2;
        hareket.AmbarNo = _sayimEmri.AmbarNo;
        hareket.SonKullanmaTarihi = izleme.SonKullanmaTarihi;
        return hareket;
    }

    /// <summary>
    /// Miktar hesaplaması ve eksik/fazla belirlemesi başka işlemlerdeki ambar hareketlerine göre yapılmaktadır
    /// Emir oluşturulduktan sonra ambardaki miktarlar değiştiyse eksik/fazla fişe dönüşmelidir
    /// Bu kontrol için ambar miktarı hesaplanır ve sayım emirindeki miktarlarla karşılaştırılır
    /// </summary>
    public List<string> DegisenAmbarMiktarlariniBul()
    {
        // Recomputes each line's warehouse amount the same way AmbarMiktarlariniGuncelle does and
        // reports lines whose stored amount differs; only line totals are compared, not tracking
        // rows.
        var hatalar = new List<string>();
        var malzemeIdleri = _sayimEmri.Satirlar.Select(x => x.MalzemeId).Distinct().ToList();
        // An order without lines returns an empty list before any query is made.
        if (malzemeIdleri.Count == 0)
        {
            return hatalar;
        }

        var seciliStokYerleri = SeciliStokYeriIdleri();
        if (seciliStokYerleri != null)
        {
            var kirilimlar = _selnotia.MalzemeIzlemeHareketiDb.SayimIzlemeKirilimlariniBul(
                _sayimEmri.ERPVeritabani,
                _sayimEmri.FirmaNo,
                _sayimEmri.DonemNo,
                _sayimEmri.AmbarNo,
                malzemeIdleri,
                AyrilacakEmirId(),
                seciliStokYerleri);

            foreach (var satir in _sayimEmri.Satirlar)
            {
                var toplamAmbarMiktari = kirilimlar.Where(x => x.MalzemeId == satir.MalzemeId && (x.VaryantId ?? 0) == (satir.VaryantId ?? 0))
                                                   .Sum(x => x.AnaBirimMiktari);
                var ambarMiktari = BirimCarpaniBul(satir).AltBirimMiktariniHesapla(toplamAmbarMiktari);
                // The check uses 0.0001, coarser than MiktarEsigi, so a drift of 0.00005 is not
                // reported.
                if (Math.Abs(ambarMiktari - satir.AmbarMiktari) > 0.0001)
                {
                    hatalar.Add($"{satir.MalzemeKodu} (Beklenen: {satir.AmbarMiktari}, Güncel: {ambarMiktari})");
                }
            }

            return hatalar;
        }

        var malzemeAmbarStokMiktarlari = _periodContext.GNTOTST.ViewBul(new MalzemeAmbarMiktariFiltre
        {
            MalzemeIdleri = malzemeIdleri,
            AmbarNo = _sayimEmri.AmbarNo
        });

        foreach (var satir in _sayimEmri.Satirlar)
        {
            // As when the line was built, the first view row with the material is used, so all
            // variant lines of one material are compared with the same amount, and a missing
            // material counts as 0.
            var ambarMiktari = BirimCarpaniBul(satir).AltBirimMiktariniHesapla(malzemeAmbarStokMiktarlari.FirstOrDefault(x => x.MalzemeId == satir.MalzemeId)?.GercekStokMiktari ?? 0);
            if (Math.Abs(ambarMiktari - satir.AmbarMiktari) > 0.0001)
            {
                hatalar.Add($"{satir.MalzemeKodu} (Beklenen: {satir.AmbarMiktari}, Güncel: {ambarMiktari})");
            }
        }
        return hatalar;
    }

    /// <summary>
    /// Reads receipts for the line's material and unit in the order's warehouse and keeps only
    /// those of the line's variant, where a null variant matches 0.
    /// </summary>
    private List<SeriLotGirisHareketi> GirisHareketleriniBul(SayimEmriSatiri satir)
    {
        return _periodContext.Services.SeriLot
                             .SeriLotStokYeriGirisHareketleriniBul(satir.MalzemeId, satir.BirimId, _sayimEmri.AmbarNo, 0, false)
                             .Where(x => x.VaryantId == (satir.VaryantId ?? 0))
                             .ToList();
    }

    /// <summary>
    /// Finds the factor for the line's own unit; a missing factor throws and aborts the whole
    /// calculation that asked for it.
    /// </summary>
    private SOLRETOR.Logo.Views.MalzemeBirimCarpani BirimCarpaniBul(SayimEmriSatiri satir)
    {
        return _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(satir.MalzemeId, satir.BirimId) ?? throw new InvalidOperationException($"Malzeme birim çarpanı bulunamadı. MalzemeId: {satir.MalzemeId}, BirimId: {satir.BirimId}");
    }
}
