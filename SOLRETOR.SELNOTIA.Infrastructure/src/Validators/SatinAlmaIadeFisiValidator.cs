/*
 * Collects validation error messages for one SatinAlmaIadeFisi and its lines: before saving,
 * before posting to the ERP (ERPFisiIsle), and before deletion. Each public method runs a fixed
 * sequence of private checks. Each check returns a (HataVar, Mesaj) pair and stops at the first
 * failing line, so a check adds at most one message. Messages appear in the order the checks run.
 * Several checks fetch system parameters from the unit of work on every call, and the limit check
 * reads user parameters by the stored user id. The document and its lines are only read, never
 * changed.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Utils;

namespace SOLRETOR.SELNOTIA.Infrastructure.Validators
{
    /// <summary>
    /// An instance is bound to one document and one user at construction, so validating another
    /// document needs a new instance.
    /// </summary>
    public class SatinAlmaIadeFisiValidator
    {
        private readonly SatinAlmaIadeFisi _satinAlmaIadeFisi;
        private readonly SELNOTIAUnitOfWork _selnotia;
        /// <summary>
        /// Used only by MiktarLimitKontrolu to load this user's parameters.
        /// </summary>
        private readonly int _kullaniciId;

        /// <summary>
        /// Tells the shared checks which operation is running;
        /// IslemYeriniSELNOTIAStokYeriKontrolTuruneDonustur maps it to the document's
        /// stock-location check type.
        /// </summary>
        enum IslemYeri
        {
            Kaydet,
            ERPFisiIsle
        }

        public SatinAlmaIadeFisiValidator(
            SELNOTIAUnitOfWork selnotia,
            SatinAlmaIadeFisi satinAlmaIadeFisi,
            int kullaniciId)
        {
            _selnotia = selnotia;
            _satinAlmaIadeFisi = satinAlmaIadeFisi;
            _kullaniciId = kullaniciId;
        }

        /// <summary>
        /// Runs ten checks in a fixed order and returns every message found; an empty list means
        /// the document may be saved.
        /// </summary>
        public List<string> KayitIslemiHatalariniAl()
        {
            List<string> hatalar = [];

            if(DovizTuruFarkiVarMi())
                hatalar.Add("Farklı döviz türleri seçili");

            var varyantKontrolSonuc = VaryantKontrolu();
            if (varyantKontrolSonuc.HataVar)
                hatalar.Add(varyantKontrolSonuc.Mesaj);

            // Passing Kaydet means warehouse-forced tracking applies here only to documents whose
            // check type is Kaydederken.
            var miktarKontrolSonuc = MalzemeIzlemeMiktariKontrolu(IslemYeri.Kaydet);
            if (miktarKontrolSonuc.HataVar)
                hatalar.Add(miktarKontrolSonuc.Mesaj);

            var seriLotKontrolSonuc = SeriLotKontrolu();
            if (seriLotKontrolSonuc.HataVar)
                hatalar.Add(seriLotKontrolSonuc.Mesaj);

            var izlemeHareketiKontrolSonuc = MalzemeIzlemeHareketiKontrolu();
            if (izlemeHareketiKontrolSonuc.HataVar)
                hatalar.Add(izlemeHareketiKontrolSonuc.Mesaj);

            var izlemeNumarasiSecimiKontrolSonuc = MalzemeIzlemeNumarasiSecimiZorunluluguKontrolu();
            if (izlemeNumarasiSecimiKontrolSonuc.HataVar)
                hatalar.Add(izlemeNumarasiSecimiKontrolSonuc.Mesaj);

            var selnotiaStokYeriKontrolSonuc = SELNOTIAStokYeriKontrolu(IslemYeri.Kaydet);
            if (selnotiaStokYeriKontrolSonuc.HataVar)
                hatalar.Add(selnotiaStokYeriKontrolSonuc.Mesaj);

            var erpStokYeriKontrolSonuc = ERPStokYeriKontrolu();
            if (erpStokYeriKontrolSonuc.HataVar)
                hatalar.Add(erpStokYeriKontrolSonuc.Mesaj);

            var miktarLimitKontrolSonuc = MiktarLimitKontrolu();
            if (miktarLimitKontrolSonuc.HataVar)
                hatalar.Add(miktarLimitKontrolSonuc.Mesaj);

            var siraNoKontrolSonuc = SiraNoHataKontrolu();
            if (siraNoKontrolSonuc.HataVar)
                hatalar.Add(siraNoKontrolSonuc.Mesaj);

            return hatalar;
        }

        /// <summary>
        /// A smaller set than saving: currency, variant, tracking-movement, planning-limit and
        /// row-number checks are skipped, and a check for at least one positive quantity is added
        /// first.
        /// </summary>
        public List<string> FisIsleIslemiHatalariniAl()
        {
            List<string> hatalar = [];

            var miktarGirisKontrolSonuc = MiktarGirisKontrolu();
            if (miktarGirisKontrolSonuc.HataVar)
                hatalar.Add(miktarGirisKontrolSonuc.Mesaj);

            var miktarKontrolSonuc = MalzemeIzlemeMiktariKontrolu(IslemYeri.ERPFisiIsle);
            if (miktarKontrolSonuc.HataVar)
                hatalar.Add(miktarKontrolSonuc.Mesaj);

            var seriLotKontrolSonuc = SeriLotKontrolu();
            if (seriLotKontrolSonuc.HataVar)
                hatalar.Add(seriLotKontrolSonuc.Mesaj);

            var izlemeNumarasiSecimiKontrolSonuc = MalzemeIzlemeNumarasiSecimiZorunluluguKontrolu();
            if (izlemeNumarasiSecimiKontrolSonuc.HataVar)
                hatalar.Add(izlemeNumarasiSecimiKontrolSonuc.Mesaj);

            var selnotiaStokYeriKontrolSonuc = SELNOTIAStokYeriKontrolu(IslemYeri.ERPFisiIsle);
            if (selnotiaStokYeriKontrolSonuc.HataVar)
                hatalar.Add(selnotiaStokYeriKontrolSonuc.Mesaj);

            var erpStokYeriKontrolSonuc = ERPStokYeriKontrolu();
            if (erpStokYeriKontrolSonuc.HataVar)
                hatalar.Add(erpStokYeriKontrolSonuc.Mesaj);

            return hatalar;
        }

        public List<string> FisSilmeIslemiHatalariniAl()
        {
            List<string> hatalar = [];

            // Deletion is refused once the document has been posted to the ERP; an empty list
            // means deletion may proceed.
            if (_satinAlmaIadeFisi.ERPFisiIslendi)
                hatalar.Add("Fiş işlendiği için silinemez.");

            return hatalar;
        }

        /// <summary>
        /// The default arm cannot be reached with the two named members; it only throws for an enum
        /// value cast from an undefined integer.
        /// </summary>
        SELNOTIAStokYeriKontrolTuru IslemYeriniSELNOTIAStokYeriKontrolTuruneDonustur(IslemYeri islemYeri)
        {
            return islemYeri switch
            {
                IslemYeri.Kaydet => SELNOTIAStokYeriKontrolTuru.Kaydederken,
                IslemYeri.ERPFisiIsle => SELNOTIAStokYeriKontrolTuru.ERPFisiIslerken,
                _ => throw new InvalidOperationException($"{islemYeri} işlem yeri SELNOTIAStokYeriKontrolTuru nesnesine dönüştürülemiyor")
            };
        }

        /// <summary>
        /// Returns true as soon as one line's currency differs from the header's; a document with
        /// no lines returns false.
        /// </summary>
        bool DovizTuruFarkiVarMi()
        {
            foreach(var satir in _satinAlmaIadeFisi.Satirlar)
            {
                if(satir.DovizTuru != _satinAlmaIadeFisi.DovizTuru)
                    return true;
            }

            return false;
        }

        (bool HataVar, string Mesaj) MalzemeIzlemeMiktariKontrolu(IslemYeri islemYeri)
        {
            // Parameters are fetched per call from the document rather than cached, so each check
            // sees the current values.
            SistemParametreleri sistemParametreleri = _selnotia.SistemParametreleriniAl(_satinAlmaIadeFisi);

            var selnotiaStokYeriKontrolTuru = IslemYeriniSELNOTIAStokYeriKontrolTuruneDonustur(islemYeri);

            for(int i = 0; i < _satinAlmaIadeFisi.Satirlar.Count; i++)
            {
                var satinAlmaIadeFisSatiri = _satinAlmaIadeFisi.Satirlar[i];

                // Tracking is forced only when the slip's stock-location check type matches this
                // operation (IzlemeNumarasi on save, ERPFisi on posting) and the line's warehouse
                // is in SELNOTIAStokYeriZorunluAmbarlar.
                bool ambardakiMalzemeIzlemeZorunlu = _satinAlmaIadeFisi.SELNOTIAStokYeriKontrolTuru == selnotiaStokYeriKontrolTuru &&
                                                     sistemParametreleri.SELNOTIAStokYeriZorunluAmbarlar.Contains(satinAlmaIadeFisSatiri.AmbarNo);

                // Because && binds tighter than ||, a line is skipped if it is not a material
                // line, or if all five remaining conditions hold: no mandatory number selection,
                // no warehouse-forced tracking, no tracking type, no stock-location tracking, and
                // no serial/lot entries.
                if(satinAlmaIadeFisSatiri.Tur != SatinAlmaIadeFisSatiriTuru.Malzeme ||
                   !sistemParametreleri.SELNOTIAIzlemeNumarasiSecimiZorunlulugu &&
                   !ambardakiMalzemeIzlemeZorunlu &&
                   satinAlmaIadeFisSatiri.Izleme == MalzemeIzlemeTuru.IzlemeYapilmiyor &&
                   !satinAlmaIadeFisSatiri.StokYeriTakibi &&
                   satinAlmaIadeFisSatiri.SeriLotlar.Count == 0)
                    continue;

                // Sum over an empty list is 0. So a material line that must be tracked but has no
                // entries fails unless its own quantity is also 0.
                double izlemeMiktariToplami =  satinAlmaIadeFisSatiri.SeriLotlar.Sum(x => x.Miktar);

                // A tolerance of 0.000001 absorbs double rounding. For a line quantity of 5,
                // entries summing to 4.9999995 pass, but 4.99 fails. The reported row index is
                // zero-based.
                if (Math.Abs(izlemeMiktariToplami - satinAlmaIadeFisSatiri.Miktar) > 0.000001)
                    return (true, $"'{satinAlmaIadeFisSatiri.Kod}' kodlu malzemenin izleme bilgileri toplam miktarı ({izlemeMiktariToplami}) satır miktarına ({satinAlmaIadeFisSatiri.Miktar}) eşit olmalıdır. Satır İndeksi: {i}");
            }

            return (false, string.Empty);
        }

        (bool HataVar, string Mesaj) SeriLotKontrolu()
        {
            // Only tracked material lines are examined. Each serial/lot entry must use the line's
            // unit and reference a selected serial/lot. The entry number in the message is
            // one-based, and the row index is zero-based.
            for (int i = 0; i < _satinAlmaIadeFisi.Satirlar.Count; i++)
            {
                var satirFisSatiri = _satinAlmaIadeFisi.Satirlar[i];

                if (satirFisSatiri.Tur != SatinAlmaIadeFisSatiriTuru.Malzeme || satirFisSatiri.Izleme == MalzemeIzlemeTuru.IzlemeYapilmiyor)
                    continue;

                for (int j = 0; j < satirFisSatiri.SeriLotlar.Count; j++)
                {
                    var izleme = satirFisSatiri.SeriLotlar[j];

                    if (satirFisSatiri.BirimId != izleme.BirimId)
                    {
                        return (true, $"'{satirFisSatiri.Kod}' kodlu malzemenin {j + 1}. seri/lot kaydının birimi doğru değil. Satır İndeksi: {i}");
                    }

                    // A SeriLotId of zero or below is treated as no serial/lot having been chosen.
                    if (izleme.SeriLotId <= 0)
                    {
                        return (true, $"'{satirFisSatiri.Kod}' kodlu malzeme için seri/lot numarası seçilmelidir. Satır İndeksi: {i}");
                    }
                }
            }

            return (false, string.Empty);
        }

        (bool HataVar, string Mesaj) MalzemeIzlemeNumarasiSecimiZorunluluguKontrolu()
        {
            var sistemParametreleri = _selnotia.SistemParametreleriniAl(_satinAlmaIadeFisi);

            // When the system does not require a tracking number, the check passes without looking
            // at any line.
            if (!sistemParametreleri.SELNOTIAIzlemeNumarasiSecimiZorunlulugu)
                return (false, string.Empty);

            for (int i = 0; i < _satinAlmaIadeFisi.Satirlar.Count; i++)
            {
                var satinAlmaIadeFisSatiri = _satinAlmaIadeFisi.Satirlar[i];

                if (satinAlmaIadeFisSatiri.Tur != SatinAlmaIadeFisSatiriTuru.Malzeme)
                    continue;

                // A line with no serial/lot entries passes here, since Any on an empty list is
                // false. Its quantity coverage is enforced by MalzemeIzlemeMiktariKontrolu
                // instead.
                if(satinAlmaIadeFisSatiri.SeriLotlar.Any(x => string.IsNullOrEmpty(x.CikisIzlemeNumarasi)))
                    return (true, $"'{satinAlmaIadeFisSatiri.Kod}' kodlu malzeme için çıkış izleme numarası seçilmelidir.");
            }

            return (false, string.Empty);
        }

        (bool HataVar, string Mesaj) SELNOTIAStokYeriKontrolu(IslemYeri islemYeri)
        {
            var selnotiaStokYeriKontrolTuru = IslemYeriniSELNOTIAStokYeriKontrolTuruneDonustur(islemYeri);

            // Runs only when the document's check type matches the current operation. A document
            // checked at posting is therefore not checked at save, and the reverse also holds.
            if (_satinAlmaIadeFisi.SELNOTIAStokYeriKontrolTuru != selnotiaStokYeriKontrolTuru)
                return (false, string.Empty);

            var sistemParametreleri = _selnotia.SistemParametreleriniAl(_satinAlmaIadeFisi);

            // With no mandatory warehouses configured, no line can require a stock location.
            if (sistemParametreleri.SELNOTIAStokYeriZorunluAmbarlar.Count == 0)
                return (false, string.Empty);

            for (int i = 0; i < _satinAlmaIadeFisi.Satirlar.Count; i++)
            {
                var satinAlmaIadeFisSatiri = _satinAlmaIadeFisi.Satirlar[i];

                if (satinAlmaIadeFisSatiri.Tur != SatinAlmaIadeFisSatiriTuru.Malzeme)
                    continue;

                if(!sistemParametreleri.SELNOTIAStokYeriZorunluAmbarlar.Contains(satinAlmaIadeFisSatiri.AmbarNo))
                    continue;

                // A missing (null) or non-positive location id on any entry counts as not
                // selected.
                if(satinAlmaIadeFisSatiri.SeriLotlar.Any(x => x.SELNOTIAStokYeriId is null or <= 0))
                    return (true, "'" + satinAlmaIadeFisSatiri.Kod + "' kodlu malzeme için SELNOTIA stok yeri seçilmelidir.");
            }

            return (false, string.Empty);
        }

        (bool HataVar, string Mesaj) ERPStokYeriKontrolu()
        {
            for (int i = 0; i < _satinAlmaIadeFisi.Satirlar.Count; i++)
            {
                var satinAlmaIadeFisSatiri = _satinAlmaIadeFisi.Satirlar[i];

                if (satinAlmaIadeFisSatiri.Tur != SatinAlmaIadeFisSatiriTuru.Malzeme)
                    continue;

                // Only lines with stock-location tracking need an ERP location on each serial/lot
                // entry.
                if(!satinAlmaIadeFisSatiri.StokYeriTakibi)
                    continue;

                // An ERPStokYeriId of zero or below is treated as no ERP stock location having
                // been chosen.
                if(satinAlmaIadeFisSatiri.SeriLotlar.Any(x => x.ERPStokYeriId <= 0))
                    return (true, "'" + satinAlmaIadeFisSatiri.Kod + "' kodlu malzeme için ERP stok yeri seçilmelidir.");
            }

            return (false, string.Empty);
        }

        (bool HataVar, string Mesaj) VaryantKontrolu()
        {
            // For every line of any type, the variant id and code must agree. Either the id is
            // non-zero and the code is non-blank, or the id is null and the code is blank.
            for(int i = 0; i< _satinAlmaIadeFisi.Satirlar.Count; i++)
            {
                var satinAlmaIadeFisSatiri = _satinAlmaIadeFisi.Satirlar[i];

                if(satinAlmaIadeFisSatiri.VaryantId is not null)
                {
                    if (satinAlmaIadeFisSatiri.VaryantId == 0)
                        return (true, $"'{satinAlmaIadeFisSatiri.Kod}' kodlu malzeme için varyant referansı 0 olmamalıdır");

                    if (string.IsNullOrWhiteSpace(satinAlmaIadeFisSatiri.VaryantKodu))
                        return (true, $"'{satinAlmaIadeFisSatiri.Kod}' kodlu malzeme için varyant kodu bulunmuyor");
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(satinAlmaIadeFisSatiri.VaryantKodu))
                        return (true, $"'{satinAlmaIadeFisSatiri.Kod}' kodlu malzeme için varyant referansı bulunmuyor ama varyant kodu mevcut");
                }
            }

            return (false, string.Empty);
        }

        (bool HataVar, string Mesaj) MiktarLimitKontrolu()
        {
            // The planning-limit check applies only when the document's Islem is Kontrol; any
            // other value passes.
            if(_satinAlmaIadeFisi.Islem != SatinAlmaIadeFisiIslem.Kontrol)
                return (false, string.Empty);

            var kullaniciParametreleri = _selnotia.KullaniciParametreleriniAl(_kullaniciId);

            foreach(var satirFisSatiri in _satinAlmaIadeFisi.Satirlar)
            {
                // A planning quantity of 0 means the line has no plan, so it has no limit.
                if(satirFisSatiri.PlanlamaMiktari == 0)
                    continue;

                // The two user flags act independently. With a plan of 10, entering 8 fails under
                // the "less" flag, and entering 12 fails under the "more" flag. With both flags
                // on, the quantity must equal the plan exactly.
                if (kullaniciParametreleri.SatinAlmaIadeFisiPlanlamaMiktarindanAzMiktarGirisineIzinVerme &&
                    satirFisSatiri.Miktar < satirFisSatiri.PlanlamaMiktari)
                    return (true, "'" + satirFisSatiri.Kod + "' kodlu malzeme için miktar planlama miktarının altındadır.");

                if (kullaniciParametreleri.SatinAlmaIadeFisiPlanlamaMiktarindanFazlaMiktarGirisineIzinVerme &&
                    satirFisSatiri.Miktar > satirFisSatiri.PlanlamaMiktari)
                    return (true, "'" + satirFisSatiri.Kod + "' kodlu malzeme için miktar planlama miktarının üstündedir.");
            }

            return (false, string.Empty);
        }

        (bool HataVar, string Mesaj) MiktarGirisKontrolu()
        {
            // Passes as soon as any line has a positive quantity. A document with no lines, or
            // with only zero or negative quantities, fails.
            foreach (var satirFisSatiri in _satinAlmaIadeFisi.Satirlar)
            {
                if (satirFisSatiri.Miktar > 0.0)
                    return (false, string.Empty);
            }

            return (true, "Miktar girişi olmadan fiş işlenemez");
        }

        (bool HataVar, string Mesaj) SiraNoHataKontrolu()
        {
            // Delegates to SiraNoKontrolu with a selector for each line's SiraNo. It returns
            // whether errors exist and a report that is appended to the message together with the
            // document number.
            var (hatalar, rapor) = SiraNoKontrolu.SiraNoKontrolEt(_satinAlmaIadeFisi.Satirlar, x => x.SiraNo);

            if (hatalar)
                return (true, _satinAlmaIadeFisi.FisNo + " numaralı satın alma iade fişinde satır numarası hatası bulunmaktadır: " + rapor);

            return (false, string.Empty);
        }

        (bool HataVar, string Mesaj) MalzemeIzlemeHareketiKontrolu()
        {
            // Every serial/lot entry on every line, whatever its type, must carry a movement
            // record. The first entry without one is reported with a zero-based row index and a
            // one-based entry number.
            for (int i = 0; i < _satinAlmaIadeFisi.Satirlar.Count; i++)
            {
                var satirFisSatiri = _satinAlmaIadeFisi.Satirlar[i];

                for (int j = 0; j < satirFisSatiri.SeriLotlar.Count; j++)
                {
                    var satirFisSatiriSeriLot = satirFisSatiri.SeriLotlar[j];

                    if (satirFisSatiriSeriLot.MalzemeIzlemeHareketi is null)
                        return (true, $"'{satirFisSatiri.Kod}' kodlu malzeme için izleme hareketi bilgisi bulunamadı. Satır İndeksi: {i}, İzleme Satırı: {j + 1}");
                }
            }

            return (false, string.Empty);
        }
    }
}
