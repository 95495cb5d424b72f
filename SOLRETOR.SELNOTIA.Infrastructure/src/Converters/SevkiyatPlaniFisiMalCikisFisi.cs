/*
 * Turns a shipment plan fiche into goods-out fiches, one per sub-group.
 * SevkiyatFisindenMalCikisFisleriniOlustur checks each sub-group's line numbers and then hands it
 * to MalCikisFisiOlustur. That method copies the sub-group's header, lines, serial/lot entries and
 * components into a new fiche, runs MalCikisFisiManager.Hesapla on it and pauses one second. The
 * database name, firm, period and user id given to the constructor go onto every fiche and
 * tracking movement. The unit of work supplies the system parameters and the manager's context.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Utils;
using SOLRETOR.SELNOTIA.Infrastructure.Managers;

namespace SOLRETOR.SELNOTIA.Infrastructure.Converters
{
    /// <summary>
    /// Each instance holds a single ERP context. Converting for a different database, firm, period
    /// or user needs a new instance.
    /// </summary>
    public class SevkiyatPlaniFisiMalCikisFisi
    {
        /// <summary>
        /// Used twice per fiche: to read the default SELNOTIA stock place control type from the
        /// system parameters, and as the context handed to MalCikisFisiManager.
        /// </summary>
        private readonly SELNOTIAUnitOfWork _selnotia;
        private readonly string _erpVeritabani;
        private readonly short _firmaNo;
        private readonly short _donemNo;
        /// <summary>
        /// Passed only to MalCikisFisiManager.
        /// </summary>
        private readonly int _kullaniciId;

        public SevkiyatPlaniFisiMalCikisFisi(SELNOTIAUnitOfWork selnotia, string erpVeritabani, short firmaNo, short donemNo, int kullaniciId)
        {
            _selnotia = selnotia;
            _erpVeritabani = erpVeritabani;
            _firmaNo = firmaNo;
            _donemNo = donemNo;
            _kullaniciId = kullaniciId;
        }

        /// <summary>
        /// Sub-groups are processed in order. The first one whose SiraNo values fail the check
        /// aborts the whole call, so no partial list is returned even when earlier sub-groups were
        /// already built and calculated. An empty AltGruplar yields an empty list.
        /// </summary>
        public List<MalCikisFisi> SevkiyatFisindenMalCikisFisleriniOlustur(SevkiyatPlaniFisi fis)
        {
            var malCikisFisleri = new List<MalCikisFisi>();
            foreach (var altGrup in fis.AltGruplar)
            {
                // SiraNoKontrolEt reports through a flag and a message instead of throwing. The
                // message is carried into the exception below along with the plan code.
                var (hataVar, hataMesaji) = SiraNoKontrolu.SiraNoKontrolEt(altGrup.Satirlar, x => x.SiraNo);
                if (hataVar)
                    throw new InvalidOperationException($"{fis.SevkiyatPlaniKodu} kodlu sevkiyat planı fişinde satır numarası hatası bulunmaktadır: {hataMesaji}");
                // A sub-group reaches MalCikisFisiOlustur and Hesapla only after its check passes.
                var malCikisFisi = MalCikisFisiOlustur(fis, altGrup);
                malCikisFisleri.Add(malCikisFisi);
            }
            return malCikisFisleri;
        }

        /// <summary>
        /// Header fields come from the plan (warehouse, workplace) and from the sub-group (amounts,
        /// currency, account, addresses, notes). Nullable account, address and shipment-account
        /// texts become empty strings. The fiche is created as a pending wholesale sale with
        /// ERPFisiIslendi false and KdvDahil false.
        /// </summary>
        private MalCikisFisi MalCikisFisiOlustur(SevkiyatPlaniFisi fis, SevkiyatPlaniFisiAltGrup altGrup)
        {
            // FisTarihi and FisNo each read the clock separately, so they can differ if the second
            // rolls over between the two reads. FisNo is "TORDAVEX" plus a 12-digit yyMMddHHmmss stamp,
            // 15 characters in all. It is unique only to the second.
            MalCikisFisi malCikisFisi = new()
            {
                ERPVeritabani = _erpVeritabani,
                FirmaNo = _firmaNo,
                DonemNo = _donemNo,
                Tur = MalCikisFisiTur.ToptanSatis,
                Durum = MalCikisFisiDurumu.Beklemede,
                SELNOTIAStokYeriKontrolTuru = _selnotia.SistemParametreleriniAl(_erpVeritabani, _firmaNo, _donemNo).VarsayilanSELNOTIAStokYeriKontrolTuru,
                ERPFisiIslendi = false,
                FisTarihi = DateTime.Now,
                FisNo = "TORDAVEX" + DateTime.Now.ToString("yyMMddHHmmss"),
                SevkiyatPlaniKodu = fis.SevkiyatPlaniKodu,
                SevkiyatPlaniFisiId = fis.Id,
                SevkiyatPlaniFisiAltGrupId = altGrup.Id,
                AmbarNo = fis.AmbarNo,
                AmbarAdi = fis.AmbarAdi,
                IsyeriNo = fis.IsyeriNo,
                IsyeriAdi = fis.IsyeriAdi,
                KdvDahil= false,
                BelgeNo = altGrup.BelgeNo,
                DovizTuruGenel = altGrup.DovizTuruGenel,
                DovizTuruSatirlar = altGrup.DovizTuruSatirlar,
                DovizTuru = altGrup.DovizTuru,
                DovizKuru = altGrup.DovizKuru,
                DovizKuruRaporlama = altGrup.DovizKuruRaporlama,
                BrutTutar = altGrup.BrutTutar,
                ToplamEkIndirim = altGrup.ToplamEkIndirim,
                BrutTutarDoviz = altGrup.BrutTutar,
                ToplamIndirimDoviz = altGrup.ToplamIndirim,
                ToplamKdvDoviz = altGrup.ToplamKdvDoviz,
                NetTutarDoviz = altGrup.NetTutarDoviz,
                ToplamTutar = altGrup.ToplamTutar,
                ToplamIndirim = altGrup.ToplamIndirim,
                ToplamKdv = altGrup.ToplamKdv,
                NetTutar = altGrup.NetTutar,
                OzelKod = altGrup.OzelKod,
                CariId = altGrup.CariId,
                CariUnvan = altGrup.CariUnvan ?? string.Empty,
                CariKod = altGrup.CariKod ?? string.Empty,
                SevkiyatAdresiId = altGrup.SevkiyatAdresiId,
                SevkiyatAdresiKod = altGrup.SevkiyatAdresiKod ?? string.Empty,
                SevkiyatAdresiAciklama = altGrup.SevkiyatAdresiAciklama ?? string.Empty,
                SevkiyatHesabiId = altGrup.SevkiyatHesabiId,
                SevkiyatHesabiKod = altGrup.SevkiyatHesabiKod ?? string.Empty,
                SevkiyatHesabiUnvan = altGrup.SevkiyatHesabiUnvan ?? string.Empty,
                GenelAciklama1 = altGrup.GenelAciklama1,
                GenelAciklama2 = altGrup.GenelAciklama2,
                GenelAciklama3 = altGrup.GenelAciklama3,
                GenelAciklama4 = altGrup.GenelAciklama4,
                GenelAciklama5 = altGrup.GenelAciklama5,
                GenelAciklama6 = altGrup.GenelAciklama6,
                OdemeTahsilatPlaniId = altGrup.OdemeTahsilatPlaniId,
                OdemeTahsilatPlaniKodu = altGrup.OdemeTahsilatPlaniKodu,
                TicariIslemGrubuKodu = altGrup.TicariIslemGrubuKodu,
                SatisElemaniId = altGrup.SatisElemaniId,
                SatisElemaniKodu = altGrup.SatisElemaniKodu,
                Siparisler =
                [
                    new MalCikisFisiERPSiparis
                    {
                        // Each fiche carries exactly one order entry, taken from the sub-group,
                        // and every line below repeats the same SiparisERPId.
                        SiparisERPId = altGrup.SiparisERPId,
                        SiparisNo = altGrup.SiparisNo,
                    }
                ],
                Satirlar = []
            };

            // Lines are copied in the sub-group's order and keep their SiraNo, which the caller
            // has already checked.
            foreach (var satir in altGrup.Satirlar)
            {
                // Each line gets a fresh lower-case GUID and an empty serial/lot list that is
                // filled below.
                MalCikisFisSatiri malCikisFisSatiri = new()
                {
                    SevkiyatPlaniFisSatiriId = satir.Id,
                    SiraNo = satir.SiraNo,
                    SiparisERPId = altGrup.SiparisERPId,
                    SiparisSatiriERPId = satir.SiparisSatiriERPId,
                    FisAltSatiri = satir.FisAltSatiri,
                    Tur = satir.Tur.Cast<MalCikisFisSatiriTuru>(),
                    UrunId = satir.UrunId,
                    Kod = satir.Kod,
                    Aciklama = satir.Aciklama,
                    Aciklama2 = satir.Aciklama2,
                    Aciklama3 = satir.Aciklama3,
                    BirimSetiId = satir.BirimSetiId,
                    BirimId = satir.BirimId,
                    Birim = satir.Birim,
                    Carpan1 = satir.Carpan1,
                    Carpan2 = satir.Carpan2,
                    Izleme = satir.Izleme,
                    Varyantli = satir.Varyantli,
                    VaryantId = satir.VaryantId,
                    VaryantKodu = satir.VaryantKodu,
                    Miktar = satir.Miktar,
                    PlanlamaMiktari = satir.PlanlamaMiktari,
                    SiparisMiktari = satir.SiparisMiktari,
                    Oran = satir.Oran,
                    BirimFiyat = satir.BirimFiyat,
                    Tutar = satir.Tutar,
                    DovizTuru = satir.DovizTuru,
                    DovizKuru = satir.DovizKuru,
                    DovizKuruTarihi = satir.DovizKuruTarihi,
                    DovizKuruRaporlama = satir.DovizKuruRaporlama,
                    BirimFiyatDoviz = satir.BirimFiyatDoviz,
                    TutarDoviz = satir.TutarDoviz,
                    KdvOrani = satir.KdvOrani,
                    KdvMatrahi = satir.KdvMatrahi,
                    KdvMatrahiDoviz = satir.KdvMatrahiDoviz,
                    KdvTutari = satir.KdvTutari,
                    KdvTutariDoviz = satir.KdvTutariDoviz,
                    NetTutar = satir.NetTutar,
                    NetTutarDoviz = satir.NetTutarDoviz,
                    AmbarNo = satir.AmbarNo,
                    AmbarAdi = satir.AmbarAdi,
                    SatirAciklamasi = satir.SatirAciklamasi,
                    CikisIzlemeNumarasi = satir.CikisIzlemeNumarasi,
                    HareketOzelKodu = satir.HareketOzelKodu,
                    HareketOzelKodu2 = satir.HareketOzelKodu2,
                    SatisElemaniId = satir.SatisElemaniId,
                    SatisElemaniKodu = satir.SatisElemaniKodu,
                    Guid = Guid.NewGuid().ToString().ToLower(),
                    SeriLotlar = []
                };
                // A line with a null serial/lot list gets no serial/lots; its components are still
                // copied below.
                if (satir.SeriLotlar is not null)
                {
                    foreach (var satirSeriLot in satir.SeriLotlar)
                    {
                        // Each serial/lot entry embeds an exit tracking movement. The movement
                        // repeats the entry's material, stock place, quantity and expiry date. It
                        // takes the variant and both multipliers from the source line, the
                        // warehouse from the new line, and the date from FisTarihi, so the
                        // movement and the fiche carry the same date. Null codes and tracking
                        // numbers become empty strings in both the entry and the movement.
                        MalCikisFisSatiriSeriLot malCikisFisSatiriSeriLot = new()
                        {
                            MalzemeId = satirSeriLot.MalzemeId,
                            ERPStokYeriId = satirSeriLot.StokYeriId,
                            ERPStokYeriKodu = satirSeriLot.StokYeriKodu ?? string.Empty,
                            SELNOTIAStokYeriId = satirSeriLot.SELNOTIAStokYeriId,
                            SeriLotId = satirSeriLot.SeriLotId,
                            SeriLotTuru = satirSeriLot.SeriLotTuru,
                            SeriLotKodu = satirSeriLot.SeriLotKodu ?? string.Empty,
                            GirisStokFisSatiriId = satirSeriLot.GirisStokFisSatiriId,
                            GirisSeriLotHareketiId = satirSeriLot.GirisSeriLotHareketiId,
                            BirimId = satirSeriLot.BirimId,
                            Miktar = satirSeriLot.Miktar,
                            CikisIzlemeNumarasi = satirSeriLot.CikisIzlemeNumarasi ?? string.Empty,
                            SonKullanmaTarihi = satirSeriLot.SonKullanmaTarihi,
                            MalzemeIzlemeHareketi = new MalzemeIzlemeHareketi
                            {
                                ERPVeritabani = _erpVeritabani,
                                FirmaNo = _firmaNo,
                                DonemNo = _donemNo,
                                Tur = MalzemeIzlemeHareketiTuru.Cikis,
                                Tarih = malCikisFisi.FisTarihi,
                                MalzemeId = satirSeriLot.MalzemeId,
                                VaryantId = satir.VaryantId,
                                SeriLotId = satirSeriLot.SeriLotId,
                                SeriLotTuru = satirSeriLot.SeriLotTuru,
                                SeriLotKodu = satirSeriLot.SeriLotKodu ?? string.Empty,
                                ERPStokYeriId = satirSeriLot.StokYeriId,
                                ERPStokYeriKodu = satirSeriLot.StokYeriKodu ?? string.Empty,
                                SELNOTIAStokYeriId = satirSeriLot.SELNOTIAStokYeriId,
                                IzlemeNumarasi = satirSeriLot.CikisIzlemeNumarasi ?? string.Empty,
                                BirimId = satirSeriLot.BirimId,
                                Miktar = satirSeriLot.Miktar,
                                AmbarNo = malCikisFisSatiri.AmbarNo,
                                SonKullanmaTarihi = satirSeriLot.SonKullanmaTarihi,
                                Carpan1 = satir.Carpan1,
                                Carpan2 = satir.Carpan2
                            },
                        };

                        malCikisFisSatiri.SeriLotlar.Add(malCikisFisSatiriSeriLot);


                    }
                }

                // Components are copied with Miktar set to 0, while the source amount is kept in
                // BilesenMiktari.
                foreach (var satirSeriLotBilesen in satir.Bilesenler)
                {
                    malCikisFisSatiri.Bilesenler.Add(new()
                    {
                        MalzemeId = satirSeriLotBilesen.MalzemeId,
                        MalzemeBilesenId = satirSeriLotBilesen.MalzemeBilesenId,
                        MalzemeKodu = satirSeriLotBilesen.MalzemeKodu,
                        MalzemeAciklamasi = satirSeriLotBilesen.MalzemeAciklamasi,
                        BirimId = satirSeriLotBilesen.BirimId,
                        Birim = satirSeriLotBilesen.Birim,
                        Miktar = 0,
                        BilesenMiktari = satirSeriLotBilesen.BilesenMiktari,
                    });
                }

                malCikisFisi.Satirlar.Add(malCikisFisSatiri);
            }

            // Hesapla runs only after every line, serial/lot entry and component is attached, so
            // it sees the finished fiche. The false flag and the user id are passed through as
            // given.
            var mfm = new MalCikisFisiManager(_selnotia, malCikisFisi, false, _kullaniciId);
            mfm.Hesapla();
            // FisNo is stamped only to the second, so this pause makes the next sub-group's FisNo
            // differ from this one's. Without it, two sub-groups built at 14:05:09 would both get
            // a FisNo ending in 140509. A plan with three sub-groups therefore takes at least
            // three seconds.
            System.Threading.Thread.Sleep(1000);
            return malCikisFisi;
        }
    }
}
