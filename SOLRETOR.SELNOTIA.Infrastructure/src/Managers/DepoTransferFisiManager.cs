/*
 * Edits one warehouse transfer slip held in memory: it adds and removes material on rows, splits
 * rows, records serial/lot tracking lines with box and pallet links, and assigns stock locations
 * to those lines. Most public methods change the DepoTransferFisi given to the constructor in
 * place, and row inserts and deletes renumber SiraNo as position plus one from the change onward.
 * Adds go through MalzemeEkleAsync, which resolves packages, checks production consumption and the
 * planning rule, then spreads the amount over rows before MalzemeEkleInternalAsync updates or
 * creates a row and KoliPaletMalzemeIzlemeMiktariEkle writes tracking lines. Barcode methods
 * decode first and then call the same add, remove or location paths. The slip's Islem decides
 * whether amounts land in PlanlamaMiktari (planning) or Miktar (control), and
 * MalzemeIzlemeHareketiBilgileriniDoldur turns every tracking line into an exit and entry movement
 * pair.
 */
using SOLRETOR.Logo;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Views;
using SOLRETOR.SELNOTIA.ApplicationCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Text.Barcode;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;
using SOLRETOR.SELNOTIA.Infrastructure.Repositories;
using SOLRETOR.VELNONIX.API.SDK;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MalzemeIzlemeTuru = SOLRETOR.SELNOTIA.ApplicationCore.Models.MalzemeIzlemeTuru;

namespace SOLRETOR.SELNOTIA.Infrastructure.Managers
{
    /// <summary>
    /// One instance works on one slip; callers read the edited slip back through Get.
    /// </summary>
    public class DepoTransferFisiManager
    {
        /// <summary>
        /// Unit of work used for ERP contexts, user parameters and the SELNOTIA repositories for
        /// packages, locations, tracking movements, control numbers and consumption links.
        /// </summary>
        private readonly SELNOTIAUnitOfWork _selnotia;
        /// <summary>
        /// Copied from the slip in the constructor and passed to the barcode, package and location
        /// lookups so they search the slip's own database, firm and period.
        /// </summary>
        private readonly string _erpVeritabani;
        private readonly short _firmaNo;
        private readonly short _donemNo;
        /// <summary>
        /// May be null; only the production-consumption path reads it, and that path throws when it
        /// is missing.
        /// </summary>
        private readonly VELNONIXApiClient _velnonix;
        /// <summary>
        /// The slip every method edits; Get returns this same object, so changes are visible to the
        /// caller without copying.
        /// </summary>
        private readonly DepoTransferFisi _depoTransferFisi;
        /// <summary>
        /// Resolved once in the constructor; the new-row path and BirimDegistir fetch the firm
        /// context again through _selnotia instead of reading this field.
        /// </summary>
        private readonly FirmContext _firmContext;
        private readonly PeriodContext _periodContext;
        /// <summary>
        /// When true, the TerminalYeniFisSatiriEklemeYeri user parameter can put new rows at the
        /// top instead of after the last main row.
        /// </summary>
        private readonly bool _isTerminal;
        /// <summary>
        /// Key for KullaniciParametreleriniAl; user parameters are read again on each call that
        /// needs them rather than kept here.
        /// </summary>
        private readonly int _kullaniciId;

        /// <summary>
        /// Contexts are resolved from the slip's own ERPVeritabani, FirmaNo and DonemNo, so the
        /// manager stays bound to that slip's firm and period for its whole life.
        /// </summary>
        public DepoTransferFisiManager(SELNOTIAUnitOfWork selnotia, VELNONIXApiClient velnonix, DepoTransferFisi depoTransferFisi, bool isTerminal, int kullaniciId)
        {
            _selnotia = selnotia;
            _velnonix = velnonix;

            _erpVeritabani = depoTransferFisi.ERPVeritabani;
            _firmaNo = depoTransferFisi.FirmaNo;
            _donemNo = depoTransferFisi.DonemNo;
            _depoTransferFisi = depoTransferFisi;
            _firmContext = _selnotia.GetERPContext(_erpVeritabani).GetFirmContext(_firmaNo);
            _periodContext = _firmContext.GetPeriodContext(_donemNo);
            _isTerminal = isTerminal;

            _kullaniciId = kullaniciId;
        }

        /// <summary>
        /// Clone source for SatirAyir; the slip is not changed until the caller inserts the copy.
        /// </summary>
        DepoTransferFisSatiri SatirKopyala(int indeks)
        {
            // İstenilen sıra numarasındaki satırın kopyasını al
            return _depoTransferFisi.Satirlar[indeks].Clone();
        }

        /// <summary>
        /// Splits miktar off row indeks into a clone placed right after it and returns the clone.
        /// The planned part moves only up to what the row had: with Miktar 10, PlanlamaMiktari 8
        /// and miktar 5, the original keeps 5 and 3 while the clone gets 5 and 5.
        /// </summary>
        public DepoTransferFisSatiri SatirAyir(int indeks, double miktar)
        {
            DepoTransferFisSatiri planlananFisiSatiri = _depoTransferFisi.Satirlar[indeks];

            int index = indeks;
            // index starts at indeks and is advanced past it, so the clone is inserted at indeks +
            // 1, directly after its source.
            List<DepoTransferFisSatiri> yeniSatirlar = new List<DepoTransferFisSatiri>() { SatirKopyala(index++) };
            DepoTransferFisSatiri fisSatiri = yeniSatirlar[0];

            // Renumbering starts at the clone's position; rows before it keep their SiraNo.
            int indeks2 = index;

            // Math.Min caps the moved planned amount at what the row had: planned 3 and miktar 5
            // move only 3, leaving the original with 0 planned.
            double ayrilanPlanlamaMiktari = Math.Min(planlananFisiSatiri.PlanlamaMiktari, miktar);
            planlananFisiSatiri.Miktar -= miktar;                          // Planlanan fişti miktarını düşür
            planlananFisiSatiri.PlanlamaMiktari -= ayrilanPlanlamaMiktari;

            fisSatiri.Miktar = miktar;
            fisSatiri.PlanlamaMiktari = ayrilanPlanlamaMiktari;

            // Yeni satırları fişe ekle
            foreach (DepoTransferFisSatiri satir in yeniSatirlar)
            {
                _depoTransferFisi.Satirlar.Insert(index++, satir);
            }

            // Sonraki satırların sıra numarasını yeniden düzenle
            for (int i = indeks2; i < _depoTransferFisi.Satirlar.Count; i++)
            {
                _depoTransferFisi.Satirlar[i].SiraNo = (short)(i + 1);
            }

            return fisSatiri;
        }

        /// <summary>
        /// Adds the same miktar and info for each id in order and returns the rows touched. The
        /// shared bilgiler object is rewritten by KoliPaletBilgileriniBelirle on the first call, so
        /// later ids reuse the packages resolved then; an exception stops the loop with earlier ids
        /// already added.
        /// </summary>
        public async Task<List<DepoTransferFisSatiri>> MalzemeEkleAsync(IEnumerable<int> malzemeIdleri, double miktar, DepoTransferFisiManagerMalzemeEkleBilgiler bilgiler)
        {
            List<DepoTransferFisSatiri> satirlar = new List<DepoTransferFisSatiri>();

            foreach (int malzemeId in malzemeIdleri)
            {
                DepoTransferFisSatiri fisSatiri = await MalzemeEkleAsync(malzemeId, miktar, bilgiler);
                satirlar.Add(fisSatiri);
            }

            return satirlar;
        }

        /// <summary>
        /// Replaces the package ids in bilgiler with resolved ones: exit ids only when given, entry
        /// ids from the given id or, when AcikGirisKoliPaletiKullan allows, from the slip's single
        /// open box or pallet. An unknown id throws, more than one open package throws, and no
        /// match leaves null.
        /// </summary>
        private void KoliPaletBilgileriniBelirle(DepoTransferFisiManagerMalzemeCikarBilgiler bilgiler)
        {
            bilgiler.CikisKoliId = CikisKolisiBul(bilgiler.CikisKoliId)?.Id;
            bilgiler.CikisPaletId = CikisPaletiBul(bilgiler.CikisPaletId)?.Id;
            bilgiler.GirisKoliId = GirisKolisiBul(bilgiler.GirisKoliId, bilgiler.AcikGirisKoliPaletiKullan)?.Id;
            bilgiler.GirisPaletId = GirisPaletiBul(bilgiler.GirisPaletId, bilgiler.AcikGirisKoliPaletiKullan)?.Id;
        }

        /// <summary>
        /// Amounts at or below this count as zero in the add loop, the location loops and the
        /// package-content filter, so floating leftovers such as 1e-9 after unit conversion end
        /// them.
        /// </summary>
        private const double StokYeriAtamaTolerans = 1e-6;

        /// <summary>
        /// Entry point for adding one material. It resolves packages, rejects a production
        /// consumption already used, enforces the planning-only rule, then adds the amount in one
        /// or more passes and returns the row touched by the last pass.
        /// </summary>
        public async Task<DepoTransferFisSatiri> MalzemeEkleAsync(int malzemeId, double miktar, DepoTransferFisiManagerMalzemeEkleBilgiler bilgiler)
        {
            KoliPaletBilgileriniBelirle(bilgiler);

            if (bilgiler.UretimSarfId > 0)
                UretimSarfKullanimKontroluYap(bilgiler.UretimSarfId.Value);

            PlanlamadaOlmayanMalzemeKontroluYap(malzemeId, bilgiler);

            // Spreading over planned rows happens only while controlling a transfer and not for
            // production consumption; otherwise the loop runs once with the full amount.
            bool planlamayaGoreDagit = _depoTransferFisi.Islem == DepoTransferFisiIslem.Kontrol
                && !(bilgiler.UretimSarfId > 0);

            DepoTransferFisSatiri result = null;

            // Each pass picks a row, takes what it still needs and loops while more than the
            // tolerance is left. Example: rows planned 10 with 6 done and planned 5 with 0 done;
            // adding 7 gives 4 to the first row and 3 to the second.
            do
            {
                int mevcutSatirIndeksi = MevcutSatirIndeksiBul(malzemeId, bilgiler, planlamayaGoreDagit);

                double satiraEklenecekMiktar = miktar;

                if (planlamayaGoreDagit && mevcutSatirIndeksi >= 0)
                {
                    DepoTransferFisSatiri mevcutSatir = _depoTransferFisi.Satirlar[mevcutSatirIndeksi];

                    // Remaining need is measured in the row's unit and converted to the unit being
                    // added before capping; when nothing is left or the conversion gives zero, the
                    // whole remaining amount goes to this row.
                    double kalanPlanlanMiktar = Math.Max(0, mevcutSatir.PlanlamaMiktari - mevcutSatir.Miktar);
                    if (kalanPlanlanMiktar > 0)
                    {
                        int eklenenMiktarBirimId = bilgiler.BirimId > 0 ? bilgiler.BirimId.Value : mevcutSatir.BirimId;
                        double kalanPlanlanMiktarEklemeBirimine = BirimMiktariniCevir(malzemeId, mevcutSatir.BirimId, eklenenMiktarBirimId, kalanPlanlanMiktar);
                        if (kalanPlanlanMiktarEklemeBirimine > 0)
                        {
                            satiraEklenecekMiktar = Math.Min(kalanPlanlanMiktarEklemeBirimine, miktar);
                        }
                    }
                }

                // The loop counter stays in the caller's unit; MalzemeEkleInternalAsync converts
                // only its own copy of the amount to the row's unit.
                miktar -= satiraEklenecekMiktar;

                result = await MalzemeEkleInternalAsync(mevcutSatirIndeksi, malzemeId, satiraEklenecekMiktar, bilgiler);

            } while (miktar > StokYeriAtamaTolerans);

            // When the amount is split over several rows, only the last row is returned.
            return result;
        }

