/*
 * Builds serial/lot numbers from the default serial-lot template, assembles the serial-lot screen
 * data for one production, and proposes serial/lot rows for consumption and waste lines by drawing
 * down available entry movements. The screen method picks one of two modes: it uses saved slip
 * data when any slip id is given, and otherwise it uses planned quantities. In both modes it
 * leaves out lines already posted to the ERP. The auto-fill entry points share one private routine
 * that keeps the existing product rows of the requested side (planned or actual) and appends new
 * proposals. That routine passes the unsaved rows of both sides to the entry-movement lookup.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Text;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Views;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    public partial class SeriLotService
    {
        public string SeriLotBarkoduSablonundanOlustur(short firmaNo, short donemNo, int malzemeId, SeriNoLotTuru seriLotTuru, string artanNumara, DateTime? fisTarihi = null)
        {
            int sablonId = _velnonix.SistemAyarlari.VarsayilanSeriLotSablonTasarimi;
            // When no default template is configured (id 0 or less), the caller's running number
            // is returned unchanged, or an empty string if it is null.
            if (sablonId <= 0) return artanNumara ?? string.Empty;

            var sablon = _velnonix.SablonVeNumaralarDb.IdIleBul(sablonId);
            // Any missing, wrongly typed or empty template falls back in the same way, so the
            // caller always gets a string and never an exception from here.
            if (sablon == null || sablon.Tur != SablonVeNumaralarTuru.SeriLot || sablon.Detaylar == null || !sablon.Detaylar.Any()) return artanNumara ?? string.Empty;

            // A null material id is passed to the daily count unless the setting that shares one
            // numbering template across products is off; in that case the count is taken for this
            // material only.
            int? sablonlardakiMalzemeId = null;
            if (!_velnonix.SistemAyarlari.FarkliUrunlerdeAyniNumaraSablonunuKullan)
            {
                sablonlardakiMalzemeId = malzemeId;
            }

            // An unknown material id yields an empty material code rather than failing.
            var malzemeKodu = _velnonix.ErpContext.GetFirmContext(firmaNo).ITEMS.IdIleBul(malzemeId)?.CODE ?? string.Empty;
            // Tarih is always the current time, while FisTarihi uses the slip date when one is
            // supplied. A blank running number is replaced by a fixed default counter string.
            var baglam = new SablonVeNumaralarOlusturmaBaglami
            {
                MalzemeKodu = malzemeKodu,
                Tarih = DateTime.Now,
                FisTarihi = fisTarihi ?? DateTime.Now,
                ArtanNumara = string.IsNullOrWhiteSpace(artanNumara) ? "00000000000000000000000000001" : artanNumara,
                GunlukArtanNumara = (_velnonix.UretimSeriLotDb.BugunMamulSeriLotAdediAl(firmaNo, donemNo, seriLotTuru, sablonlardakiMalzemeId) + 1).ToString()
            };

            // The template details and the filled context go to the template engine, which
            // produces the final barcode text.
            return SablonVeNumaralarMotoru.Olustur(sablon.Detaylar, baglam);
        }

        /// <summary>
        /// Callers must pass the production id. The three slip ids are optional, and ids of 0 or
        /// less are treated as absent.
        /// </summary>
        public UretimSeriLotEkraniViewModel UretimSeriLotEkraniAl(short firmaNo, short donemNo, int uretimId, int? uretimdenGirisFisiId, int? sarfFisiId, int? fireFisiId, bool izlemeYapilmayanlarDahil = false)
        {
            UretimSeriLotEkraniViewModel sonuc = new UretimSeriLotEkraniViewModel();

            Uretim uretim = _velnonix.UretimDb.IdIleBul(uretimId);
            if (uretim == null) throw new InvalidOperationException("Üretim bulunamadı. Id: " + uretimId);
            // Review mode is switched on here if the production's ERP slip is already processed.
            // It is switched on again below if any loaded slip has an LFREF above 0.
            if (uretim.ERPFisiIslendi == 1) sonuc.InceleModunda = true;

            List<int> uretimFisIdleri = new List<int>();
            if (uretimdenGirisFisiId != null && uretimdenGirisFisiId > 0) uretimFisIdleri.Add((int)uretimdenGirisFisiId);
            if (sarfFisiId != null && sarfFisiId > 0) uretimFisIdleri.Add((int)sarfFisiId);
            if (fireFisiId != null && fireFisiId > 0) uretimFisIdleri.Add((int)fireFisiId);

            // Whether any valid slip id was given decides the mode for the rest of the method: the
            // saved-slip view or the planned view.
            Boolean fisKaydedilmisMi = uretimFisIdleri.Count > 0;
            URETIMFIS uretimdenGirisFisi = null;
            URETIMFIS sarfFisi = null;
            URETIMFIS fireFisi = null;

            if (fisKaydedilmisMi)
            {
                // The slips are loaded with their lines, because later filters count and sum those
                // lines per product and per consumption row.
                List<URETIMFIS> fisler = _velnonix.UretimFisDb.Bul(new UretimFisFiltre { Idler = uretimFisIdleri, SatirlariDahilEt = true });
                // Only the first slip of each type is kept if several ids resolve to the same
                // type.
                uretimdenGirisFisi = fisler.FirstOrDefault(x => x.TUR == UretimFisTur.UretimdenGiris);
                sarfFisi = fisler.FirstOrDefault(x => x.TUR == UretimFisTur.Sarf);
                fireFisi = fisler.FirstOrDefault(x => x.TUR == UretimFisTur.Fire);

                if (fisler.Any(x => x.LFREF > 0)) sonuc.InceleModunda = true;
            }

            // Planned serial/lots are loaded in both modes. Only the actual serial/lot query below
            // depends on the slip ids.
            sonuc.PlanlananSeriLotlar = _velnonix.SeriLotPlanlananDb.Bul(firmaNo, donemNo, new SeriLotPlanlananFiltre { UretimId = uretimId });

            if (fisKaydedilmisMi)
            {
                // Planned records are never editable once slips exist. Without slips, they are
                // editable only while the ERP slip is unprocessed.
                sonuc.PlanlananKayitlarDuzenleniyor = false;
                sonuc.SeriLotlar = _velnonix.UretimSeriLotDb.Bul(firmaNo, donemNo, new UretimSeriLotFiltre { UretimId = uretimId, UretimFisIdleri = uretimFisIdleri });
            }
            else
            {
                sonuc.PlanlananKayitlarDuzenleniyor = uretim.ERPFisiIslendi != 1;
                sonuc.SeriLotlar = _velnonix.UretimSeriLotDb.Bul(firmaNo, donemNo, new UretimSeriLotFiltre { UretimId = uretimId });
            }

            // Products already shipped in the ERP are left out in both modes.
            // The production rows keep no ERP shipment reference of their own, so "shipped in the
            // ERP" is read from the shipment slip lines already posted (ErpFisId above 0).
            var erpSevkSatirlari = _velnonix.UretimFisSatirDb.UretimIdIleBul(uretimId).Where(x => x.ErpFisId > 0).ToList();
            // Product ids come from partial-entry lines, and consumption ids come from partial
            // consumption and partial waste lines. Both sets are keyed by UretimHareketId.
            var erpdeSevkEdilenMamulIdleri = new HashSet<int>(erpSevkSatirlari.Where(x => x.UretimFisTur == UretimFisTur.UretimdenGirisParcali).Select(x => x.UretimHareketId));
            var erpdeSevkEdilenSarfIdleri = new HashSet<int>(erpSevkSatirlari.Where(x => x.UretimFisTur == UretimFisTur.SarfParcali || x.UretimFisTur == UretimFisTur.FireParcali).Select(x => x.UretimHareketId));
            // Shipped products are removed before either mode filters further, so neither view
            // shows them.
            List<UretimMamul> mamullerTR = uretim.Mamuller.Where(x => !erpdeSevkEdilenMamulIdleri.Contains(x.Id)).ToList();

            sonuc.UretimdenGirisSevkFisi = uretimdenGirisFisi;
            if (fisKaydedilmisMi)
            {
                // If slips exist but none is an entry slip, Mamuller is left unassigned here.
                if (uretimdenGirisFisi != null)
                {
                    // Only products that have lines on the entry slip remain. Their quantity is
                    // the sum of those slip lines, not the planned quantity.
                    mamullerTR = mamullerTR.Where(x => x.SatirlarSayisi(uretimdenGirisFisi.Satirlar) > 0).ToList();
                    sonuc.Mamuller = mamullerTR.Select(x => new UretimSeriLotEkraniMamulSatiri
                    {
                        Id = x.Id,
                        MamulERPId = x.MamulERPId,
                        MamulKodu = x.MamulKodu,
                        MamulAciklamasi = x.MamulAciklamasi,
                        MalzemeIzlemeTuru = x.MalzemeIzlemeTuru,
                        BirimId = x.BirimId,
                        Birim = x.Birim,
                        Miktar = x.SatirlarMiktari(uretimdenGirisFisi.Satirlar),
                        AmbarNo = x.AmbarNoAl(),
                        UretimFisSatiriId = x.UretimFisSatiriIdAl(uretimdenGirisFisi.Satirlar)
                    }).ToList();
                }
            }
            else
            {
                // Without slips, each row carries the production's own planned quantity, and the
                // slip references stay null.
                sonuc.Mamuller = mamullerTR.Select(x => new UretimSeriLotEkraniMamulSatiri
                {
                    Id = x.Id,
                    MamulERPId = x.MamulERPId,
                    MamulKodu = x.MamulKodu,
                    MamulAciklamasi = x.MamulAciklamasi,
                    MalzemeIzlemeTuru = x.MalzemeIzlemeTuru,
                    BirimId = x.BirimId,
                    Birim = x.Birim,
                    Miktar = x.Miktar,
                    AmbarNo = x.AmbarNoAl(),
                    UretimFisSatiriId = null,
                    UretimFisId = null
                }).ToList();
            }

            // Only material-type consumption rows that are not yet posted to the ERP are
            // candidates for the consumption list.
            List<UretimSarf> sarflarTR = uretim.Sarflar.Where(x => x.Tur == SarfTuru.Malzeme && !erpdeSevkEdilenSarfIdleri.Contains(x.Id)).ToList();
            sonuc.SarfSevkFisi = sarfFisi;
            if (fisKaydedilmisMi)
            {
                if (sarfFisi != null)
                {
                    // Rows with no line on the consumption slip drop out. The row's slip line id
                    // is read from the slip by the consumption row id.
                    sarflarTR = sarflarTR.Where(x => sarfFisi.SatirlarSayisi(x.Id) > 0).ToList();
                    sonuc.Sarflar = sarflarTR.Select(x => new UretimSeriLotEkraniSarfSatiri
                    {
                        Id = x.Id,
                        Tur = x.Tur,
                        SarfERPId = x.SarfERPId,
                        SarfKodu = x.SarfKodu,
                        SarfAciklamasi = x.SarfAciklamasi,
                        MalzemeIzlemeTuru = x.MalzemeIzlemeTuru,
                        BirimId = x.BirimId,
                        Birim = x.Birim,
                        Miktar = x.SarfMiktari,
                        AmbarNo = x.AmbarNoAl(),
                        UretimFisId = sarfFisi.ID,
                        UretimFisSatiriId = sarfFisi.UretimHareketIdByFisSatirIdAl(x.Id)
                    }).ToList();
                }
            }
            else
            {
                sonuc.Sarflar = sarflarTR.Select(x => new UretimSeriLotEkraniSarfSatiri
                {
                    Id = x.Id,
                    Tur = x.Tur,
                    SarfERPId = x.SarfERPId,
                    SarfKodu = x.SarfKodu,
                    SarfAciklamasi = x.SarfAciklamasi,
                    MalzemeIzlemeTuru = x.MalzemeIzlemeTuru,
                    BirimId = x.BirimId,
                    Birim = x.Birim,
                    Miktar = x.SarfMiktari,
                    AmbarNo = x.AmbarNoAl(),
                    UretimFisId = null,
                    UretimFisSatiriId = null
                }).ToList();
            }

            // The waste candidates are taken from the same Sarflar collection with the same
            // material-type and not-shipped filter as consumption. Only the quantity field
            // (FireMiktari) and the slip used differ.
            List<UretimSarf> firelerTR = uretim.Sarflar.Where(x => x.Tur == SarfTuru.Malzeme && !erpdeSevkEdilenSarfIdleri.Contains(x.Id)).ToList();
            sonuc.FireSevkFisi = fireFisi;
            if (fisKaydedilmisMi)
            {
                if (fireFisi != null)
                {
                    // Waste rows without a line on the waste slip are dropped. Their slip
                    // references come from the waste slip, not the consumption slip.
                    firelerTR = firelerTR.Where(x => fireFisi.SatirlarSayisi(x.Id) > 0).ToList();
                    sonuc.Fireler = firelerTR.Select(x => new UretimSeriLotEkraniSarfSatiri
                    {
                        Id = x.Id,
                        Tur = x.Tur,
                        SarfERPId = x.SarfERPId,
                        SarfKodu = x.SarfKodu,
                        SarfAciklamasi = x.SarfAciklamasi,
                        MalzemeIzlemeTuru = x.MalzemeIzlemeTuru,
                        BirimId = x.BirimId,
                        Birim = x.Birim,
                        Miktar = x.FireMiktari,
                        AmbarNo = x.AmbarNoAl(),
                        UretimFisId = fireFisi.ID,
                        UretimFisSatiriId = fireFisi.UretimHareketIdByFisSatirIdAl(x.Id)
                    }).ToList();
                }
            }
            else
            {
                sonuc.Fireler = firelerTR.Select(x => new UretimSeriLotEkraniSarfSatiri
                {
                    Id = x.Id,
                    Tur = x.Tur,
                    SarfERPId = x.SarfERPId,
                    SarfKodu = x.SarfKodu,
                    SarfAciklamasi = x.SarfAciklamasi,
                    MalzemeIzlemeTuru = x.MalzemeIzlemeTuru,
                    BirimId = x.BirimId,
                    Birim = x.Birim,
                    Miktar = x.FireMiktari,
                    AmbarNo = x.AmbarNoAl(),
                    UretimFisId = null,
                    UretimFisSatiriId = null
                }).ToList();
            }

            return sonuc;
        }

        /// <summary>
        /// Actual (non-planned) rows are requested. Cast throws if any returned row is not an
        /// UretimSeriLot.
        /// </summary>
        public List<UretimSeriLot> UretimSeriLotOtomatikDoldur(short firmaNo, short donemNo, int uretimId, UretimSeriLotOtomatikDoldurParametreler parametreler)
        {
            return SeriLotOtomatikDoldur(firmaNo, donemNo, uretimId, parametreler, false)
                .Cast<UretimSeriLot>()
                .ToList();
        }

        /// <summary>
        /// Planned rows are requested, and the same Cast rule applies with SeriLotPlanlanan.
        /// </summary>
        public List<SeriLotPlanlanan> PlanlananSeriLotOtomatikDoldur(short firmaNo, short donemNo, int uretimId, UretimSeriLotOtomatikDoldurParametreler parametreler)
        {
            return SeriLotOtomatikDoldur(firmaNo, donemNo, uretimId, parametreler, true)
                .Cast<SeriLotPlanlanan>()
                .ToList();
        }

        private List<ISeriLotSatiri> SeriLotOtomatikDoldur(short firmaNo, short donemNo, int uretimId, UretimSeriLotOtomatikDoldurParametreler parametreler, Boolean planlanan)
        {
            Uretim uretim = _velnonix.UretimDb.IdIleBul(uretimId);
            if (uretim == null) throw new InvalidOperationException("Üretim bulunamadı. Id: " + uretimId);

            // A null id list is treated as empty, and no slip query is made in that case. Both
            // slip lookups then yield null, and so do the slip references on new rows.
            List<int> uretimFisIdleri = parametreler.UretimFisIdleri ?? new List<int>();
            List<URETIMFIS> fisler = uretimFisIdleri.Count > 0 ? _velnonix.UretimFisDb.Bul(new UretimFisFiltre { Idler = uretimFisIdleri, SatirlariDahilEt = true }) : new List<URETIMFIS>();
            URETIMFIS sarfFisi = fisler.FirstOrDefault(x => x.TUR == UretimFisTur.Sarf);
            URETIMFIS fireFisi = fisler.FirstOrDefault(x => x.TUR == UretimFisTur.Fire);

            // From the requested side, only product rows are kept. Existing consumption and waste
            // rows of that side are not in the returned list, so this call replaces them with
            // fresh proposals.
            var mevcutSatirlar = parametreler.MevcutSatirlariAl()
                .Where(x => x.PlanlananMi() == planlanan && x.KayitTuru == UretimSeriLotKayitTuru.Mamul)
                .ToList();
            // Rows from the opposite side are kept apart. They are only used to build the unsaved
            // lists sent to the entry-movement query; they are never returned.
            var diger = parametreler.MevcutSatirlariAl()
                .Where(x => x.PlanlananMi() != planlanan)
                .ToList();

            // Untracked materials are skipped. Each remaining consumption row adds its proposals
            // directly into mevcutSatirlar.
            foreach (UretimSeriLotEkraniSarfSatiri uretimSarf in parametreler.Sarflar.Where(x => x.Tur == SarfTuru.Malzeme && x.MalzemeIzlemeTuru != MalzemeIzlemeTuru.IzlemeYapilmayacak).ToList())
            {
                // The slip line id is the consumption slip line whose UretimHareketId matches this
                // row's id, or null when there is no slip or no match.
                SarfVeyaFireIcinOtomatikDoldur(firmaNo, donemNo, uretim, uretimSarf, UretimSeriLotKayitTuru.Sarf, uretimFisIdleri, sarfFisi?.ID, sarfFisi?.Satirlar.FirstOrDefault(x => x.UretimHareketId == uretimSarf.Id)?.Id, parametreler.Siralama, planlanan, mevcutSatirlar, diger);
            }

            // Rows taken from Fireler are still filtered on Tur == SarfTuru.Malzeme, the same as the
            // consumption loop; only untracked rows and rows with a quantity of 0.0000001 or less
            // are skipped here.
            foreach (UretimSeriLotEkraniSarfSatiri uretimSarf in parametreler.Fireler.Where(x => x.Tur == SarfTuru.Malzeme && x.MalzemeIzlemeTuru != MalzemeIzlemeTuru.IzlemeYapilmayacak && x.Miktar > 0.0000001).ToList())
            {
                SarfVeyaFireIcinOtomatikDoldur(firmaNo, donemNo, uretim, uretimSarf, UretimSeriLotKayitTuru.Fire, uretimFisIdleri, fireFisi?.ID, fireFisi?.Satirlar.FirstOrDefault(x => x.UretimHareketId == uretimSarf.Id)?.Id, parametreler.Siralama, planlanan, mevcutSatirlar, diger);
            }

            return mevcutSatirlar;
        }

        /// <summary>
        /// Proposals are appended to oneriSeriLotlar in place, so rows added for earlier materials
        /// are part of the unsaved set that later calls pass to the lookup.
        /// </summary>
        private void SarfVeyaFireIcinOtomatikDoldur(short firmaNo, short donemNo, Uretim uretim, UretimSeriLotEkraniSarfSatiri uretimSarf, UretimSeriLotKayitTuru kayitTuru, List<int> uretimFisIdleri, int? uretimFisId, int? uretimFisSatiriId, UretimSeriLotOtomatikDoldurSiralama siralama, bool planlanan, List<ISeriLotSatiri> oneriSeriLotlar, List<ISeriLotSatiri> digerTarafSatirlari)
        {
            var parametreler = new SeriLotGirisHareketSecimListesiAlParametreler()
            {
                MalzemeId = uretimSarf.SarfERPId,
                BirimId = uretimSarf.BirimId,
                AmbarNo = uretimSarf.AmbarNo,
                UretimId = uretim.Id,
                UretimFisIdleri = uretimFisIdleri
            };
            // The current proposals and the opposite side's rows are both attached to the lookup
            // parameters before the selection list is fetched.
            SatirlariKaydedilmemisListeyeDagit(oneriSeriLotlar.Concat(digerTarafSatirlari).ToList(), parametreler);
            var liste = SeriLotGirisHareketSecimListesiAl(firmaNo, donemNo, parametreler);

            // Siralama
            liste = siralama == UretimSeriLotOtomatikDoldurSiralama.SonKullanmaTarihi
                ? liste.OrderBy(x => x.SonKullanmaTarihi).ToList()
                : liste.OrderBy(x => x.GirisFisTarihi).ToList();

            // This is a greedy fill in sorted order. For example, with a need of 10 and movements
            // with 4, 0 and 8 remaining, it takes 4, skips the 0, and takes 6 from the third. If
            // stock runs short, the total stays below the need and no error is raised.
            var planlananToplam = 0D;
            foreach (var item in liste)
            {
                // Remaining quantities of 0.0000001 or less count as empty, which absorbs
                // floating-point residue.
                if (item.KalanMiktar <= 0.0000001) continue;

                var kalanIhtiyac = Math.Max(uretimSarf.Miktar - planlananToplam, 0);
                // The loop stops as soon as the remaining need falls to the same tolerance, so no
                // extra rows with tiny amounts are created.
                if (kalanIhtiyac <= 0.0000001) break;

                var eklenecek = Math.Min(item.KalanMiktar, kalanIhtiyac);
                oneriSeriLotlar.Add(SarfVeyaFireSeriLotSatiriOlustur(planlanan, uretim.Id, kayitTuru, uretimSarf, item, eklenecek, uretimFisId, uretimFisSatiriId));
                planlananToplam += eklenecek;
            }
        }

        /// <summary>
        /// Rows are split by runtime type into the two unsaved lists. A row of any other
        /// ISeriLotSatiri type goes into neither list.
        /// </summary>
        private static void SatirlariKaydedilmemisListeyeDagit(List<ISeriLotSatiri> satirlar, SeriLotGirisHareketSecimListesiAlParametreler parametreler)
        {
            parametreler.KaydedilmemisPlanlananSeriLotlar = satirlar.OfType<SeriLotPlanlanan>().ToList();
            parametreler.KaydedilmemisUretimSeriLotlar = satirlar.OfType<UretimSeriLot>().ToList();
        }
    }
}
