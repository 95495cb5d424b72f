/*
 * Turns a MalCikisFisi into a new DepoTransferFisi that moves its Malzeme lines from the slip's
 * own branch and warehouses into the warehouse of the given Sube. MalCikisFisiOlustur sets a
 * pending, unapproved state with no linked ERP slip, and copies the header, customer, currency,
 * driver and carrier data. It then copies each Malzeme line together with its serial/lot entries.
 * The result has the shape StokFisiOlustur reads, with Giris fields taken from sube and Cikis
 * fields taken from the source slip.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Converters
{
    public static class MalCikisFisiDepoTransferFisi
    {
        /// <summary>
        /// kullaniciId is stored as creator on the slip and on every line. The header and each line
        /// take their own DateTime.Now read as creation time.
        /// </summary>
        public static DepoTransferFisi MalCikisFisiOlustur (MalCikisFisi malCikisFisi, Sube sube, int kullaniciId)
        {
            // Durum Beklemede, Islem Kontrol and all approval flags false start the slip
            // unprocessed. StokFisiERPId null and an empty ERPStokFisiNo mean no ERP slip is
            // linked, and EIrsaliye is always true here.
            DepoTransferFisi depoTransferFisi = new DepoTransferFisi
            {
                ERPVeritabani = malCikisFisi.ERPVeritabani,
                FirmaNo = malCikisFisi.FirmaNo,
                DonemNo = malCikisFisi.DonemNo,
                Durum = DepoTransferFisiDurumu.Beklemede,
                SELNOTIAStokYeriKontrolTuru = malCikisFisi.SELNOTIAStokYeriKontrolTuru,
                Islem = DepoTransferFisiIslem.Kontrol,
                OnayYapilsin = false,
                GirisOnayi = false,
                CikisOnayi = false,
                ERPStokFisiIslendi = false,
                MalCikisFisiId = malCikisFisi.Id,
                StokFisiERPId = null,
                ERPStokFisiNo = string.Empty,
                EIrsaliye = true,
                FisTarihi = malCikisFisi.FisTarihi
            };
            // The number is DT followed by local time down to the second; for example, a slip
            // built at 14:05:09 ends in 140509.
            depoTransferFisi.FisNo = "DT" + DateTime.Now.ToString ("yyMMddHHmmss");
            depoTransferFisi.BelgeNo = malCikisFisi.BelgeNo;
            depoTransferFisi.Aciklama = malCikisFisi.Aciklama;
            depoTransferFisi.OzelKod = malCikisFisi.OzelKod;
            depoTransferFisi.CariId = malCikisFisi.CariId;
            depoTransferFisi.CariKod = malCikisFisi.CariKod;
            depoTransferFisi.CariUnvan = malCikisFisi.CariUnvan;
            // The Giris side comes entirely from sube and the Cikis side from the source slip, so
            // the transfer's direction depends on which Sube the caller passes.
            depoTransferFisi.GirisIsyeriNo = sube.IsYeriNo;
            depoTransferFisi.GirisIsyeriAdi = sube.IsYeriAdi;
            depoTransferFisi.GirisAmbarNo = sube.AmbarNo;
            depoTransferFisi.GirisAmbarAdi = sube.AmbarAdi;
            depoTransferFisi.CikisIsyeriNo = malCikisFisi.IsyeriNo;
            depoTransferFisi.CikisIsyeriAdi = malCikisFisi.IsyeriAdi;
            depoTransferFisi.CikisAmbarNo = malCikisFisi.AmbarNo;
            depoTransferFisi.CikisAmbarAdi = malCikisFisi.AmbarAdi;
            // TeslimEden and TeslimAlan start empty because no source field fills them.
            depoTransferFisi.TeslimEden = string.Empty;
            depoTransferFisi.TeslimAlan = string.Empty;
            depoTransferFisi.DovizTuruGenel = malCikisFisi.DovizTuruGenel;
            depoTransferFisi.DovizTuruSatirlar = malCikisFisi.DovizTuruSatirlar;
            depoTransferFisi.SurucuTCNo = malCikisFisi.SurucuTCNo;
            depoTransferFisi.SurucuAd = malCikisFisi.SurucuAd;
            depoTransferFisi.SurucuSoyad = malCikisFisi.SurucuSoyad;
            depoTransferFisi.Plaka = malCikisFisi.Plaka;
            depoTransferFisi.DorseNo = malCikisFisi.DorseNo;
            depoTransferFisi.TasiyiciId = malCikisFisi.TasiyiciId;
            depoTransferFisi.TasiyiciKodu = malCikisFisi.TasiyiciKodu;
            depoTransferFisi.OlusturanId = kullaniciId;
            depoTransferFisi.OlusturmaTarihi = DateTime.Now;

            // SiraNo counts only lines that pass the Malzeme filter: with source lines Malzeme,
            // other, Malzeme, the copies get 1 and 2.
            short satirSayaci = 1;
            foreach (MalCikisFisSatiri malCikisFisSatiri in malCikisFisi.Satirlar.Where (x => x.Tur == MalCikisFisSatiriTuru.Malzeme))
            {
                // Each line keeps the CikisAmbarNo of its source line, while every line's
                // GirisAmbarNo is the branch warehouse. FisAltSatiri false makes StokFisiOlustur
                // write GLOBTRANS Yok, and StokFisSatiriERPId null leaves no ERP line linked.
                DepoTransferFisSatiri satir = new DepoTransferFisSatiri
                {
                    SiraNo = satirSayaci++,
                    StokFisSatiriERPId = null,
                    MalzemeId = malCikisFisSatiri.UrunId,
                    MalzemeKodu = malCikisFisSatiri.Kod,
                    MalzemeAciklamasi = malCikisFisSatiri.Aciklama,
                    MalzemeAciklamasi2 = malCikisFisSatiri.Aciklama2,
                    MalzemeAciklamasi3 = malCikisFisSatiri.Aciklama3,
                    Izleme = malCikisFisSatiri.Izleme,
                    Varyantli = malCikisFisSatiri.Varyantli,
                    VaryantId = malCikisFisSatiri.VaryantId,
                    VaryantKodu = malCikisFisSatiri.VaryantKodu,
                    StokYeriTakibi = malCikisFisSatiri.StokYeriTakibi,
                    BirimSetiId = malCikisFisSatiri.BirimSetiId,
                    BirimId = malCikisFisSatiri.BirimId,
                    Birim = malCikisFisSatiri.Birim,
                    Carpan1 = malCikisFisSatiri.Carpan1,
                    Carpan2 = malCikisFisSatiri.Carpan2,
                    Miktar = malCikisFisSatiri.Miktar,
                    FisAltSatiri = false,
                    GirisAmbarNo = sube.AmbarNo,
                    GirisAmbarAdi = sube.AmbarAdi,
                    CikisAmbarNo = malCikisFisSatiri.AmbarNo,
                    CikisAmbarAdi = malCikisFisSatiri.AmbarAdi,
                    GirisCikisIzlemeNumarasi = malCikisFisSatiri.CikisIzlemeNumarasi,
                    HareketOzelKodu = malCikisFisSatiri.HareketOzelKodu,
                    HareketOzelKodu2 = malCikisFisSatiri.HareketOzelKodu2,
                    SatirAciklamasi = malCikisFisSatiri.SatirAciklamasi,
                    Guid = Guid.NewGuid().ToString().ToUpper(),
                    OlusturanId = kullaniciId,
                    OlusturmaTarihi = DateTime.Now
                };
                // Serial/lot entries are copied with their outgoing location and the receipt
                // references they came from; the incoming location starts empty (ERP id 0, no
                // SELNOTIA id).
                foreach (MalCikisFisSatiriSeriLot seriLot in malCikisFisSatiri.SeriLotlar)
                {
                    // If StokFisiOlustur runs on the slip as built here, ERPGirisStokYeriId 0
                    // becomes LOCREF 0 on the incoming movement. The SeriLotId and
                    // ERPCikisStokYeriId copied from seriLot decide whether StokFisiOlustur
                    // creates movements for this entry at all.
                    DepoTransferiFisSatiriSeriLot satiriSeriLot = new DepoTransferiFisSatiriSeriLot
                    {
                        MalzemeId = seriLot.MalzemeId,
                        ERPCikisStokYeriId = seriLot.ERPStokYeriId,
                        ERPCikisStokYeriKodu = seriLot.ERPStokYeriKodu,
                        GirisCikisIzlemeNumarasi = seriLot.CikisIzlemeNumarasi,
                        ERPGirisStokYeriId = 0,
                        ERPGirisStokYeriKodu = string.Empty,
                        SELNOTIACikisStokYeriId = seriLot.SELNOTIAStokYeriId,
                        SELNOTIAGirisStokYeriId = null,
                        GirisKoliId = seriLot.KoliId,
                        GirisPaletId = seriLot.PaletId,
                        SeriLotId = seriLot.SeriLotId,
                        SeriLotTuru = seriLot.SeriLotTuru,
                        SeriLotKodu = seriLot.SeriLotKodu,
                        GirisStokFisSatiriId = seriLot.GirisStokFisSatiriId,
                        GirisSeriLotHareketiId = seriLot.GirisSeriLotHareketiId,
                        BirimId = seriLot.BirimId,
                        Miktar = seriLot.Miktar,
                        SonKullanmaTarihi = seriLot.SonKullanmaTarihi
                    };
                    satir.SeriLotlar.Add (satiriSeriLot);
                }
                // Only lines added here are returned, so non-Malzeme source lines produce nothing
                // in the transfer slip.
                depoTransferFisi.Satirlar.Add (satir);
            }

            return depoTransferFisi;
        }
    }
}