        /// <summary>
        /// Returns -1 to force a new row when YeniSatirOlustur is set. With priority on, the first
        /// matching row whose Miktar is still below PlanlamaMiktari wins; otherwise, or when none
        /// qualifies, the first row with the same material that bilgiler.EslesiyorMu accepts.
        /// </summary>
        private int MevcutSatirIndeksiBul(int malzemeId, DepoTransferFisiManagerMalzemeEkleBilgiler bilgiler, bool planlamasiTamamlanmamisSatirOncelikli)
        {
            if (bilgiler.YeniSatirOlustur)
                return -1;

            if (planlamasiTamamlanmamisSatirOncelikli)
            {
                // Eşleşen ve henüz planlama miktarı tamamlanmamış satır
                int planIndeksi = _depoTransferFisi.Satirlar.FindIndex(x =>
                         x.MalzemeId == malzemeId &&
                         x.Miktar < x.PlanlamaMiktari &&
                         bilgiler.EslesiyorMu(x));

                if (planIndeksi >= 0)
                    return planIndeksi;
            }

            // -1 here means no matching row, which makes the caller build a new one.
            return _depoTransferFisi.Satirlar.FindIndex(x => x.MalzemeId == malzemeId && bilgiler.EslesiyorMu(x));
        }

        /// <summary>
        /// Converts through the material's main unit: source amount to main unit, then main unit to
        /// target. Equal ids return the input as is without any factor lookup.
        /// </summary>
        private double BirimMiktariniCevir(int malzemeId, int kaynakBirimId, int hedefBirimId, double miktar)
        {
            if (kaynakBirimId == hedefBirimId)
                return miktar;

            MalzemeBirimCarpani kaynakBirimCarpani = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(malzemeId, kaynakBirimId);
            MalzemeBirimCarpani hedefBirimCarpani = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(malzemeId, hedefBirimId);

            double anaBirimMiktar = kaynakBirimCarpani.AnaBirimMiktariniHesapla(miktar);
            return hedefBirimCarpani.AltBirimMiktariniHesapla(anaBirimMiktar);
        }

