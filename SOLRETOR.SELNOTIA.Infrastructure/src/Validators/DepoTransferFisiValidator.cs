/*
 * Validates a depot transfer slip before it is saved or posted to the ERP by running a fixed
 * series of checks over its lines and collecting one message per failing check. Each check walks
 * the lines and returns a (hasError, message) pair, stopping at the first offending line or lot,
 * so one check contributes at most one message. FisIsleIslemiHatalariniAl reuses the save-mode
 * list and appends the ERP-posting variants. System parameters are fetched through the unit of
 * work for the slip, and user parameters by the stored user id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Utils;

namespace SOLRETOR.SELNOTIA.Infrastructure.Validators
{
    public class DepoTransferFisiValidator
    {
        private readonly SELNOTIAUnitOfWork _selnotia;
        private readonly DepoTransferFisi _depoTransferFisi;
        /// <summary>
        /// Used only by MiktarLimitKontrolu to load the user's parameters.
        /// </summary>
        private readonly int _kullaniciId;

        public DepoTransferFisiValidator(SELNOTIAUnitOfWork selnotia, DepoTransferFisi DepoTransferFisi, int kullaniciId)
        {
            _selnotia = selnotia;
            _depoTransferFisi = DepoTransferFisi;
            _kullaniciId = kullaniciId;
        }

        /// <summary>
        /// Runs ten checks in this fixed order and appends the message of each one that fails; the
        /// list is empty when every check passes.
        /// </summary>
        public List<string> KayitIslemiHatalariniAl()
        {
            List<string> hatalar = new List<string>();

            (bool hataVar, string hataMesaji) = VaryantKontrolu();
            if (hataVar) { hatalar.Add(hataMesaji); }
            (hataVar, hataMesaji) = MalzemeIzlemeMiktariKontrolu(IslemYeri.Kaydet);
            if (hataVar) { hatalar.Add(hataMesaji); }
            (hataVar, hataMesaji) = SeriLotKontrolu();
            if (hataVar) { hatalar.Add(hataMesaji); }
            (hataVar, hataMesaji) = MalzemeIzlemeHareketiKontrolu();
            if (hataVar) { hatalar.Add(hataMesaji); }
            (hataVar, hataMesaji) = MalzemeIzlemeNumarasiSecimiZorunluluguKontrolu();
            if (hataVar) { hatalar.Add(hataMesaji); }
            (hataVar, hataMesaji) = SELNOTIAStokYeriKontrolu(IslemYeri.Kaydet);
            if (hataVar) { hatalar.Add(hataMesaji); }
            (hataVar, hataMesaji) = ERPStokYeriKontrolu();
            if (hataVar) { hatalar.Add(hataMesaji); }
            (hataVar, hataMesaji) = SiraNoHataKontrolu();
            if (hataVar) { hatalar.Add(hataMesaji); }
            (hataVar, hataMesaji) = MiktarLimitKontrolu();
            if (hataVar) { hatalar.Add(hataMesaji); }
            (hataVar, hataMesaji) = UretimSarfKullanimKontrolu();
            if (hataVar) { hatalar.Add(hataMesaji); }

            return hatalar;
        }

        /// <summary>
        /// Starts from the full save-mode list, then runs five checks again in ERP-posting mode.
        /// SeriLotKontrolu, MalzemeIzlemeNumarasiSecimiZorunluluguKontrolu and ERPStokYeriKontrolu
        /// do not depend on the mode, so a failure in any of them appears twice in the result.
        /// </summary>
        public List<string> FisIsleIslemiHatalariniAl()
        {
            List<string> hatalar = KayitIslemiHatalariniAl();

            (bool hataVar, string hataMesaji) = MalzemeIzlemeMiktariKontrolu(IslemYeri.ERPFisiIsle);
            if (hataVar) { hatalar.Add(hataMesaji); }
            (hataVar, hataMesaji) = SeriLotKontrolu();
            if (hataVar) { hatalar.Add(hataMesaji); }
            (hataVar, hataMesaji) = MalzemeIzlemeNumarasiSecimiZorunluluguKontrolu();
            if (hataVar) { hatalar.Add(hataMesaji); }
            (hataVar, hataMesaji) = SELNOTIAStokYeriKontrolu(IslemYeri.ERPFisiIsle);
            if (hataVar) { hatalar.Add(hataMesaji); }
            (hataVar, hataMesaji) = ERPStokYeriKontrolu();
            if (hataVar) { hatalar.Add(hataMesaji); }

            return hatalar;
        }

        /// <summary>
        /// Maps the operation context to the matching stock-location control mode of the slip. Any
        /// value outside the two enum members throws InvalidOperationException.
        /// </summary>
        SELNOTIAStokYeriKontrolTuru IslemYeriniSELNOTIAStokYeriKontrolTuruneDonustur(IslemYeri islemYeri)
        {
            SELNOTIAStokYeriKontrolTuru selnotiaStokYeriKontrolTuru;
            switch (islemYeri)
            {
                case IslemYeri.Kaydet:
                    selnotiaStokYeriKontrolTuru = SELNOTIAStokYeriKontrolTuru.Kaydederken;
                    break;
                case IslemYeri.ERPFisiIsle:
                    selnotiaStokYeriKontrolTuru = SELNOTIAStokYeriKontrolTuru.ERPFisiIslerken;
                    break;
                default: throw new InvalidOperationException($"{islemYeri} işlem yeri SELNOTIAStokYeriKontrolTuru nesnesine dönüştürülemiyor");
            }

            return selnotiaStokYeriKontrolTuru;
        }

        (bool, string) MalzemeIzlemeMiktariKontrolu(IslemYeri islemYeri)
        {
            // Requires the serial/lot quantities of each non-skipped line to add up to the line
            // quantity. A line is checked when the tracking-number rule is on, or when the
            // stock-location rule applies to it, or when it is tracked, location-tracked or
            // already has lots.
            SistemParametreleri sp = _selnotia.SistemParametreleriniAl(_depoTransferFisi);
            SELNOTIAStokYeriKontrolTuru stokYeriIslemYeri = IslemYeriniSELNOTIAStokYeriKontrolTuruneDonustur(islemYeri);

            for (int i = 0; i < _depoTransferFisi.Satirlar.Count; i++)
            {
                DepoTransferFisSatiri satir = _depoTransferFisi.Satirlar[i];
                // The SELNOTIA stock-location rule applies only when the slip's control mode
                // matches the current operation and either the entry or the exit warehouse is in
                // the mandatory list.
                bool selnotiaStokYeriIcinMiktarKontroluYapilacak = (_depoTransferFisi.SELNOTIAStokYeriKontrolTuru == stokYeriIslemYeri) &&
                                                               (sp.SELNOTIAStokYeriZorunluAmbarlar.Contains(satir.GirisAmbarNo) || sp.SELNOTIAStokYeriZorunluAmbarlar.Contains(satir.CikisAmbarNo));

                if (!sp.SELNOTIAIzlemeNumarasiSecimiZorunlulugu && // Eğer izleme numarası seçim zorunluluğu yoksa ve
                    !selnotiaStokYeriIcinMiktarKontroluYapilacak && // SELNOTIA stok yeri seçili değilse düzenlenecek malzeme izleme bilgisi de yoktur
                    satir.Izleme == MalzemeIzlemeTuru.IzlemeYapilmiyor && // İzleme bilgisi yoksa devam etmeye gerek yok
                    !satir.StokYeriTakibi && satir.SeriLotlar.Count == 0) // Stok yeri yoksa ve seri lot bilgisi yoksa
                {
                    continue;
                }

                // Example: line Miktar 10 with lots 4 and 6 sums to 10 and passes. Lots 4 and 5.5
                // differ by 0.5 and fail. A checked line with no lots sums to 0, so it fails
                // unless Miktar is 0.
                double seriLotlarToplamMiktari = satir.SeriLotlar.Sum(x => x.Miktar); // Fiş satırındaki malzemenin seri lotlarındaki toplam miktar

                if (Math.Abs(seriLotlarToplamMiktari - satir.Miktar) > 0.000001) // Sayısal tam eşitlik sorun olacağı için küçük sayı kullanıldı
                {
                    // The first mismatching line ends the check; the reported index is zero-based.
                    return (true, $"'{satir.MalzemeKodu}' kodlu malzemenin izleme bilgileri toplam miktarı ({seriLotlarToplamMiktari}) satır miktarına ({satir.Miktar}) eşit olmalıdır. Satır İndeksi: {i}");
                }
            }

            return (false, string.Empty);
        }

        (bool, string) SeriLotKontrolu()
        {
            // Only lines whose tracking type is not IzlemeYapilmiyor are inspected. Each of their
            // lots must carry the line's unit and a positive SeriLotId, and the unit is tested
            // first, so a lot failing both reports the unit error.
            for (int i = 0; i < _depoTransferFisi.Satirlar.Count; i++)
            {
                DepoTransferFisSatiri satir = _depoTransferFisi.Satirlar[i];

                if (satir.Izleme != MalzemeIzlemeTuru.IzlemeYapilmiyor)
                {
                    for (int j = 0; j < satir.SeriLotlar.Count; j++)
                    {
                        DepoTransferiFisSatiriSeriLot seriLot = satir.SeriLotlar[j];
                        if (satir.BirimId != seriLot.BirimId)
                        {
                            // The lot position is shown one-based (j + 1), while the line index
                            // stays zero-based.
                            return (true, $"'{satir.MalzemeKodu}' kodlu malzemenin {j + 1}. seri/lot kaydının birimi doğru değil. Satır İndeksi: {i}");
                        }

                        if (seriLot.SeriLotId <= 0)
                        {
                            return (true, $"'{satir.MalzemeKodu}' kodlu malzeme için seri/lot numarası seçilmelidir. Satır İndeksi: {i}");
                        }
                    }
                }
            }

            return (false, string.Empty);
        }

        (bool, string) MalzemeIzlemeNumarasiSecimiZorunluluguKontrolu()
        {
            // Passes at once when the tracking-number parameter is off. Otherwise any lot with a
            // null or empty GirisCikisIzlemeNumarasi fails, and a line with no lots passes because
            // Any over an empty list is false.
            SistemParametreleri sp = _selnotia.SistemParametreleriniAl(_depoTransferFisi);
            if (!sp.SELNOTIAIzlemeNumarasiSecimiZorunlulugu)
            {
                return (false, string.Empty);
            }

            for (int i = 0; i < _depoTransferFisi.Satirlar.Count; i++)
            {
                DepoTransferFisSatiri satir = _depoTransferFisi.Satirlar[i];
                if (satir.SeriLotlar.Any(x => string.IsNullOrEmpty(x.GirisCikisIzlemeNumarasi)))
                {
                    return (true, $"'{satir.MalzemeKodu}' kodlu malzeme için için giriş çıkış izleme numarası seçilmelidir. Satır İndeksi: {i}");
                }
            }

            return (false, string.Empty);
        }

        (bool, string) SELNOTIAStokYeriKontrolu(IslemYeri islemYeri)
        {
            // Applies only when the slip's control mode equals the current operation's mode, and
            // passes when no warehouse is marked mandatory.
            SELNOTIAStokYeriKontrolTuru stokYeriIslemYeri = IslemYeriniSELNOTIAStokYeriKontrolTuruneDonustur(islemYeri);
            if (_depoTransferFisi.SELNOTIAStokYeriKontrolTuru != stokYeriIslemYeri)
            {
                return (false, string.Empty);
            }

            SistemParametreleri sp = _selnotia.SistemParametreleriniAl(_depoTransferFisi);
            if (sp.SELNOTIAStokYeriZorunluAmbarlar.Count == 0)
            {
                return (false, string.Empty);
            }

            for (int i = 0; i < _depoTransferFisi.Satirlar.Count; i++)
            {
                DepoTransferFisSatiri satir = _depoTransferFisi.Satirlar[i];

                // Entry and exit warehouses are tested separately, so a line whose both warehouses
                // are mandatory needs both location ids on every lot. A null id and a zero or
                // negative id both count as unselected, and a line with no lots passes.
                if (sp.SELNOTIAStokYeriZorunluAmbarlar.Contains(satir.GirisAmbarNo)) // Giriş ambarı zorunlu ise
                {
                    // Ambarda seçilmemiş SELNOTIA stok yeri varsa
                    if (satir.SeriLotlar.Any(x => x.SELNOTIAGirisStokYeriId == null || x.SELNOTIAGirisStokYeriId <= 0))
                    {
                        return (true, $"'{satir.MalzemeKodu}' kodlu malzeme için SELNOTIA Giriş stok yeri seçilmelidir.");
                    }
                }

                if (sp.SELNOTIAStokYeriZorunluAmbarlar.Contains(satir.CikisAmbarNo)) // Çıkış ambarı zorunlu ise
                {
                    // Ambarda seçilmemiş SELNOTIA stok yeri varsa
                    if (satir.SeriLotlar.Any(x => x.SELNOTIACikisStokYeriId == null || x.SELNOTIACikisStokYeriId <= 0))
                    {
                        return (true, $"'{satir.MalzemeKodu}' kodlu malzeme için SELNOTIA Çıkış stok yeri seçilmelidir.");
                    }
                }
            }

            return (false, string.Empty);
        }

        (bool, string) ERPStokYeriKontrolu()
        {
            for (int i = 0; i < _depoTransferFisi.Satirlar.Count; i++)
            {
                DepoTransferFisSatiri satir = _depoTransferFisi.Satirlar[i];
                // For location-tracked lines a lot fails only when both its ERP exit and entry
                // location ids are zero or negative. Example: exit 3 and entry 0 passes.
                if (satir.StokYeriTakibi)
                {
                    // Seçilmemiş ERP stok yeri varsa
                    if (satir.SeriLotlar.Any(x => x.ERPCikisStokYeriId <= 0 && x.ERPGirisStokYeriId <= 0))
                    {
                        return (true, $"'{satir.MalzemeKodu}' kodlu malzeme için ERP stok yeri seçilmelidir.");
                    }
                }
            }

            return (false, string.Empty);
        }

        (bool, string) VaryantKontrolu()
        {
            // VaryantId and VaryantKodu must be present together or absent together, and an id of
            // 0 is rejected. Whitespace-only codes count as absent. Examples: id null with code
            // "A" fails; id 5 with code " " fails; id null with code "" passes.
            for (int i = 0; i < _depoTransferFisi.Satirlar.Count; i++)
            {
                DepoTransferFisSatiri satir = _depoTransferFisi.Satirlar[i];

                if (satir.VaryantId != null)
                {
                    if (satir.VaryantId == 0)
                    {
                        return (true, $"'{satir.MalzemeKodu}' kodlu malzeme için  varyant referansı 0 olmamalıdır");
                    }
                    else if (string.IsNullOrWhiteSpace(satir.VaryantKodu))
                    {
                        return (true, $"'{satir.MalzemeKodu}' kodlu malzeme için  varyant kodu bulunmuyor");
                    }
                }
                else
                {
                    if (string.IsNullOrWhiteSpace(satir.VaryantKodu) == false)
                    {
                        return (true, $"'{satir.MalzemeKodu}' kodlu malzeme için  varyant referansı bulunmuyor ama varyant kodu mevcut");
                    }
                }
            }

            return (false, string.Empty);
        }

        (bool, string) UretimSarfKullanimKontrolu()
        {
            // Flattens the production-consumption entries of all lines, so the same UretimSarfId
            // on two different lines also counts as a duplicate. The UretimNo of the first
            // duplicate group is reported.
            List<DepoTransferFisSatiriUretimSarf> tumUretimSarflar = _depoTransferFisi.Satirlar.SelectMany(x => x.UretimSarflar).ToList();
            IGrouping<int, DepoTransferFisSatiriUretimSarf>? birdenFazlaEklenenUretimSarf = tumUretimSarflar.GroupBy(x => x.UretimSarfId).FirstOrDefault(x => x.Count() > 1);
            if (birdenFazlaEklenenUretimSarf != null)
            {
                return (true, $"Üretim sarfı fişte birden fazla kez bulunamaz. Üretim No: {birdenFazlaEklenenUretimSarf.First().UretimNo}");
            }
            // Only entries whose Id is 0 are looked up against other slips. Entries that already
            // have an Id skip this lookup.
            List<int> uretimSarfIdleri = tumUretimSarflar
                                         .Where(x => x.Id == 0)
                                         .Select(x => x.UretimSarfId)
                                         .ToList();
            // Returns before the database call when there is nothing to look up.
            if (uretimSarfIdleri.Count == 0)
            {
                return (false, string.Empty);
            }

            // Passes the slip's own Id along with the consumption ids. The first returned match
            // supplies the slip number and production number for the message.
            var digerFislerdeKullanilanUretimSarflar = _selnotia.DepoTransferFisSatiriUretimSarfDb.DigerFislerdeKullanilanlariBul(uretimSarfIdleri, _depoTransferFisi.Id);
            if (digerFislerdeKullanilanUretimSarflar.FirstOrDefault() is { } uretimSarfBilgisi)
            {
                return (true, $"Üretim sarfı {uretimSarfBilgisi.DepoTransferFisNo} numaralı depo transfer fişinde kullanıldığı için tekrar eklenemez. Üretim No: {uretimSarfBilgisi.UretimNo}");
            }

            return (false, string.Empty);
        }
        (bool, string) MiktarLimitKontrolu()
        {
            // Runs only when the slip's operation is Kontrol.
            if (_depoTransferFisi.Islem != DepoTransferFisiIslem.Kontrol)
            {
                return (false, string.Empty);
            }
            KullaniciParametreleri kp = _selnotia.KullaniciParametreleriniAl(_kullaniciId);
            foreach (DepoTransferFisSatiri satir in _depoTransferFisi.Satirlar)
            {
                if (satir.PlanlamaMiktari != 0) // planlama miktarı sıfırsa kontrol edilmeyecek
                {
                    // The two user flags act independently and reject when set. With both on, the
                    // quantity must equal the planned quantity exactly. Example: planned 10,
                    // quantity 8 fails under the first flag, and quantity 12 fails under the
                    // second.
                    if (kp.DepoTransferFisiPlanlamaMiktarindanAzMiktarGirisineIzinVerme)
                    {
                        if (satir.Miktar < satir.PlanlamaMiktari)
                        {
                            return (true, $"'{satir.MalzemeKodu}' kodlu malzeme için miktar planlama miktarının altındadır.");
                        }
                    }

                    if (kp.DepoTransferFisiPlanlamaMiktarindanFazlaMiktarGirisineIzinVerme)
                    {
                        if (satir.Miktar > satir.PlanlamaMiktari)
                        {
                            return (true, $"'{satir.MalzemeKodu}' kodlu malzeme için miktar planlama miktarının üstündedir.");
                        }
                    }
                }
            }

            return (false, string.Empty);
        }

        (bool, string) SiraNoHataKontrolu()
        {
            (bool hataVar, string hataMesaji) = SiraNoKontrolu.SiraNoKontrolEt(_depoTransferFisi.Satirlar, x => x.SiraNo);

            // Wraps the helper's line-number message with the slip number; the helper's own
            // message is used only when it reports an error.
            if (hataVar)
            {
                return (true, $"{_depoTransferFisi.FisNo} numaralı depo transferi fişinde satır numarası hatası bulunmaktadır: {hataMesaji}");
            }

            return (false, string.Empty);
        }

        private (bool, string) MalzemeIzlemeHareketiKontrolu()
        {
            // Checks every lot on every line, whatever the line's tracking type. Each lot must
            // have exactly one exit movement and exactly one entry movement, so having none or two
            // of either kind fails. The reported index is the lot's position within its line, not
            // the line index.
            foreach (var satir in _depoTransferFisi.Satirlar)
            {
                for (int i = 0; i < satir.SeriLotlar.Count; i++)
                {
                    DepoTransferiFisSatiriSeriLot seriLot = satir.SeriLotlar[i];
                    if (seriLot.MalzemeIzlemeHareketleri.Count(x => x.Tur == MalzemeIzlemeHareketiTuru.Cikis) != 1)
                    {
                        return (true, $"Çıkış malzeme izleme bilgileri eksik veya hatalı. Satır İndeksi: {i}");
                    }

                    if (seriLot.MalzemeIzlemeHareketleri.Count(x => x.Tur == MalzemeIzlemeHareketiTuru.Giris) != 1)
                    {
                        return (true, $"Giriş malzeme izleme bilgileri eksik veya hatalı. Satır İndeksi: {i}");
                    }
                }
            }

            return (false, string.Empty);
        }


        /// <summary>
        /// Selects which variant the mode-dependent checks run: Kaydet for saving, ERPFisiIsle for
        /// ERP posting.
        /// </summary>
        private enum IslemYeri
        {
            Kaydet,
            ERPFisiIsle
        }
    }
}