        /// <summary>
        /// Returns true only in control mode, telling callers to record tracking for the added
        /// amount. Planning mode and production consumption raise PlanlamaMiktari, a consumption
        /// added in control mode raises both planned and counted amounts, and any other Islem
        /// without consumption changes nothing.
        /// </summary>
        private bool SatirMiktariniArttir(DepoTransferFisSatiri satir, double miktar, bool uretimSarf)
        {
            // Üretim sarfından ya da planlama işleminde planlama miktarını arttır
            if (uretimSarf || _depoTransferFisi.Islem == DepoTransferFisiIslem.Planlama)
            {
                satir.PlanlamaMiktari += miktar;
            }

            // Depo transfer işleminde işlenen miktarı arttır ve izleme hareketlerinin eklenmesini sağla
            if (_depoTransferFisi.Islem == DepoTransferFisiIslem.Kontrol)
            {
                satir.Miktar += miktar;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Applies only in control mode without production consumption, and only when the user's
        /// DepoTransferPlanlamadaOlmayanMalzemeKontrolIslemindeEkleyemez parameter is on; the
        /// material must then already be planned on some row.
        /// </summary>
        private void PlanlamadaOlmayanMalzemeKontroluYap(int malzemeId, DepoTransferFisiManagerMalzemeEkleBilgiler bilgiler)
        {
            if (_depoTransferFisi.Islem != DepoTransferFisiIslem.Kontrol || bilgiler.UretimSarfId > 0)
                return;

            KullaniciParametreleri selnotiaParametreleri = _selnotia.KullaniciParametreleriniAl(_kullaniciId);

            if (!selnotiaParametreleri.DepoTransferPlanlamadaOlmayanMalzemeKontrolIslemindeEkleyemez)
                return;

            // Variant ids compare with null read as 0, so a row with no variant matches an add
            // with no variant or variant 0.
            bool sonuc = _depoTransferFisi.Satirlar.Any(x => x.MalzemeId == malzemeId &&
                x.VaryantId.GetValueOrDefault() == bilgiler.VaryantId.GetValueOrDefault() &&
                x.PlanlamaMiktari > 0);

            if (sonuc == false)
            {
                throw new InvalidOperationException("Planlamada olmayan malzeme eklenemez");
            }
        }

        /// <summary>
        /// A non-negative satirIndeksi updates that row; -1 builds a new row from ERP item, unit
        /// set and variant data. Either way SatirMiktariniArttir decides which amount grows and
        /// whether a tracking line is written.
        /// </summary>
        private async Task<DepoTransferFisSatiri> MalzemeEkleInternalAsync(int satirIndeksi, int malzemeId, double miktar, DepoTransferFisiManagerMalzemeEkleBilgiler bilgiler)
        {
            if (satirIndeksi >= 0)
            {
                DepoTransferFisSatiri satir = _depoTransferFisi.Satirlar[satirIndeksi];

                // Blank codes and tracking number on an existing row are filled from bilgiler
                // while non-blank values are kept, so the first add that supplies them decides.
                if (string.IsNullOrWhiteSpace(satir.HareketOzelKodu))
                    satir.HareketOzelKodu = bilgiler.HareketOzelKodu;

                if (string.IsNullOrWhiteSpace(satir.HareketOzelKodu2))
                    satir.HareketOzelKodu2 = bilgiler.HareketOzelKodu2;

                if (string.IsNullOrWhiteSpace(satir.GirisCikisIzlemeNumarasi))
                    satir.GirisCikisIzlemeNumarasi = bilgiler.GirisCikisIzlemeNumarasi;

                // Eklenecek miktarı satırın birimine göre hesapla
                if (bilgiler.BirimId > 0 && satir.BirimId != bilgiler.BirimId.Value)
                {
                    // Converting before both the consumption link and the amount increase keeps
                    // both in the row's unit, passing through the main unit in
                    // BirimMiktariniCevir.
                    miktar = BirimMiktariniCevir(satir.MalzemeId, bilgiler.BirimId.Value, satir.BirimId, miktar);
                }

                // Üretim sarf bilgisini ekle
                if (bilgiler.UretimSarfId > 0)
                {
                    await UretimSarfEkleAsync(satir, bilgiler.UretimSarfId.Value, miktar);
                }

                // The tracking line is recorded against the same row index with the converted
                // amount.
                if (SatirMiktariniArttir(satir, miktar, bilgiler.UretimSarfId > 0))
                {
                    MalzemeIzlemeMiktariEkle(satirIndeksi, miktar, bilgiler);
                }

                return satir;
            }

            // New-row path: the item must exist and have a unit set and a main unit (MAINUNIT ==
            // 1), a given variant must exist, and the target unit and its factors must be found;
            // each missing piece throws before the slip is touched.
            FirmContext firmContext = _selnotia.GetERPContext(_erpVeritabani).GetFirmContext(_firmaNo);

            LG_FFF_ITEMS malzeme = firmContext.ITEMS.IdIleBul(malzemeId) ??
                 throw new InvalidOperationException($"Malzeme bulunamadı. Id: {malzemeId}");

            if (malzeme.UNITSETREF == 0)
                throw new InvalidOperationException($"Malzeme birim seti bulunamadı. Id: {malzemeId}");

            List<LG_FFF_UNITSETL> birimler = firmContext.UNITSETL.BirimSetiReferansiIleBul(malzeme.UNITSETREF);

            LG_FFF_UNITSETL anaBirim = birimler.FirstOrDefault(x => x.MAINUNIT == 1) ??
                throw new InvalidOperationException($"Ana birim bulunamadı. Malzeme Id: {malzemeId}");

            MalzemeBirimCarpani anaBirimCarpani = firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(malzemeId, anaBirim.LOGICALREF);

            LG_FFF_VARIANT varyant = bilgiler.VaryantId > 0 ?
                firmContext.VARIANT.IdIleBul(bilgiler.VaryantId.Value) : null;

            if (bilgiler.VaryantId > 0 && varyant == null)
            {
                throw new InvalidOperationException($"Varyant bulunamadı. Malzeme Id: {malzemeId}. Varyant Id: {bilgiler.VaryantId}");
            }

            // Without BirimId the amount is taken as already being in the main unit; with one,
            // that unit must belong to the item's unit set or the next check throws.
            LG_FFF_UNITSETL hedefBirim = bilgiler.BirimId > 0 ?
                birimler.FirstOrDefault(x => x.LOGICALREF == bilgiler.BirimId.Value) :
                anaBirim;

            if (hedefBirim == null)
            {
                throw new InvalidOperationException($"Hedef birim bulunamadı. Malzeme Id: {malzemeId}. Birim Id: {bilgiler.BirimId}");
            }

            MalzemeBirimCarpani hedefBirimCarpani = firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(malzemeId, hedefBirim.LOGICALREF);

            if (hedefBirimCarpani == null)
            {
                throw new InvalidOperationException($"Hedef birim çarpanı bulunamadı. Malzeme Id: {malzemeId}. Birim Id: {hedefBirim.LOGICALREF}");
            }

            // With DepoTransferYeniSatirBiriminiAnaBirimeCevir on, new rows use the main unit
            // whatever unit was scanned.
            KullaniciParametreleri selnotiaParametreleri = _selnotia.KullaniciParametreleriniAl(_kullaniciId);

            // Ana biriminde çalışılacaksa ana birimi ata
            if (selnotiaParametreleri.DepoTransferYeniSatirBiriminiAnaBirimeCevir)
            {
                hedefBirim = anaBirim;
                hedefBirimCarpani = anaBirimCarpani;
            }

            // Satıra ana birim girilecekse miktarı çevir
            if (bilgiler.BirimId > 0 && hedefBirim.LOGICALREF != bilgiler.BirimId)
            {
                // Runs only when the row unit differs from the scanned unit, that is when the
                // main-unit parameter replaced it; the amount goes scanned unit to main unit to
                // row unit.
                double anaBirimMiktar = firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(malzemeId, bilgiler.BirimId.Value).AnaBirimMiktariniHesapla(miktar);
                miktar = hedefBirimCarpani.AltBirimMiktariniHesapla(anaBirimMiktar);
            }

            // Alt satır olmayan son satırı bul
            int sonSatirIndeksi = _depoTransferFisi.Satirlar.FindLastIndex(x => x.FisAltSatiri == false);
            // New rows go after the last row that is not a sub-row (FisAltSatiri), so trailing
            // sub-rows end up below it; with no main rows FindLastIndex gives -1 and the row goes
            // first.
            int yeniSatirIndeksi = sonSatirIndeksi + 1;

            // Terminal users with IlkSatir get new rows at the top, which pushes every other row
            // down and renumbers them all.
            if (_isTerminal && selnotiaParametreleri.TerminalYeniFisSatiriEklemeYeri == TerminalYeniFisSatiriEklemeYeri.IlkSatir)
                yeniSatirIndeksi = 0;

            // Starts with zero amounts and the slip-level warehouses; SatirMiktariniArttir sets
            // the real amount after insertion and renumbering. The Guid is stored as an uppercase
            // string.
            DepoTransferFisSatiri fisSatiri = new DepoTransferFisSatiri
            {
                FisAltSatiri = false,
                SiraNo = (short)(yeniSatirIndeksi + 1),
                MalzemeId = malzeme.LOGICALREF,
                MalzemeKodu = malzeme.CODE,
                MalzemeAciklamasi = malzeme.NAME,
                MalzemeAciklamasi2 = malzeme.NAME3,
                MalzemeAciklamasi3 = malzeme.NAME4,
                BirimSetiId = malzeme.UNITSETREF,
                BirimId = hedefBirim.LOGICALREF,
                Birim = hedefBirim.CODE,
                Carpan1 = hedefBirimCarpani.Carpan1,
                Carpan2 = hedefBirimCarpani.Carpan2,
                Izleme = malzeme.TRACKTYPE.Cast<MalzemeIzlemeTuru>(),
                StokYeriTakibi = malzeme.LOCTRACKING == 1,
                Varyantli = malzeme.CANCONFIGURE == 1,
                VaryantId = varyant?.LOGICALREF,
                VaryantKodu = varyant?.CODE ?? string.Empty,
                Miktar = 0,
                PlanlamaMiktari = 0,
                GirisAmbarNo = _depoTransferFisi.GirisAmbarNo,
                GirisAmbarAdi = _depoTransferFisi.GirisAmbarAdi,
                CikisAmbarNo = _depoTransferFisi.CikisAmbarNo,
                CikisAmbarAdi = _depoTransferFisi.CikisAmbarAdi,
                HareketOzelKodu = bilgiler.HareketOzelKodu,
                HareketOzelKodu2 = bilgiler.HareketOzelKodu2,
                GirisCikisIzlemeNumarasi = bilgiler.GirisCikisIzlemeNumarasi,
                Guid = Guid.NewGuid().ToString().ToUpper()
            };

            _depoTransferFisi.Satirlar.Insert(yeniSatirIndeksi, fisSatiri);

            // Üretim sarf bilgisini ekle
            if (bilgiler.UretimSarfId > 0)
            {
                await UretimSarfEkleAsync(fisSatiri, bilgiler.UretimSarfId.Value, miktar);
            }

            // Sonraki satırların sıra numarasını yeniden düzenle
            for (int i = yeniSatirIndeksi + 1; i < _depoTransferFisi.Satirlar.Count; i++)
            {
                _depoTransferFisi.Satirlar[i].SiraNo = (short)(i + 1);
            }

            // Tracking uses yeniSatirIndeksi, which still points at the new row because nothing
            // between the insert and here reorders the list.
            if (SatirMiktariniArttir(fisSatiri, miktar, bilgiler.UretimSarfId > 0))
            {
                MalzemeIzlemeMiktariEkle(yeniSatirIndeksi, miktar, bilgiler);
            }

            return fisSatiri;
        }

        /// <summary>
        /// Links a production consumption to the row, storing the production id and number, the
        /// consumption's own total and the part added here in the row's unit.
        /// </summary>
        private async Task UretimSarfEkleAsync(DepoTransferFisSatiri satir, int uretimSarfId, double miktar)
        {
            // Production consumption needs the VELNONIX client. A manager built without one fails on
            // any consumption add.
            if (_velnonix == null)
                throw new InvalidOperationException("VELNONIX ayarları yapılmadığı için işlem yapılamaz");

            UretimSarf uretimSarf = await _velnonix.UretimSarfAsync(uretimSarfId) ??
                throw new InvalidOperationException($"Üretim sarf bilgisi bulunamadı. Id: {uretimSarfId}");

            Uretim uretim = await _velnonix.UretimAsync(uretimSarf.UretimId) ??
                throw new InvalidOperationException($"Üretim bilgisi bulunamadı. Id: {uretimSarf.UretimId}");

            satir.UretimSarflar.Add(new DepoTransferFisSatiriUretimSarf()
            {
                UretimId = uretim.Id,
                UretimNo = uretim.UretimNo,
                UretimSarfId = uretimSarf.Id,
                UretimSarfMiktari = uretimSarf.Miktar,
                Miktar = miktar
            });
        }

        /// <summary>
        /// Blocks a production consumption already linked on this slip or, according to
        /// DepoTransferFisSatiriUretimSarfDb, on another slip; the second message names that slip's
        /// number and the production number.
        /// </summary>
        private void UretimSarfKullanimKontroluYap(int uretimSarfId)
        {
            bool bulundu = _depoTransferFisi.Satirlar.Any(x => x.UretimSarflar.Any(y => y.UretimSarfId == uretimSarfId));

            if (bulundu)
            {
                throw new InvalidOperationException($"Üretim sarfı fişte zaten bulunduğu için tekrar eklenemez. Üretim Sarf Id: {uretimSarfId}");
            }

            DepoTransferFisSatiriUretimSarfBilgisi bilgi = _selnotia.DepoTransferFisSatiriUretimSarfDb.DigerFislerdeKullanilanlariBul([uretimSarfId], _depoTransferFisi.Id).FirstOrDefault();

            if (bilgi != null)
            {
                throw new InvalidOperationException("Üretim sarfı " + bilgi.DepoTransferFisNo + " numaralı depo transfer fişinde kullanıldığı için tekrar eklenemez. Üretim No: " + bilgi.UretimNo);
            }
        }

        /// <summary>
        /// Public path to record tracking for an amount already added to a row: exit packages
        /// resolve only by id, entry packages by id or the open package when bilgiler allows it.
        /// </summary>
        public void MalzemeIzlemeMiktariEkle(int satirIndex, double miktar, DepoTransferFisiManagerMalzemeEkleBilgiler bilgiler)
        {
            DepoTransferFisSatiri satir = _depoTransferFisi.Satirlar[satirIndex];

            Koli cikisKoli = CikisKolisiBul(bilgiler.CikisKoliId);
            Palet cikisPalet = CikisPaletiBul(bilgiler.CikisPaletId);
            Koli girisKoli = GirisKolisiBul(bilgiler.GirisKoliId, bilgiler.AcikGirisKoliPaletiKullan);
            Palet girisPalet = GirisPaletiBul(bilgiler.GirisPaletId, bilgiler.AcikGirisKoliPaletiKullan);

            KoliPaletMalzemeIzlemeMiktariEkle(satir, miktar, cikisKoli, cikisPalet, girisKoli, girisPalet, bilgiler);
        }

        /// <summary>
        /// Adds miktar to a matching tracking line of the row, creating lines as needed. Nothing is
        /// recorded when there is neither a package nor tracking info, so plain adds change only
        /// the row amount.
        /// </summary>
        private void KoliPaletMalzemeIzlemeMiktariEkle(DepoTransferFisSatiri satir, double miktar, Koli cikisKoli, Palet cikisPalet, Koli girisKoli, Palet girisPalet, DepoTransferFisiManagerMalzemeEkleBilgiler bilgiler)
        {
            // Palet/koli bağlantısı ve izleme bilgisi yoksa hiçbir şey yapmaya gerek yok
            bool izlemeBilgileriVar = bilgiler.MalzemeIzlemeBilgileriVarMi();
            bool paletKoliVar = cikisKoli != null || cikisPalet != null || girisKoli != null || girisPalet != null;

            if (!paletKoliVar && !izlemeBilgileriVar)
                return;

            // Malzeme izleme bilgilerinin kaydını tut
            List<(SeriLotGirisHareketi GirisHareketi, double Miktar)> dagitimSonucu;

            // Without a serial/lot, the whole amount forms one part with no entry movement.
            if (!(bilgiler.SeriLotId > 0))
            {
                dagitimSonucu = [(null, miktar)];
            }
            else
            {
                // With a serial/lot, the distributor gets the row's material, unit factors, exit
                // warehouse, variant (0 when none), exit location and serial/lot, plus each
                // tracking line on the slip as its entry-movement id and main-unit amount (Miktar
                // / Carpan1 * Carpan2: 6 with Carpan1 2 and Carpan2 1 gives 3). Its (movement,
                // amount) pairs become the parts.
                dagitimSonucu = SeriLotGirisHareketiFIFODagitici
                    .Dagit(
                        _periodContext, satir.MalzemeId, satir.BirimId, satir.Carpan1, satir.Carpan2,
                        satir.CikisAmbarNo, satir.VaryantId ?? 0, bilgiler.ERPCikisStokYeriId, bilgiler.SeriLotId.Value,
                        miktar,
                        _depoTransferFisi.Satirlar.SelectMany(s =>
                            s.SeriLotlar.Select(x => (x.GirisSeriLotHareketiId, anaBirim: (x.Miktar / s.Carpan1 * s.Carpan2)))
                        )
                    )
                    .ToList();
            }

            // Each part adds to an existing line or a new one, so repeated scans of the same lot
            // and packages accumulate on one line.
            foreach (var (girisHareketi, dagitilacakMiktar) in dagitimSonucu)
            {
                // Package ids must be equal, with null matching only null. With tracking info the
                // line must match it; without, only a line with no tracking at all qualifies. A
                // part tied to an entry movement also needs the same movement id.
                DepoTransferiFisSatiriSeriLot seriLotSatiri = satir.SeriLotlar
                        .FirstOrDefault(x =>
                            x.CikisKoliId == cikisKoli?.Id &&
                            x.CikisPaletId == cikisPalet?.Id &&
                            x.GirisKoliId == girisKoli?.Id &&
                            x.GirisPaletId == girisPalet?.Id &&
                            (izlemeBilgileriVar
                                ? bilgiler.MalzemeIzlemeBilgileriEslesiyorMu(x)
                                : IzlemeBilgisiVarMi(x) == false) &&
                                (girisHareketi == null || x.GirisSeriLotHareketiId == girisHareketi.Id));

                if (seriLotSatiri == null)
                {
                    // Missing ids give null lookups, which become 0 or empty strings on the new
                    // line; expiry falls back from the entry movement to bilgiler to DateTime.Now.
                    LG_FFF_PP_SERILOTN seriLot = bilgiler.SeriLotId > 0 ? _periodContext.SERILOTN.IdIleBul(bilgiler.SeriLotId.Value) : null;
                    LG_FFF_LOCATION giris = bilgiler.ERPGirisStokYeriId > 0 ? _firmContext.LOCATION.IdIleBul(bilgiler.ERPGirisStokYeriId.Value) : null;
                    // The exit location comes from the entry movement when there is one, else from
                    // bilgiler; 0 means none and leaves the ERP exit fields empty.
                    int cikisStokYeriId = girisHareketi != null ?
                        girisHareketi.StokYeriId :
                        bilgiler.ERPCikisStokYeriId.GetValueOrDefault();
                    LG_FFF_LOCATION cikis = cikisStokYeriId > 0 ?
                        _firmContext.LOCATION.IdIleBul(cikisStokYeriId) :
                        null;

                    StokYeri selnotiaGiris = bilgiler.SELNOTIAGirisStokYeriId > 0 ?
                        _selnotia.StokYeriDb.IdIleBul(bilgiler.SELNOTIAGirisStokYeriId.Value) :
                        null;

                    StokYeri selnotiaCikis = bilgiler.SELNOTIACikisStokYeriId > 0 ?
                        _selnotia.StokYeriDb.IdIleBul(bilgiler.SELNOTIACikisStokYeriId.Value) :
                        null;

                    // Yeni bir malzeme izleme satırı oluştur ve fişin malzeme izleme bilgilerine ekle
                    seriLotSatiri = new DepoTransferiFisSatiriSeriLot()
                    {
                        MalzemeId = satir.MalzemeId,
                        BirimId = satir.BirimId,
                        SeriLotId = seriLot?.LOGICALREF ?? 0,
                        SeriLotTuru = ((short?)seriLot?.SLTYPE) ?? 0,
                        SeriLotKodu = seriLot?.CODE ?? string.Empty,
                        Miktar = 0,
                        GirisStokFisSatiriId = girisHareketi?.GirisFisSatiriId ?? 0,
                        GirisSeriLotHareketiId = girisHareketi?.Id ?? 0,
                        ERPGirisStokYeriId = giris?.LOGICALREF ?? 0,
                        ERPGirisStokYeriKodu = giris?.CODE ?? string.Empty,
                        ERPCikisStokYeriId = cikis?.LOGICALREF ?? 0,
                        ERPCikisStokYeriKodu = cikis?.CODE ?? string.Empty,
                        SELNOTIAGirisStokYeriId = selnotiaGiris?.Id,
                        SELNOTIACikisStokYeriId = selnotiaCikis?.Id,
                        SELNOTIACikisStokYeri = selnotiaCikis,
                        SonKullanmaTarihi = girisHareketi?.SonKullanmaTarihi ?? bilgiler.SonKullanmaTarihi ?? DateTime.Now,
                        GirisCikisIzlemeNumarasi = bilgiler.MalzemeIzlemeNumarasi,
                        CikisKoliId = cikisKoli?.Id,
                        CikisKoli = cikisKoli,
                        CikisPaletId = cikisPalet?.Id,
                        CikisPalet = cikisPalet,
                        GirisKoliId = girisKoli?.Id,
                        GirisKoli = girisKoli,
                        GirisPaletId = girisPalet?.Id,
                        GirisPalet = girisPalet
                    };

                    satir.SeriLotlar.Add(seriLotSatiri);
                }

                // New lines start at 0, so this is the only place their amount is set.
                seriLotSatiri.Miktar += dagitilacakMiktar;
            }
        }

        /// <summary>
        /// A line counts as tracked when it has a serial/lot, a tracking number, or any ERP or
        /// SELNOTIA location; package links and expiry do not count.
        /// </summary>
        private static bool IzlemeBilgisiVarMi(DepoTransferiFisSatiriSeriLot seriLotSatiri)
        {
            if (seriLotSatiri.SeriLotId <= 0 &&
                string.IsNullOrEmpty(seriLotSatiri.GirisCikisIzlemeNumarasi) &&
                seriLotSatiri.ERPGirisStokYeriId <= 0 &&
                seriLotSatiri.ERPCikisStokYeriId <= 0 &&
                !(seriLotSatiri.SELNOTIAGirisStokYeriId > 0) &&
                !(seriLotSatiri.SELNOTIACikisStokYeriId > 0))
                return false;

            return true;
        }

        /// <summary>
        /// A positive id is looked up and must exist; otherwise the single open box is used unless
        /// acikKoliKullan is false. SatirlaraGirisPaletKoliAta relies on the default true.
        /// </summary>
        private Koli GirisKolisiBul(int? koliId, bool acikKoliKullan = true)
        {
            if (koliId > 0)
            {
                return KoliBul(koliId.Value);
            }
            else
            {
                if (acikKoliKullan == false)
                    return null;

                return AcikGirisKolisiBul();
            }
        }

        private Palet GirisPaletiBul(int? paletId, bool acikPaletKullan = true)
        {
            if (paletId > 0)
            {
                return PaletBul(paletId.Value);
            }
            else
            {
                if (acikPaletKullan == false)
                    return null;

                return AcikGirisPaletiBul();
            }
        }

        /// <summary>
        /// Exit packages are never inferred: null or non-positive ids give null.
        /// </summary>
        private Koli CikisKolisiBul(int? koliId)
        {
            if (koliId == null || koliId <= 0)
                return null;

            return KoliBul(koliId.Value);
        }

        private Palet CikisPaletiBul(int? paletId)
        {
            if (paletId == null || paletId <= 0)
                return null;

            return PaletBul(paletId.Value);
        }

        /// <summary>
        /// Boxes already on the slip are preferred over the database copy, so edits to slip boxes
        /// are seen; a missing id throws instead of returning null.
        /// </summary>
        private Koli KoliBul(int koliId)
        {
            return _depoTransferFisi.Koliler.FirstOrDefault(x => x.Id == koliId) ??
                _selnotia.KoliDb.IdIleBul(koliId) ??
                throw new InvalidOperationException($"Koli bulunamadı. Id: {koliId}");
        }

        private Palet PaletBul(int paletId)
        {
            return _depoTransferFisi.Paletler.FirstOrDefault(x => x.Id == paletId) ??
                _selnotia.PaletDb.IdIleBul(paletId) ??
                throw new InvalidOperationException($"Palet bulunamadı. Id: {paletId}");
        }

        /// <summary>
        /// Open means Kapandi is false on the slip's own boxes; none gives null, and more than one
        /// throws MultipleOpenPackagesFoundException carrying the open boxes.
        /// </summary>
        public Koli AcikGirisKolisiBul()
        {
            var acikKolilerListesi = _depoTransferFisi.Koliler.Where(x => x.Kapandi == false).ToList();

            if (acikKolilerListesi.Count > 1)
            {
                throw new MultipleOpenPackagesFoundException("Birden fazla açık giriş kolisi bulundu", null, acikKolilerListesi, null);
            }

            return acikKolilerListesi.FirstOrDefault();
        }

        /// <summary>
        /// Same rule as for boxes, with the open pallets passed as the exception's last argument.
        /// </summary>
        public Palet AcikGirisPaletiBul()
        {
            var acikPaletlerListesi = _depoTransferFisi.Paletler.Where(x => x.Kapandi == false).ToList();

            if (acikPaletlerListesi.Count > 1)
            {
                throw new MultipleOpenPackagesFoundException("Birden fazla açık giriş paleti bulundu", null, null, acikPaletlerListesi);
            }

            return acikPaletlerListesi.FirstOrDefault();
        }

        /// <summary>
        /// Sets the entry box and/or pallet on the chosen rows. Each is resolved when its id is
        /// given or the assignment type asks for it, falling back to the open one; when neither
        /// resolves, nothing changes and it throws.
        /// </summary>
        public List<DepoTransferFisSatiri> SatirlaraGirisPaletKoliAta(List<int> satirIndexleri, PaletKoliAtamaTuru paletKoliAtamaTuru, int? girisPaletId, int? girisKoliId)
        {
            Koli koli = null;
            Palet palet = null;

            if (girisKoliId > 0 || paletKoliAtamaTuru == PaletKoliAtamaTuru.Koli)
                koli = GirisKolisiBul(girisKoliId);

            if (girisPaletId > 0 || paletKoliAtamaTuru == PaletKoliAtamaTuru.Palet)
                palet = GirisPaletiBul(girisPaletId);

            if (palet == null && koli == null)
                throw new InvalidOperationException("Açık palet veya koli bulunamadı");

            List<DepoTransferFisSatiri> result = new List<DepoTransferFisSatiri>();

            // Indexes are checked as they are processed, so an out-of-range index throws after
            // earlier rows in the list were already updated.
            foreach (int index in satirIndexleri)
            {
                if (index < 0 || index >= _depoTransferFisi.Satirlar.Count)
                    throw new InvalidOperationException($"Satır bulunamadı. İndeks: {index}");

                result.Add(SatiraGirisPaletKoliAta(index, palet, koli));
            }

            return result;
        }

        /// <summary>
        /// Fills the entry package only on tracking lines that lack one, leaving lines already tied
        /// to another package as they are.
        /// </summary>
        private DepoTransferFisSatiri SatiraGirisPaletKoliAta(int satirIndex, Palet palet, Koli koli)
        {
            DepoTransferFisSatiri satir = _depoTransferFisi.Satirlar[satirIndex];

            if (koli != null)
            {
                foreach (DepoTransferiFisSatiriSeriLot seriLotSatiri in satir.SeriLotlar.Where(x => x.GirisKoliId == null))
                {
                    seriLotSatiri.GirisKoliId = koli.Id;
                    seriLotSatiri.GirisKoli = koli;
                }
            }

            if (palet != null)
            {
                foreach (DepoTransferiFisSatiriSeriLot seriLotSatiri in satir.SeriLotlar.Where(x => x.GirisPaletId == null))
                {
                    seriLotSatiri.GirisPaletId = palet.Id;
                    seriLotSatiri.GirisPalet = palet;
                }
            }

            // Eğer malzemenin tamamı koli/palete atanmamışsa palete/koliye atanmayan kadar yeni bir izleme hareketi ekle
            double paletKoliAtanmisMiktar = satir.SeriLotlar.Sum(x => x.Miktar);
            // Row amount not yet covered by tracking lines: Miktar 10 with lines summing 6 leaves
            // 4, while lines summing more give 0.
            double paletKoliAtanmayacakMiktar = Math.Max(0, satir.Miktar - paletKoliAtanmisMiktar);

            // Eğer palete/koliye atanmayan kısım varsa izleme hareketi ekle
            if (paletKoliAtanmayacakMiktar > 0)
            {
                // The uncovered part becomes a line tied to the entry package, with no exit
                // package and a fresh info object.
                KoliPaletMalzemeIzlemeMiktariEkle(satir, paletKoliAtanmayacakMiktar, cikisKoli: null, cikisPalet: null, girisKoli: koli, girisPalet: palet, new());
            }

            return satir;
        }

        /// <summary>
        /// Decodes the barcode against the exit warehouse with package search on. A material
        /// barcode fills bilgiler, is checked for repeat scans and added as miktar times the
        /// barcode's own quantity (miktar 3 with a barcode quantity of 12 adds 36); otherwise the
        /// barcode is tried as a box or pallet number.
        /// </summary>
        public async Task<List<DepoTransferFisSatiri>> BarkodIleEkleAsync(string barkod, double miktar, int? barkodSablonuId, DepoTransferFisiManagerMalzemeEkleBilgiler bilgiler)
        {
            BarkodCozumu cozum = _selnotia.ServiceContext.MalzemeService.BarkodCoz(_erpVeritabani, _firmaNo, _donemNo, barkod, barkodSablonuId, new BarkodCozumSecenekleri
            {
                AmbarNo = _depoTransferFisi.CikisAmbarNo,
                KoliPaletAra = true
            });

            // A package barcode adds all its remaining content; null means no box or pallet with
            // content in the exit warehouse, which throws with the trimmed barcode.
            if (cozum.Malzeme == null)
                return await KoliPaletBarkoduIleEkleAsync(barkod, bilgiler.YeniSatirOlustur) ??
                    throw new InvalidOperationException($"'{barkod.Trim()}' numaralı koli/palette çıkış ambarında malzeme bulunamadı");

            BarkodBilgileriniAta(cozum.Malzeme, bilgiler);

            // A repeat-control value already on this slip or stored in
            // DepoTransferFisSatiriKontrolDb rejects the scan before any amount is added.
            if (cozum.Malzeme.AkilliBarkod?.AlanVarMi(BarkodSablonAlaniVeriTuru.TekrarKontrolu) == true)
            {
                string tekrarKontrolNo = cozum.Malzeme.AkilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.TekrarKontrolu);

                if (_depoTransferFisi.Satirlar.Any(x => x.Kontroller.Any(y => y.KontrolNo == tekrarKontrolNo)) ||
                    _selnotia.DepoTransferFisSatiriKontrolDb.TekrarKontrolNoVarMi(tekrarKontrolNo))
                {
                    throw new InvalidOperationException("Bu barkod daha önce okutulduğu için işlem yapılamaz");
                }
            }

            DepoTransferFisSatiri fisSatiri = await MalzemeEkleAsync(
                cozum.Malzeme.MalzemeId,
                miktar * cozum.Malzeme.Miktar,
                bilgiler);

            // Smart-barcode fields are applied after the add succeeds, so a failed add records no
            // control number or header text.
            if (cozum.Malzeme.AkilliBarkod != null)
            {
                AkilliBarkodAlanlariniAta(cozum.Malzeme.AkilliBarkod, fisSatiri);
            }

            return [fisSatiri];
        }

        /// <summary>
        /// Looks up the material for removal in the exit warehouse and copies its details into
        /// bilgiler.
        /// </summary>
        private BarkodMalzemesi BarkodMalzemesiniBul(string barkod, int? barkodSablonuId, DepoTransferFisiManagerMalzemeCikarBilgiler bilgiler)
        {
            BarkodMalzemesi malzeme = _selnotia.ServiceContext.MalzemeService.BarkodIleMalzemeBul(_erpVeritabani, _firmaNo, _donemNo, barkod, barkodSablonuId, _depoTransferFisi.CikisAmbarNo);
            BarkodBilgileriniAta(malzeme, bilgiler);

            return malzeme;
        }

        /// <summary>
        /// Copies barcode details into bilgiler; an exit tracking number takes precedence over an
        /// entry tracking number when the template has both.
        /// </summary>
        private static void BarkodBilgileriniAta(BarkodMalzemesi malzeme, DepoTransferFisiManagerMalzemeCikarBilgiler bilgiler)
        {
            bilgiler.BarkodMalzemesiniAta(malzeme);

            // Barkod seri no bilgisi alındıysa ata
            if (malzeme.AkilliBarkod?.AlanVarMi(BarkodSablonAlaniVeriTuru.CikisIzlemeNumarasi) == true)
            {
                bilgiler.GirisCikisIzlemeNumarasi = malzeme.AkilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.CikisIzlemeNumarasi);
            }
            else if (malzeme.AkilliBarkod?.AlanVarMi(BarkodSablonAlaniVeriTuru.GirisIzlemeNumarasi) == true)
            {
                bilgiler.GirisCikisIzlemeNumarasi = malzeme.AkilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.GirisIzlemeNumarasi);
            }
        }

        /// <summary>
        /// Writes smart-barcode values onto the row and the slip header; fields the template lacks
        /// are left unchanged.
        /// </summary>
        private void AkilliBarkodAlanlariniAta(AkilliBarkodOkuSonuc akilliBarkod, DepoTransferFisSatiri satir)
        {
            // Tekrar kontrol alanı bilgisi varsa kontrole ekle; daha önce işlem görmüş barkodu
            // BarkodIleEkleAsync miktar eklenmeden reddeder.
            if (akilliBarkod.AlanVarMi(BarkodSablonAlaniVeriTuru.TekrarKontrolu))
            {
                string tekrarKontrolNo = akilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.TekrarKontrolu);

                satir.Kontroller.Add(new DepoTransferFisSatiriKontrol()
                {
                    KontrolNo = tekrarKontrolNo,
                    Tarih = DateTime.Now
                });
            }

            // Belge no bilgisi
            if (akilliBarkod.AlanVarMi(BarkodSablonAlaniVeriTuru.BelgeNo))
            {
                // Header fields are overwritten, so the last barcode that carries them wins for
                // the whole slip.
                _depoTransferFisi.BelgeNo = akilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.BelgeNo);
            }
            if (akilliBarkod.AlanVarMi(BarkodSablonAlaniVeriTuru.OzelKod))
            {
                _depoTransferFisi.OzelKod = akilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.OzelKod);
            }

            // Açıklama bilgileri
            if (akilliBarkod.AlanVarMi(BarkodSablonAlaniVeriTuru.FisAciklamasi))
            {
                _depoTransferFisi.Aciklama = akilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.FisAciklamasi);
            }

            if (akilliBarkod.AlanVarMi(BarkodSablonAlaniVeriTuru.SatirAciklamasi))
            {
                satir.SatirAciklamasi = akilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.SatirAciklamasi);
            }
        }

        /// <summary>
        /// Removes miktar for each id with the same bilgiler; removals already done stay when a
        /// later id throws.
        /// </summary>
        public List<DepoTransferFisSatiri> MalzemeCikar(IEnumerable<int> malzemeIdleri, double miktar, DepoTransferFisiManagerMalzemeCikarBilgiler bilgiler)
        {
            List<DepoTransferFisSatiri> result = [];

            foreach (int malzemeId in malzemeIdleri)
            {
                DepoTransferFisSatiri satir = MalzemeCikar(malzemeId, miktar, bilgiler);
                result.Add(satir);
            }

            return result;
        }

        /// <summary>
        /// In planning mode only PlanlamaMiktari shrinks; otherwise the counted amount shrinks and,
        /// when packages or tracking are given, so does a single matching tracking line.
        /// </summary>
        public DepoTransferFisSatiri MalzemeCikar(int malzemeId, double miktar, DepoTransferFisiManagerMalzemeCikarBilgiler bilgiler)
        {
            KoliPaletBilgileriniBelirle(bilgiler);

            // Variant 0 is read as no variant, and rows then match only when their VaryantId is
            // null too.
            int? varyantId = bilgiler.VaryantId == 0 ? null : bilgiler.VaryantId;

            List<DepoTransferFisSatiri> fisSatirlari = _depoTransferFisi.Satirlar
                .Where(x => x.MalzemeId == malzemeId && x.VaryantId == varyantId && bilgiler.EslesiyorMu(x))
                .ToList();

            // Planning removal takes the first row with planned amount, else the first matching
            // row, converts to its unit and refuses to go below zero.
            if (_depoTransferFisi.Islem == DepoTransferFisiIslem.Planlama)
            {
                DepoTransferFisSatiri satir = fisSatirlari.FirstOrDefault(x => x.PlanlamaMiktari > 0) ??
                    fisSatirlari.FirstOrDefault() ??
                    throw new InvalidOperationException($"Malzemeye ait bir satır bulunamadı. Id: {malzemeId}");

                if (bilgiler.BirimId > 0 && satir.BirimId != bilgiler.BirimId.Value)
                    miktar = BirimMiktariniCevir(satir.MalzemeId, bilgiler.BirimId.Value, satir.BirimId, miktar);

                if (satir.PlanlamaMiktari < miktar)
                {
                    throw new InvalidOperationException($"Yeterli planlama miktarı bulunmadığı için malzeme çıkarma işlemi yapılmadı");
                }

                satir.PlanlamaMiktari -= miktar;

                return satir;
            }

            // Entry packages are resolved with open-package fallback off, so only explicitly given
            // packages narrow the search.
            Koli cikisKoli = CikisKolisiBul(bilgiler.CikisKoliId);
            Palet cikisPalet = CikisPaletiBul(bilgiler.CikisPaletId);
            Koli girisKoli = GirisKolisiBul(bilgiler.GirisKoliId, false);
            Palet girisPalet = GirisPaletiBul(bilgiler.GirisPaletId, false);
            bool paletKoliVar =
                cikisKoli != null ||
                cikisPalet != null ||
                girisKoli != null ||
                girisPalet != null;

            // Any package counts as tracking info when choosing rows and lines.
            bool izlemeBilgileriVar = bilgiler.MalzemeIzlemeBilgileriVarMi() || paletKoliVar;

            // Öncelikle aynı izleme bilgilerinin girilmiş olduğu malzeme satırını bul
            DepoTransferFisSatiri fisSatiri = izlemeBilgileriVar ?
                fisSatirlari.FirstOrDefault(x =>
                    x.Miktar > 0 &&
                    x.SeriLotlar.Any(y => y.Miktar > 0 &&
                        bilgiler.MalzemeIzlemeBilgileriEslesiyorMu(y) &&
                        (cikisKoli == null || y.CikisKoliId == cikisKoli.Id) &&
                        (cikisPalet == null || y.CikisPaletId == cikisPalet.Id) &&
                        (girisKoli == null || y.GirisKoliId == girisKoli.Id) &&
                        (girisPalet == null || y.GirisPaletId == girisPalet.Id))) :
                    null;

            // Without a tracked match, the first row with amount left, or else any matching row,
            // is used; no row at all throws.
            if (fisSatiri == null)
                fisSatiri = fisSatirlari.FirstOrDefault(x => x.Miktar > 0) ??
                    fisSatirlari.FirstOrDefault() ??
                    throw new InvalidOperationException($"Malzemeye ait bir satır bulunamadı. Id: {malzemeId}");

            // Amount checks happen after conversion to the row's unit.
            if (bilgiler.BirimId > 0 && fisSatiri.BirimId != bilgiler.BirimId.Value)
                miktar = BirimMiktariniCevir(fisSatiri.MalzemeId, bilgiler.BirimId.Value, fisSatiri.BirimId, miktar);

            if (fisSatiri.Miktar < miktar)
            {
                throw new InvalidOperationException("Yeterli miktar bulunmadığı için malzeme çıkarma işlemi yapılmadı");
            }

            if (izlemeBilgileriVar && fisSatiri.SeriLotlar.Count > 0)
            {
                // The whole amount must come from one line: lines of 3 and 4 cannot serve a
                // removal of 5, which throws. Null package criteria accept any package here,
                // unlike the add path.
                DepoTransferiFisSatiriSeriLot seriLotSatiri = fisSatiri.SeriLotlar.FirstOrDefault(x =>
                    x.Miktar >= miktar &&
                    bilgiler.MalzemeIzlemeBilgileriEslesiyorMu(x) &&
                    (cikisKoli == null || x.CikisKoliId == cikisKoli.Id) &&
                    (cikisPalet == null || x.CikisPaletId == cikisPalet.Id) &&
                    (girisKoli == null || x.GirisKoliId == girisKoli.Id) &&
                    (girisPalet == null || x.GirisPaletId == girisPalet.Id));

                if (seriLotSatiri == null)
                {
                    if (paletKoliVar)
                    {
                        throw new InvalidOperationException($"Palet/Koli'de yeterli miktar yok. Koli No: {cikisKoli?.Numara ?? girisKoli?.Numara}, Palet No: {cikisPalet?.Numara ?? girisPalet?.Numara}");
                    }

                    throw new InvalidOperationException($"Malzeme izleme satırında yeterli miktar bulunmuyor");
                }

                seriLotSatiri.Miktar -= miktar;

                // Emptied lines tied to a package are removed; emptied lines without packages
                // remain with zero amount.
                if (seriLotSatiri.Miktar <= 0 && izlemeBilgileriVar)
                {
                    // Miktarı kalmayan koli/palet bağlantılı izleme satırını sil
                    if (seriLotSatiri.CikisKoliId != null ||
                        seriLotSatiri.CikisPaletId != null ||
                        seriLotSatiri.GirisKoliId != null ||
                        seriLotSatiri.GirisPaletId != null)
                        fisSatiri.SeriLotlar.Remove(seriLotSatiri);
                }
            }

            // The row amount shrinks even when the row has no tracking lines.
            fisSatiri.Miktar -= miktar;

            return fisSatiri;
        }

        /// <summary>
        /// Removes the scanned material as miktar times the barcode quantity, using bilgiler filled
        /// from the barcode.
        /// </summary>
        public DepoTransferFisSatiri BarkodIleMalzemeCikar(string barkod, double miktar, int? barkodSablonuId, DepoTransferFisiManagerMalzemeCikarBilgiler bilgiler)
        {
            BarkodMalzemesi barkodMalzemesi = BarkodMalzemesiniBul(barkod, barkodSablonuId, bilgiler);

            if (barkodMalzemesi.AkilliBarkod?.AlanVarMi(BarkodSablonAlaniVeriTuru.TekrarKontrolu) == true)
            {
                string oncekiKontrolNo = barkodMalzemesi.AkilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.TekrarKontrolu);

                if (!_depoTransferFisi.Satirlar.Any(x => x.Kontroller.Any(y => y.KontrolNo == oncekiKontrolNo)))
                {
                    throw new InvalidOperationException("Bu barkod daha önce okutuğu için işlem yapılamaz");
                }
            }

            DepoTransferFisSatiri fisSatiri = MalzemeCikar(
                barkodMalzemesi.MalzemeId,
                miktar * barkodMalzemesi.Miktar,
                bilgiler);

            // Barkoddan gelen tekrar kontrol bilgisini geri al
            if (barkodMalzemesi.AkilliBarkod?.AlanVarMi(BarkodSablonAlaniVeriTuru.TekrarKontrolu) == true)
            {
                // Drops this barcode's repeat-control entries from the row, so it no longer blocks
                // a later scan on this slip.
                string tekrarKontrolNo = barkodMalzemesi.AkilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.TekrarKontrolu);

                fisSatiri.Kontroller.RemoveAll(x => x.KontrolNo == tekrarKontrolNo);
            }

            return fisSatiri;
        }

        /// <summary>
        /// Removes a row and renumbers from its position. Only the upper bound is checked here; a
        /// negative index reaches List.RemoveAt, which throws ArgumentOutOfRangeException.
        /// </summary>
        public void SatirSil(int index)
        {
            if (index >= _depoTransferFisi.Satirlar.Count)
                throw new InvalidOperationException($"Satır bulunamadı. İndeks: {index}");

            _depoTransferFisi.Satirlar.RemoveAt(index);

            // Sonraki satırların sıra numarasını yeniden düzenle
            for (int i = index; i < _depoTransferFisi.Satirlar.Count; i++)
            {
                _depoTransferFisi.Satirlar[i].SiraNo = (short)(i + 1);
            }
        }

        /// <summary>
        /// Switches a row to another unit of the same unit set and takes that unit's factors.
        /// </summary>
        public void BirimDegistir(int index, int birimId)
        {
            if (index >= _depoTransferFisi.Satirlar.Count)
                throw new InvalidOperationException($"Satır bulunamadı. İndeks: {index}");

            DepoTransferFisSatiri fisSatiri = _depoTransferFisi.Satirlar[index];

            FirmContext firmContext = _selnotia.GetERPContext(_erpVeritabani).GetFirmContext(_firmaNo);

            LG_FFF_UNITSETL birim = firmContext.UNITSETL.IdIleBul(birimId) ??
                throw new InvalidOperationException($"Birim bulunamadı. Id: {birimId}");

            // A unit from another unit set is rejected before anything changes.
            if (fisSatiri.BirimSetiId != birim.UNITSETREF)
                throw new InvalidOperationException($"Birim seti referansları uyuşmuyor. Satır Birim Seti Id: {fisSatiri.BirimSetiId}. Birim Id: {birimId}");

            MalzemeBirimCarpani birimCarpani =
                firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(fisSatiri.MalzemeId, birimId) ??
                    throw new InvalidOperationException($"Birim çarpanları bilgisi bulunamadı. Malzeme Id: {fisSatiri.MalzemeId}. Id: {birimId}");

            // Miktar and PlanlamaMiktari keep their numbers and are read in the new unit
            // afterwards; tracking lines are cleared, dropping their serials, packages and
            // locations.
            fisSatiri.BirimId = birim.LOGICALREF;
            fisSatiri.Birim = birim.CODE;
            fisSatiri.Carpan1 = birimCarpani.Carpan1;
            fisSatiri.Carpan2 = birimCarpani.Carpan2;

            // Seri/Lot bilgilerini temizle
            if (fisSatiri.SeriLotlar != null)
                fisSatiri.SeriLotlar.Clear();
        }

        /// <summary>
        /// Sets the counted amount directly, without touching tracking lines or the planned amount.
        /// </summary>
        public void MiktarDegistir(int index, double miktar)
        {
            if (index >= _depoTransferFisi.Satirlar.Count)
                throw new InvalidOperationException($"Satır bulunamadı. İndeks: {index}");

            DepoTransferFisSatiri fisSatiri = _depoTransferFisi.Satirlar[index];

            // On unplanned rows a single consumption link follows the new amount and several links
            // block the change; planned rows leave links alone.
            if (fisSatiri.PlanlamaMiktari <= 0)
            {
                if (fisSatiri.UretimSarflar.Count == 1)
                {
                    fisSatiri.UretimSarflar[0].Miktar = miktar;
                }
                else if (fisSatiri.UretimSarflar.Count > 1)
                {
                    throw new InvalidOperationException($"Birden fazla üretim sarf bilgisi varken miktar değiştirilemez. İndeks: {index}");
                }
            }

            fisSatiri.Miktar = miktar;
        }

        /// <summary>
        /// Builds the exit and entry movements for every tracking line of every row from the
        /// current slip, row and line values. Existing movements are updated in place, so repeated
        /// calls keep one pair per line, and more than one movement of a kind throws.
        /// </summary>
        public void MalzemeIzlemeHareketiBilgileriniDoldur()
        {
            foreach (DepoTransferFisSatiri fisSatiri in _depoTransferFisi.Satirlar)
            {
                foreach (DepoTransferiFisSatiriSeriLot seriLotSatiri in fisSatiri.SeriLotlar)
                {
                    // Bir satırda çıkış hareketi 1'den fazla olamaz.
                    if (seriLotSatiri.MalzemeIzlemeHareketleri.Count(x => x.Tur == MalzemeIzlemeHareketiTuru.Cikis) > 1)
                        throw new InvalidOperationException($"Birden fazla çıkış türünde satır bulunamaz. Seri/Lot Kodu: {seriLotSatiri.SeriLotKodu}");

                    // Bir satırda giriş hareketi 1'den fazla olamaz.
                    if (seriLotSatiri.MalzemeIzlemeHareketleri.Count(x => x.Tur == MalzemeIzlemeHareketiTuru.Giris) > 1)
                        throw new InvalidOperationException($"Birden fazla giriş türünde satır bulunamaz. Seri/Lot Kodu: {seriLotSatiri.SeriLotKodu}");

                    MalzemeIzlemeHareketi cikisHareketi = seriLotSatiri.MalzemeIzlemeHareketleri.FirstOrDefault(x => x.Tur == MalzemeIzlemeHareketiTuru.Cikis);
                    MalzemeIzlemeHareketi girisHareketi = seriLotSatiri.MalzemeIzlemeHareketleri.FirstOrDefault(x => x.Tur == MalzemeIzlemeHareketiTuru.Giris);

                    if (cikisHareketi == null)
                    {
                        cikisHareketi = new MalzemeIzlemeHareketi()
                        {
                            Tur = MalzemeIzlemeHareketiTuru.Cikis
                        };
                        seriLotSatiri.MalzemeIzlemeHareketleri.Add(cikisHareketi);
                    }

                    // Exit side: exit location, exit packages and the row's exit warehouse.
                    cikisHareketi.ERPVeritabani = _depoTransferFisi.ERPVeritabani;
                    cikisHareketi.FirmaNo = _depoTransferFisi.FirmaNo;
                    cikisHareketi.DonemNo = _depoTransferFisi.DonemNo;
                    cikisHareketi.Tarih = _depoTransferFisi.FisTarihi;
                    cikisHareketi.MalzemeId = seriLotSatiri.MalzemeId;
                    cikisHareketi.VaryantId = fisSatiri.VaryantId;
                    cikisHareketi.SeriLotId = seriLotSatiri.SeriLotId;
                    cikisHareketi.SeriLotTuru = seriLotSatiri.SeriLotTuru;
                    cikisHareketi.SeriLotKodu = seriLotSatiri.SeriLotKodu;
                    cikisHareketi.ERPStokYeriId = seriLotSatiri.ERPCikisStokYeriId;
                    cikisHareketi.ERPStokYeriKodu = seriLotSatiri.ERPCikisStokYeriKodu;
                    cikisHareketi.SELNOTIAStokYeriId = seriLotSatiri.SELNOTIACikisStokYeriId;
                    cikisHareketi.KoliId = seriLotSatiri.CikisKoliId;
                    cikisHareketi.PaletId = seriLotSatiri.CikisPaletId;
                    cikisHareketi.IzlemeNumarasi = seriLotSatiri.GirisCikisIzlemeNumarasi;
                    cikisHareketi.BirimId = seriLotSatiri.BirimId;
                    cikisHareketi.Miktar = seriLotSatiri.Miktar;
                    // Main-unit amount is Miktar / Carpan1 * Carpan2; Miktar 24 with Carpan1 12
                    // and Carpan2 1 gives 2.
                    cikisHareketi.AnaBirimMiktari = (seriLotSatiri.Miktar / fisSatiri.Carpan1) * fisSatiri.Carpan2;
                    cikisHareketi.Carpan1 = fisSatiri.Carpan1;
                    cikisHareketi.Carpan2 = fisSatiri.Carpan2;
                    cikisHareketi.AmbarNo = fisSatiri.CikisAmbarNo;
                    cikisHareketi.SonKullanmaTarihi = seriLotSatiri.SonKullanmaTarihi;

                    if (girisHareketi == null)
                    {
                        girisHareketi = new MalzemeIzlemeHareketi()
                        {
                            Tur = MalzemeIzlemeHareketiTuru.Giris
                        };
                        seriLotSatiri.MalzemeIzlemeHareketleri.Add(girisHareketi);
                    }

                    // Entry side mirrors the exit side with entry location, packages and
                    // warehouse; amount and factors are the same.
                    girisHareketi.ERPVeritabani = _depoTransferFisi.ERPVeritabani;
                    girisHareketi.FirmaNo = _depoTransferFisi.FirmaNo;
                    girisHareketi.DonemNo = _depoTransferFisi.DonemNo;
                    girisHareketi.Tarih = _depoTransferFisi.FisTarihi;
                    girisHareketi.MalzemeId = seriLotSatiri.MalzemeId;
                    girisHareketi.VaryantId = fisSatiri.VaryantId;
                    girisHareketi.SeriLotId = seriLotSatiri.SeriLotId;
                    girisHareketi.SeriLotTuru = seriLotSatiri.SeriLotTuru;
                    girisHareketi.SeriLotKodu = seriLotSatiri.SeriLotKodu;
                    girisHareketi.ERPStokYeriId = seriLotSatiri.ERPGirisStokYeriId;
                    girisHareketi.ERPStokYeriKodu = seriLotSatiri.ERPGirisStokYeriKodu;
                    girisHareketi.SELNOTIAStokYeriId = seriLotSatiri.SELNOTIAGirisStokYeriId;
                    girisHareketi.KoliId = seriLotSatiri.GirisKoliId;
                    girisHareketi.PaletId = seriLotSatiri.GirisPaletId;
                    girisHareketi.IzlemeNumarasi = seriLotSatiri.GirisCikisIzlemeNumarasi;
                    girisHareketi.BirimId = seriLotSatiri.BirimId;
                    girisHareketi.Miktar = seriLotSatiri.Miktar;
                    girisHareketi.AnaBirimMiktari = (seriLotSatiri.Miktar / fisSatiri.Carpan1) * fisSatiri.Carpan2;
                    girisHareketi.Carpan1 = fisSatiri.Carpan1;
                    girisHareketi.Carpan2 = fisSatiri.Carpan2;
                    girisHareketi.AmbarNo = fisSatiri.GirisAmbarNo;
                    girisHareketi.SonKullanmaTarihi = seriLotSatiri.SonKullanmaTarihi;
                }
            }
        }

        /// <summary>
        /// Adds the unclaimed content of a box or pallet to the slip, one MalzemeEkleAsync per
        /// content entry in the main unit. Returns null when the barcode is no known package with
        /// content.
        /// </summary>
        public async Task<List<DepoTransferFisSatiri>> KoliPaletBarkoduIleEkleAsync(string barkod, bool yeniSatirOlustur)
        {
            KoliPaletBarkodSonucu koliPaletBarkodSonucu = KoliPaletBarkoduBul(barkod);

            if(koliPaletBarkodSonucu == null)
                return null;

            Palet palet = koliPaletBarkodSonucu.Palet;

            // Daha önce eklenenleri çıkar
            foreach (KoliPaletIcerigi icerik in koliPaletBarkodSonucu.Icerikler)
            {
                // Content amounts are reduced by what matching tracking lines on this slip already
                // take from the exit warehouse: content 50 with 20 already on the slip leaves 30.
                icerik.AnaBirimMiktari -= FistekiCikisMiktari(_depoTransferFisi, _depoTransferFisi.CikisAmbarNo, icerik);
            }

            // Entries at or below tolerance are dropped; when none remain, the package was already
            // fully added and it throws.
            List<KoliPaletIcerigi> kalanIcerikler = koliPaletBarkodSonucu.Icerikler.Where(x => x.AnaBirimMiktari > StokYeriAtamaTolerans).ToList();

            if (kalanIcerikler.Count == 0)
            {
                throw new InvalidOperationException($"'{koliPaletBarkodSonucu.Numara}' numaralı {koliPaletBarkodSonucu.Tur} içeriği zaten fişe eklendi");
            }

            List<DepoTransferFisSatiri> satirlar = new List<DepoTransferFisSatiri>();

            foreach (KoliPaletIcerigi icerik in kalanIcerikler)
            {
                // Goods keep their box as both exit and entry box; the entry pallet is kept only
                // for a pallet barcode. Open-package fallback is off, so content is not put into
                // another open package.
                DepoTransferFisiManagerMalzemeEkleBilgiler bilgiler = new DepoTransferFisiManagerMalzemeEkleBilgiler()
                {
                    YeniSatirOlustur = yeniSatirOlustur,
                    VaryantId = icerik.VaryantId,
                    BirimId = AnaBirimIdBul(icerik.MalzemeId),
                    SeriLotId = icerik.SeriLotId > 0 ? icerik.SeriLotId : null,
                    MalzemeIzlemeNumarasi = icerik.IzlemeNumarasi,
                    ERPCikisStokYeriId = icerik.ERPStokYeriId > 0 ? icerik.ERPStokYeriId : null,
                    SELNOTIACikisStokYeriId = icerik.SELNOTIAStokYeriId,
                    SonKullanmaTarihi = icerik.SonKullanmaTarihi,
                    CikisKoliId = icerik.KoliId,
                    CikisPaletId = icerik.PaletId,
                    GirisKoliId = icerik.KoliId,
                    GirisPaletId = palet != null ? icerik.PaletId : null,
                    AcikGirisKoliPaletiKullan = false
                };

                // The amount is in the main unit, matching the BirimId set above.
                satirlar.Add(await MalzemeEkleAsync(icerik.MalzemeId, icerik.AnaBirimMiktari, bilgiler));
            }

            return satirlar;
        }

        /// <summary>
        /// Pallet numbers are tried first; a pallet without content in the exit warehouse falls
        /// through to a box with the same number.
        /// </summary>
        private KoliPaletBarkodSonucu KoliPaletBarkoduBul(string barkod)
        {
            if (string.IsNullOrWhiteSpace(barkod))
                return null;

            barkod = barkod.Trim();

            Palet palet = _selnotia.PaletDb.PaletNoIleBul(barkod, _erpVeritabani, _firmaNo, _donemNo);

            if (palet != null)
            {
                List<KoliPaletIcerigi> icerikler =
                    _selnotia.MalzemeIzlemeHareketiDb.KoliPaletIceriginiBul(
                        _erpVeritabani, _firmaNo, _donemNo,
                        _depoTransferFisi.CikisAmbarNo,
                        null, palet.Id, _depoTransferFisi.Id);
                if (icerikler.Count > 0)
                {
                    return new KoliPaletBarkodSonucu
                    {
                        Palet = palet,
                        Icerikler = icerikler
                    };
                }
            }

            Koli koli = _selnotia.KoliDb.KoliNoIleBul(barkod, _erpVeritabani, _firmaNo, _donemNo);

            if (koli != null)
            {
                List<KoliPaletIcerigi> icerikler = _selnotia.MalzemeIzlemeHareketiDb.KoliPaletIceriginiBul(
                    _erpVeritabani, _firmaNo, _donemNo,
                    _depoTransferFisi.CikisAmbarNo,
                    koli.Id, null, _depoTransferFisi.Id);

                if (icerikler.Count > 0)
                {
                    return new KoliPaletBarkodSonucu
                    {
                        Koli = koli,
                        Icerikler = icerikler
                    };
                }
            }

            return null;
        }

        /// <summary>
        /// Sums, in main units, the tracking lines on rows of the given exit warehouse that match
        /// the package content entry.
        /// </summary>
        public static double FistekiCikisMiktari(DepoTransferFisi fis, short cikisAmbarNo, KoliPaletIcerigi icerik)
        {
            return fis.Satirlar.Where(s => s.CikisAmbarNo == cikisAmbarNo)
                .SelectMany(s =>
                    s.SeriLotlar
                     .Where(sl => KoliPaletIcerigiEslesiyorMu(s, sl, icerik))
                     .Select(sl => (sl.Miktar / s.Carpan1) * s.Carpan2))
                .Sum();
        }

        /// <summary>
        /// All fields must be equal, with null variant read as 0; an ERP location of 0 in the
        /// content matches any line location.
        /// </summary>
        public static bool KoliPaletIcerigiEslesiyorMu(DepoTransferFisSatiri satir, DepoTransferiFisSatiriSeriLot seriLotSatiri, KoliPaletIcerigi icerik)
        {
            return
                seriLotSatiri.CikisKoliId == icerik.KoliId &&
                seriLotSatiri.CikisPaletId == icerik.PaletId &&
                satir.MalzemeId == icerik.MalzemeId &&
                satir.VaryantId.GetValueOrDefault() == icerik.VaryantId.GetValueOrDefault() &&
                seriLotSatiri.SeriLotId == icerik.SeriLotId &&
                seriLotSatiri.GirisCikisIzlemeNumarasi == icerik.IzlemeNumarasi &&
                (icerik.ERPStokYeriId == 0 || seriLotSatiri.ERPCikisStokYeriId == icerik.ERPStokYeriId) &&
                seriLotSatiri.SELNOTIACikisStokYeriId == icerik.SELNOTIAStokYeriId;
        }

        /// <summary>
        /// Same main-unit lookup as the new-row path; a missing item or main unit throws.
        /// </summary>
        private int AnaBirimIdBul(int malzemeId)
        {
            LG_FFF_ITEMS malzeme = _firmContext.ITEMS.IdIleBul(malzemeId) ??
                throw new InvalidOperationException($"Malzeme bulunamadı. Id: {malzemeId}");

            List<LG_FFF_UNITSETL> malzemeBirimleri = _firmContext.UNITSETL.BirimSetiReferansiIleBul(malzeme.UNITSETREF);

            LG_FFF_UNITSETL anaBirim = malzemeBirimleri.FirstOrDefault(x => x.MAINUNIT == 1) ??
                throw new InvalidOperationException($"Ana birim bulunamadı. Malzeme Id: {malzemeId}");

            return anaBirim.LOGICALREF;
        }

        /// <summary>
        /// Returns the live slip, not a copy.
        /// </summary>
        public DepoTransferFisi Get()
        {
            return _depoTransferFisi;
        }

        /// <summary>
        /// Blank barcodes give null; otherwise the trimmed code is searched in the entry or exit
        /// warehouse chosen by hareketTuru.
        /// </summary>
        public StokYeri StokYeriBarkodIleBul(string barkod, MalzemeIzlemeHareketiTuru hareketTuru)
        {
            if (string.IsNullOrWhiteSpace(barkod))
                return null;

            barkod = barkod.Trim();

            short ambarNo = hareketTuru == MalzemeIzlemeHareketiTuru.Giris ? _depoTransferFisi.GirisAmbarNo : _depoTransferFisi.CikisAmbarNo;

            return _selnotia.StokYeriDb.KodVeAmbarNoIleBul(_erpVeritabani, _firmaNo, barkod, ambarNo);
        }

        /// <summary>
        /// Inactive locations are treated as missing, and the location must belong to the warehouse
        /// for the given direction.
        /// </summary>
        public StokYeri StokYeriIdIleBul(int selnotiaStokYeriId, MalzemeIzlemeHareketiTuru hareketTuru)
        {
            short ambarNo = hareketTuru == MalzemeIzlemeHareketiTuru.Giris ? _depoTransferFisi.GirisAmbarNo : _depoTransferFisi.CikisAmbarNo;

            StokYeri stokYeri = _selnotia.StokYeriDb.IdIleBul(selnotiaStokYeriId);

            if (stokYeri == null || stokYeri.Aktif == false)
            {
                throw new InvalidOperationException($"Stok yeri bulunamadı. Id: {selnotiaStokYeriId}");
            }

            if (stokYeri.AmbarNo != ambarNo)
            {
                throw new InvalidOperationException($"'{stokYeri.Kod}' stok yeri fişin {(hareketTuru == MalzemeIzlemeHareketiTuru.Giris ? "giriş" : "çıkış")} ambarına ait değil");
            }

            return stokYeri;
        }

        /// <summary>
        /// Decodes against the location's own warehouse. A material barcode assigns miktar times
        /// the barcode quantity through StokYeriAta; otherwise the decoded box or pallet is
        /// assigned.
        /// </summary>
        public DepoTransferStokYeriAtamaSonucu BarkodIleStokYeriAta(string barkod, double miktar, int? barkodSablonuId,
            MalzemeIzlemeHareketiTuru hareketTuru, StokYeri stokYeri)
        {
            BarkodCozumu cozum = _selnotia.ServiceContext.MalzemeService.BarkodCoz(_erpVeritabani, _firmaNo, _donemNo, barkod, barkodSablonuId, new BarkodCozumSecenekleri
            {
                AmbarNo = stokYeri.AmbarNo,
                KoliPaletAra = true
            });

            if (cozum.Malzeme == null)
                return KoliPaletIleStokYeriAta(cozum.Koli, cozum.Palet, hareketTuru, stokYeri);

            // Only variant, unit, serial/lot and tracking number pass from the barcode; a missing
            // tracking number becomes an empty string, which StokYeriAta treats as none.
            var bilgiler = new DepoTransferFisiManagerMalzemeCikarBilgiler()
            {
                VaryantId = cozum.Malzeme.VaryantId,
                BirimId = cozum.Malzeme.BirimId,
                SeriLotId = cozum.Malzeme.SeriLotId,
                MalzemeIzlemeNumarasi = cozum.Malzeme.IzlemeNumarasi ?? string.Empty
            };

            return StokYeriAta(
                cozum.Malzeme.MalzemeId,
                miktar * cozum.Malzeme.Miktar,
                bilgiler,
                hareketTuru,
                stokYeri);
        }

        /// <summary>
        /// Assigns the location to every unassigned tracking line of the package for the given
        /// direction, on rows whose warehouse for that direction matches. A pallet takes precedence
        /// over a box, and the box must be given when the pallet is null.
        /// </summary>
        private DepoTransferStokYeriAtamaSonucu KoliPaletIleStokYeriAta(Koli koli, Palet palet,
            MalzemeIzlemeHareketiTuru hareketTuru, StokYeri stokYeri)
        {
            DepoTransferStokYeriAtamaSonucu sonuc = new DepoTransferStokYeriAtamaSonucu()
            {
                KoliPaletNumarasi = palet?.Numara ?? koli.Numara
            };

            for (int i = 0; i < _depoTransferFisi.Satirlar.Count; i++)
            {
                DepoTransferFisSatiri satir = _depoTransferFisi.Satirlar[i];

                short ambarNo = hareketTuru == MalzemeIzlemeHareketiTuru.Giris ? satir.GirisAmbarNo : satir.CikisAmbarNo;

                if (ambarNo != stokYeri.AmbarNo)
                    continue;

                foreach (DepoTransferiFisSatiriSeriLot seriLotSatiri in satir.SeriLotlar)
                {
                    int? satirKoliId = hareketTuru == MalzemeIzlemeHareketiTuru.Giris ? seriLotSatiri.GirisKoliId : seriLotSatiri.CikisKoliId;
                    int? satirPaletId = hareketTuru == MalzemeIzlemeHareketiTuru.Giris ? seriLotSatiri.GirisPaletId : seriLotSatiri.CikisPaletId;

                    bool eslesiyor = palet != null
                        ? satirPaletId == palet.Id
                        : satirKoliId == koli.Id;

                    // Lines at or below tolerance and lines that already have a location for this
                    // direction are left alone.
                    if (!eslesiyor || seriLotSatiri.Miktar <= StokYeriAtamaTolerans)
                        continue;

                    if (StokYeriAtanmisMi(seriLotSatiri, hareketTuru))
                        continue;

                    SeriLotSatirinaStokYeriAta(satir, seriLotSatiri, hareketTuru, stokYeri);

                    // The result keeps the first row index touched, the total in row units and
                    // each distinct serial/lot code once.
                    sonuc.SatirIndeks ??= i;
                    sonuc.AtananMiktar += seriLotSatiri.Miktar;

                    if (!string.IsNullOrEmpty(seriLotSatiri.SeriLotKodu) && !sonuc.SeriLotKodlari.Contains(seriLotSatiri.SeriLotKodu))
                        sonuc.SeriLotKodlari.Add(seriLotSatiri.SeriLotKodu);
                }
            }

            // Nothing assigned throws, naming the package and direction.
            if (sonuc.SatirIndeks == null)
            {
                throw new InvalidOperationException($"'{sonuc.KoliPaletNumarasi}' numaralı {(palet != null ? "palette" : "kolide")} stok yeri atanacak {(hareketTuru == MalzemeIzlemeHareketiTuru.Giris ? "giriş" : "çıkış")} satırı bulunamadı");
            }

            return sonuc;
        }

        /// <summary>
        /// Spreads miktar over the candidate rows in slip order, converting between the scanned
        /// unit and each row's unit, and throws when part cannot be placed. Example: scanning 10
        /// with rows that can take 6 and 8 assigns 6 and 4.
        /// </summary>
        public DepoTransferStokYeriAtamaSonucu StokYeriAta(int malzemeId, double miktar, DepoTransferFisiManagerMalzemeCikarBilgiler bilgiler,
            MalzemeIzlemeHareketiTuru hareketTuru, StokYeri stokYeri)
        {
            if (miktar <= 0)
                throw new InvalidOperationException("Miktar sıfırdan büyük olmalıdır");

            DepoTransferStokYeriAtamaSonucu sonuc = new DepoTransferStokYeriAtamaSonucu();

            List<int> satirIndeksleri = new List<int>();

            for (int i = 0; i < _depoTransferFisi.Satirlar.Count; i++)
            {
                DepoTransferFisSatiri satir = _depoTransferFisi.Satirlar[i];

                if (satir.MalzemeId != malzemeId)
                    continue;

                // The variant filters only when given, and then compares strictly.
                if (bilgiler.VaryantId > 0 && satir.VaryantId != bilgiler.VaryantId.Value)
                    continue;

                short ambarNo = hareketTuru == MalzemeIzlemeHareketiTuru.Giris ? satir.GirisAmbarNo : satir.CikisAmbarNo;

                if (ambarNo != stokYeri.AmbarNo)
                    continue;

                satirIndeksleri.Add(i);
            }

            if (satirIndeksleri.Count == 0)
            {
                throw new InvalidOperationException("Okutulan malzemeye ve stok yerinin ambarına uygun fiş satırı bulunamadı");
            }

            // The scanned unit is the barcode's unit or, when none, the first candidate row's
            // unit.
            int birimId = bilgiler.BirimId > 0 ? bilgiler.BirimId.Value : _depoTransferFisi.Satirlar[satirIndeksleri[0]].BirimId;
            MalzemeBirimCarpani okutulanBirimCarpani = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(malzemeId, birimId);

            double kalanMiktar = miktar;

            foreach (int satirIndeksi in satirIndeksleri)
            {
                if (kalanMiktar <= StokYeriAtamaTolerans)
                    break;

                DepoTransferFisSatiri satir = _depoTransferFisi.Satirlar[satirIndeksi];

                bool okutulanBirimdeAta = satir.BirimId == birimId;
                MalzemeBirimCarpani satirBirimCarpani = okutulanBirimdeAta ? okutulanBirimCarpani : _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(satir.MalzemeId, satir.BirimId);

                // For rows in another unit, the remaining amount is converted scanned unit to main
                // unit to row unit.
                double atanmasiGereken = okutulanBirimdeAta
                    ? kalanMiktar
                    : satirBirimCarpani.AltBirimMiktariniHesapla(okutulanBirimCarpani.AnaBirimMiktariniHesapla(kalanMiktar));

                double atananMiktar = SatiraStokYeriAta(satir, atanmasiGereken, bilgiler, hareketTuru, stokYeri, sonuc.SeriLotKodlari);

                if (atananMiktar <= StokYeriAtamaTolerans)
                    continue;

                // What the row took is converted back to the scanned unit before reducing
                // kalanMiktar.
                double okutulanBirimAtanan = okutulanBirimdeAta ? atananMiktar : okutulanBirimCarpani.AltBirimMiktariniHesapla(satirBirimCarpani.AnaBirimMiktariniHesapla(atananMiktar));

                sonuc.SatirIndeks ??= satirIndeksi;
                sonuc.AtananMiktar += okutulanBirimAtanan;
                kalanMiktar -= okutulanBirimAtanan;
            }

            // Rows already assigned stay assigned when this throws.
            if (kalanMiktar > StokYeriAtamaTolerans)
            {
                throw new InvalidOperationException($"Okutulan miktar ({miktar}) stok yeri atanmamış miktardan ({Math.Round(sonuc.AtananMiktar, 6)}) fazla olduğu için işlem yapılmadı");
            }

            return sonuc;
        }

        /// <summary>
        /// Assigns the location to up to ihtiyac of the row's unassigned amount and returns how
        /// much was assigned, in the row's unit.
        /// </summary>
        private double SatiraStokYeriAta(DepoTransferFisSatiri satir, double ihtiyac, DepoTransferFisiManagerMalzemeCikarBilgiler bilgiler,
            MalzemeIzlemeHareketiTuru hareketTuru, StokYeri stokYeri, List<string> seriLotKodlari)
        {
            double atanan = 0;

            // Candidates are lines with amount and no location yet whose serial/lot and tracking
            // number are equal or blank; exact serial matches come first, then exact tracking
            // matches, in a list snapshot so the inserts below do not disturb the loop.
            bool seriLotVar = bilgiler.SeriLotId > 0;
            bool izlemeNoVar = !string.IsNullOrEmpty(bilgiler.MalzemeIzlemeNumarasi);

            foreach (DepoTransferiFisSatiriSeriLot seriLotSatiri in satir.SeriLotlar
                .Where(x => x.Miktar > StokYeriAtamaTolerans)
                .Where(x => StokYeriAtanmisMi(x, hareketTuru) == false)
                .Where(x => seriLotVar == false || x.SeriLotId == bilgiler.SeriLotId || x.SeriLotId <= 0)
                .Where(x => izlemeNoVar == false || x.GirisCikisIzlemeNumarasi == bilgiler.MalzemeIzlemeNumarasi || string.IsNullOrEmpty(x.GirisCikisIzlemeNumarasi))
                .OrderBy(x => seriLotVar && x.SeriLotId == bilgiler.SeriLotId ? 0 : 1)
                .ThenBy(x => izlemeNoVar && x.GirisCikisIzlemeNumarasi == bilgiler.MalzemeIzlemeNumarasi ? 0 : 1)
                .ToList())
            {
                double kalan = ihtiyac - atanan;

                if (kalan <= StokYeriAtamaTolerans)
                    break;

                // A line larger than needed is split: the assigned part stays, and the rest goes
                // into a clone placed right after it with movement ids reset. A line of 10 with
                // need 4 gives 4 assigned and 6 left unassigned.
                if (seriLotSatiri.Miktar - kalan > StokYeriAtamaTolerans)
                {
                    DepoTransferiFisSatiriSeriLot yeniSatir = seriLotSatiri.Clone();
                    yeniSatir.AmbarTransferiCikisSeriLotHareketiId = 0;
                    yeniSatir.AmbarTransferiGirisSeriLotHareketiId = 0;
                    yeniSatir.Miktar = seriLotSatiri.Miktar - kalan;
                    seriLotSatiri.Miktar = kalan;

                    satir.SeriLotlar.Insert(satir.SeriLotlar.IndexOf(seriLotSatiri) + 1, yeniSatir);
                }

                // Blank serial/lot or tracking numbers are filled from the scan, so untracked
                // lines get the scanned lot when assigned.
                if (seriLotVar && seriLotSatiri.SeriLotId <= 0)
                {
                    SeriLotBilgisiAta(seriLotSatiri, bilgiler.SeriLotId.Value);
                }

                if (izlemeNoVar && string.IsNullOrEmpty(seriLotSatiri.GirisCikisIzlemeNumarasi))
                {
                    seriLotSatiri.GirisCikisIzlemeNumarasi = bilgiler.MalzemeIzlemeNumarasi;
                }

                SeriLotSatirinaStokYeriAta(satir, seriLotSatiri, hareketTuru, stokYeri);

                atanan += seriLotSatiri.Miktar;

                if (!string.IsNullOrEmpty(seriLotSatiri.SeriLotKodu) && !seriLotKodlari.Contains(seriLotSatiri.SeriLotKodu))
                    seriLotKodlari.Add(seriLotSatiri.SeriLotKodu);
            }

            double kalanIhtiyac = Math.Min(satir.Miktar - satir.SeriLotlar.Sum(x => x.Miktar), ihtiyac - atanan);

            if (kalanIhtiyac > StokYeriAtamaTolerans)
            {
                // The new line's expiry is DateTime.Now, and it has no packages.
                DepoTransferiFisSatiriSeriLot yeni = new DepoTransferiFisSatiriSeriLot()
                {
                    MalzemeId = satir.MalzemeId,
                    BirimId = satir.BirimId,
                    Miktar = kalanIhtiyac,
                    GirisCikisIzlemeNumarasi = bilgiler.MalzemeIzlemeNumarasi,
                    SonKullanmaTarihi = DateTime.Now
                };

                if (seriLotVar)
                    SeriLotBilgisiAta(yeni, bilgiler.SeriLotId.Value);

                SeriLotSatirinaStokYeriAta(satir, yeni, hareketTuru, stokYeri);

                satir.SeriLotlar.Add(yeni);

                atanan += kalanIhtiyac;

                if (!string.IsNullOrEmpty(yeni.SeriLotKodu) && !seriLotKodlari.Contains(yeni.SeriLotKodu))
                    seriLotKodlari.Add(yeni.SeriLotKodu);
            }

            return atanan;
        }

        /// <summary>
        /// A location counts as assigned only through the SELNOTIA location id for the given direction;
        /// the ERP location fields are not checked.
        /// </summary>
        private static bool StokYeriAtanmisMi(DepoTransferiFisSatiriSeriLot seriLotSatiri, MalzemeIzlemeHareketiTuru hareketTuru)
        {
            int? mevcutStokYeri = hareketTuru == MalzemeIzlemeHareketiTuru.Giris
                ? seriLotSatiri.SELNOTIAGirisStokYeriId
                : seriLotSatiri.SELNOTIACikisStokYeriId;

            // A null id compares as not assigned.
            return mevcutStokYeri > 0;
        }

        private static void SeriLotSatirinaStokYeriAta(DepoTransferFisSatiri satir, DepoTransferiFisSatiriSeriLot seriLotSatiri,
            MalzemeIzlemeHareketiTuru hareketTuru, StokYeri stokYeri)
        {
            // The ERP location is written only when the material has location tracking and the
            // SELNOTIA location is linked to an ERP location. Otherwise only the SELNOTIA side changes and
            // any earlier ERP value stays as it was.
            bool erpStokYeriTakipli = satir.StokYeriTakibi && stokYeri.StokYeriERPId > 0;

            if (hareketTuru == MalzemeIzlemeHareketiTuru.Giris)
            {
                seriLotSatiri.SELNOTIAGirisStokYeriId = stokYeri.Id;
                seriLotSatiri.SELNOTIAGirisStokYeri = stokYeri;

                if (erpStokYeriTakipli)
                {
                    seriLotSatiri.ERPGirisStokYeriId = stokYeri.StokYeriERPId.Value;
                    seriLotSatiri.ERPGirisStokYeriKodu = stokYeri.StokYeriERPKod;
                }
            }
            else
            {
                seriLotSatiri.SELNOTIACikisStokYeriId = stokYeri.Id;
                seriLotSatiri.SELNOTIACikisStokYeri = stokYeri;

                if (erpStokYeriTakipli)
                {
                    seriLotSatiri.ERPCikisStokYeriId = stokYeri.StokYeriERPId.Value;
                    seriLotSatiri.ERPCikisStokYeriKodu = stokYeri.StokYeriERPKod;
                }
            }
        }

        /// <summary>
        /// Copies serial/lot id, type and code from the period's SERILOTN; an unknown id throws.
        /// </summary>
        private void SeriLotBilgisiAta(DepoTransferiFisSatiriSeriLot seriLotSatiri, int seriLotId)
        {
            LG_FFF_PP_SERILOTN seriLot = _periodContext.SERILOTN.IdIleBul(seriLotId);

            if (seriLot == null)
                throw new InvalidOperationException($"Seri/Lot bulunamadı. Id: {seriLotId}");

            seriLotSatiri.SeriLotId = seriLot.LOGICALREF;
            seriLotSatiri.SeriLotTuru = (short)seriLot.SLTYPE;
            seriLotSatiri.SeriLotKodu = seriLot.CODE;
        }
    }
}
