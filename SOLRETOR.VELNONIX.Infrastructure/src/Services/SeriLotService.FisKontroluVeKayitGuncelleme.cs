/*
 * Checks and maintains the serial/lot records of one production run: one method compares each
 * production document line's quantity with the sum of its serial/lot records and returns readable
 * mismatch messages, and the others delete, re-point or change the unit of planned and realized
 * serial/lot records. Both record sets are always read by production id and then filtered in
 * memory by record type and movement id, with every type used when none are passed. The
 * type-filtered delete methods keep realized records whose IslendiMi() is true, save once and then
 * call UretimPlanKalanMiktarlariniYenile.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.Logo;
using SOLRETOR.Logo.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    public partial class SeriLotService
    {
        /// <summary>
        /// Compares lines of the product, consumption and scrap documents against their serial/lot
        /// records and returns one message per mismatching line; an empty list means every tracked
        /// line balances. Movements without a line on the matching document, and items the ERP does
        /// not track, produce no message.
        /// </summary>
        public List<string> UretimFisiSeriLotBilgisiGirisHatalariniAl(short frimaNo, int mamulFisiId, int sarfFisiId, int fireFisiId)
        {
            var hataMesajlari = new List<string>();
            var mamulHareketleri = _velnonix.UretimFisSatirDb.UretimFisIdIleBul(mamulFisiId);
            var sarfHareketleri = _velnonix.UretimFisSatirDb.UretimFisIdIleBul(sarfFisiId);
            var fireHareketleri = _velnonix.UretimFisSatirDb.UretimFisIdIleBul(fireFisiId);
            // The combined list is only used for the emptiness check and to get the production id.
            var fisSatirHareketIdleri = mamulHareketleri.Concat(sarfHareketleri).Concat(fireHareketleri).ToList();
            if (fisSatirHareketIdleri.Count == 0)
            {
                // Thrown only when none of the three documents has any line; one or two empty
                // documents are fine.
                throw new InvalidOperationException($"Seri/Lot kontrolü için üretim fiş satırı bulunamadı. Mamul Fişi Id: {mamulFisiId}. Sarf Fişi Id: {sarfFisiId}. Fire Fişi Id: {fireFisiId}");
            }

            // The production id comes from the first line found, so all three documents are
            // assumed to belong to the same production.
            var uretimId = fisSatirHareketIdleri.First().UretimId;
            var seriLotlar = _velnonix.UretimSeriLotDb.UretimIdIleBul(uretimId);
            var mamuller = _velnonix.UretimMamulDb.UretimIdIleBul(uretimId);
            // Only Malzeme consumptions are checked; other consumption types are skipped by both
            // the consumption and the scrap loop.
            var sarflar = _velnonix.UretimSarfDb.UretimIdIleBul(uretimId).Where(x => x.Tur == SarfTuru.Malzeme).ToList();
            foreach (var mamul in mamuller)
            {
                // A movement is matched to its document line by UretimHareketId, taking the first
                // match only.
                var fisSatirMamul = mamulHareketleri.FirstOrDefault(x => x.UretimHareketId == mamul.Id);
                if (fisSatirMamul == null) continue;
                // Each tracked movement costs one ERP item lookup in the firm given by frimaNo.
                var erpMamul = _velnonix.ErpContext.GetFirmContext(frimaNo).ITEMS.IdIleBul(mamul.MamulERPId);
                if (erpMamul.TRACKTYPE == ITEMS_TRACKTYPE.IzlemeYapilmiyor) continue;
                // Records must match type, document id and line id, so records on other documents
                // of the same production are not counted.
                var seriLotlarMamul = seriLotlar.Where(x =>
                    x.KayitTuru == UretimSeriLotKayitTuru.Mamul &&
                    x.UretimFisId == fisSatirMamul.UretimFisId &&
                    x.UretimFisSatiriId == fisSatirMamul.Id
                ).ToList();
                var seriLotMiktariTopla = seriLotlarMamul.Sum(x => x.Miktar);
                // An empty record list sums to 0, so a tracked line of 3 with no serial/lots gives
                // a message, and so does a line of 5 against lots totalling 4.99.
                if (!ToleransliEsitMi(fisSatirMamul.Miktar, seriLotMiktariTopla))
                {
                    hataMesajlari.Add($"[Mamul ({mamul.Id}): {mamul.MamulKodu}] Miktar: {fisSatirMamul.Miktar}, Seri/Lot Miktarı: {seriLotMiktariTopla}. Fiş Id: {fisSatirMamul.UretimFisId}. Fiş Satırı Id: {fisSatirMamul.Id}.");
                }
            }


            foreach (var sarf in sarflar)
            {
                var fisSatirSarf = sarfHareketleri.FirstOrDefault(x => x.UretimHareketId == sarf.Id);
                // The scrap quantity for the same consumption is read before the null check and is
                // 0 when the scrap document has no line for it.
                var fireMiktari = fireHareketleri.FirstOrDefault(x => x.UretimHareketId == sarf.Id)?.Miktar ?? 0;
                if (fisSatirSarf == null) continue;
                var erpSarf = _velnonix.ErpContext.GetFirmContext(frimaNo).ITEMS.IdIleBul(sarf.SarfERPId);
                if (erpSarf.TRACKTYPE == ITEMS_TRACKTYPE.IzlemeYapilmiyor) continue;
                var seriLotlarSarf = seriLotlar.Where(x =>
                    x.KayitTuru == UretimSeriLotKayitTuru.Sarf &&
                    x.UretimFisId == fisSatirSarf.UretimFisId &&
                    x.UretimFisSatiriId == fisSatirSarf.Id
                ).ToList();
                var seriLotMiktariTopla = seriLotlarSarf.Sum(x => x.Miktar);
                // Consumption records must cover the line net of scrap: a line of 10 with a scrap
                // line of 2 expects serial/lots totalling 8.
                var toplamMiktar = fisSatirSarf.Miktar - fireMiktari;
                if (!ToleransliEsitMi(toplamMiktar, seriLotMiktariTopla))
                {
                    // The message shows the raw line quantity and the scrap separately, not the
                    // net figure that was compared.
                    hataMesajlari.Add($"[Sarf ({sarf.Id}): {sarf.SarfKodu}] Miktar: {fisSatirSarf.Miktar}, Seri/Lot Miktarı: {seriLotMiktariTopla}, Fire: {fireMiktari}. Fiş Id: {fisSatirSarf.UretimFisId}. Fiş Satırı Id: {fisSatirSarf.Id}.");
                }
            }

            // A second pass over the same consumptions checks scrap lines against Fire records;
            // unlike consumption, scrap is compared in full.
            foreach (var sarf in sarflar)
            {
                var fiSatirFire = fireHareketleri.FirstOrDefault(x => x.UretimHareketId == sarf.Id);
                if (fiSatirFire == null) continue;
                var erpSarf = _velnonix.ErpContext.GetFirmContext(frimaNo).ITEMS.IdIleBul(sarf.SarfERPId);
                if (erpSarf.TRACKTYPE == ITEMS_TRACKTYPE.IzlemeYapilmiyor) continue;
                var seriLotlarFire = seriLotlar.Where(x =>
                    x.KayitTuru == UretimSeriLotKayitTuru.Fire &&
                    x.UretimFisId == fiSatirFire.UretimFisId &&
                    x.UretimFisSatiriId == fiSatirFire.Id
                ).ToList();
                var seriLotMiktariTopla = seriLotlarFire.Sum(x => x.Miktar);
                if (!ToleransliEsitMi(fiSatirFire.Miktar, seriLotMiktariTopla))
                {
                    hataMesajlari.Add($"[Fire ({sarf.Id}): {sarf.SarfKodu}] Miktar: {fiSatirFire.Miktar}, Seri/Lot Miktarı: {seriLotMiktariTopla}. Fiş Id: {fiSatirFire.UretimFisId}. Fiş Satırı Id: {fiSatirFire.Id}.");
                }
            }

            return hataMesajlari;
        }

        /// <summary>
        /// The comparison is strict and absolute: a difference exactly equal to the tolerance
        /// counts as unequal, the tolerance does not scale with the numbers, and a NaN on either
        /// side is always unequal.
        /// </summary>
        public bool ToleransliEsitMi(double sayi1, double sayi2, double tolerans = 0.0000000001)
        {
            return Math.Abs(sayi1 - sayi2) < tolerans;
        }

        /// <summary>
        /// Removes every realized and planned record of the production regardless of type or
        /// IslendiMi(), does not refresh plan quantities, and returns the combined count; a
        /// non-positive id returns 0 without reading anything.
        /// </summary>
        public int UretimSeriLotlariniUretimIdIleSil(int uretimId)
        {
            if (uretimId <= 0)
            {
                return 0;
            }

            var seriLotlar = _velnonix.UretimSeriLotDb.UretimIdIleBul(uretimId);
            var planlananSeriLotlar = _velnonix.SeriLotPlanlananDb.UretimIdIleBul(uretimId);

            // Both lists are read before any deletion and a single SaveChanges commits them
            // together.
            seriLotlar.ForEach(x => _velnonix.UretimSeriLotDb.Sil(x));
            // The cast gives access to the per-entity Sil; it throws InvalidCastException if the
            // repository is some other implementation.
            planlananSeriLotlar.ForEach(x => ((Repository<SeriLotPlanlanan>)_velnonix.SeriLotPlanlananDb).Sil(x));
            _velnonix.SaveChanges();

            return seriLotlar.Count + planlananSeriLotlar.Count;
        }

        /// <summary>
        /// Deletes the serial/lot records of one movement, limited to the given record types, and
        /// returns how many were removed.
        /// </summary>
        public int HareketSeriLotlariniSil(int uretimId, int uretimHareketId, params UretimSeriLotKayitTuru[] kayitTurleri)
        {
            if (uretimId <= 0 || uretimHareketId <= 0)
            {
                return 0;
            }

            // Passing no types, or null, means all three types.
            var turler = KayitTurleriniHazirla(kayitTurleri);
            var planlananSeriLotlar = _velnonix.SeriLotPlanlananDb.UretimIdIleBul(uretimId)
                .Where(x => turler.Contains(x.KayitTuru) && x.UretimHareketIdAl() == uretimHareketId)
                .ToList();
            // Realized records already processed (IslendiMi) are kept; planned records have no
            // such filter.
            var gerceklesenSeriLotlar = _velnonix.UretimSeriLotDb.UretimIdIleBul(uretimId)
                .Where(x => turler.Contains(x.KayitTuru) && x.UretimHareketIdAl() == uretimHareketId && !x.IslendiMi())
                .ToList();

            // Returning here skips SaveChanges, the plan refresh and the log line when nothing
            // matches.
            if (planlananSeriLotlar.Count == 0 && gerceklesenSeriLotlar.Count == 0)
            {
                return 0;
            }

            gerceklesenSeriLotlar.ForEach(x => _velnonix.UretimSeriLotDb.Sil(x));
            _velnonix.SeriLotPlanlananDb.Sil(planlananSeriLotlar);
            _velnonix.SaveChanges();

            // Runs only after the deletions are saved and only when at least one record was
            // removed.
            UretimPlanKalanMiktarlariniYenile(uretimId);

            _logger.LogInformation(
                "Üretim hareketine ait seri/lot kayıtları silindi. Üretim Id: {UretimId}, Hareket Id: {HareketId}, Plan: {Plan}, Gerçekleşen: {Gerceklesen}",
                uretimId,
                uretimHareketId,
                planlananSeriLotlar.Count,
                gerceklesenSeriLotlar.Count);

            return planlananSeriLotlar.Count + gerceklesenSeriLotlar.Count;
        }

        /// <summary>
        /// Same deletion as HareketSeriLotlariniSil but over every movement of the production,
        /// without logging.
        /// </summary>
        public int UretimSeriLotlariniKayitTuruIleSil(int uretimId, params UretimSeriLotKayitTuru[] kayitTurleri)
        {
            if (uretimId <= 0)
            {
                return 0;
            }

            var turler = KayitTurleriniHazirla(kayitTurleri);
            var planlananSeriLotlar = _velnonix.SeriLotPlanlananDb.UretimIdIleBul(uretimId)
                .Where(x => turler.Contains(x.KayitTuru))
                .ToList();
            var gerceklesenSeriLotlar = _velnonix.UretimSeriLotDb.UretimIdIleBul(uretimId)
                .Where(x => turler.Contains(x.KayitTuru) && !x.IslendiMi())
                .ToList();

            if (planlananSeriLotlar.Count == 0 && gerceklesenSeriLotlar.Count == 0)
            {
                return 0;
            }

            gerceklesenSeriLotlar.ForEach(x => _velnonix.UretimSeriLotDb.Sil(x));
            _velnonix.SeriLotPlanlananDb.Sil(planlananSeriLotlar);
            _velnonix.SaveChanges();

            UretimPlanKalanMiktarlariniYenile(uretimId);

            return planlananSeriLotlar.Count + gerceklesenSeriLotlar.Count;
        }

        /// <summary>
        /// Moves records of the given types from one movement id to another and returns how many
        /// were changed; realized records are moved even when IslendiMi() is true, unlike the
        /// delete methods.
        /// </summary>
        public int SeriLotHareketIdDegistir(int uretimId, int eskiHareketId, int yeniHareketId, params UretimSeriLotKayitTuru[] kayitTurleri)
        {
            if (uretimId <= 0 || eskiHareketId <= 0 || yeniHareketId <= 0)
            {
                return 0;
            }

            var turler = KayitTurleriniHazirla(kayitTurleri);
            var guncellenenKayitSayisi = 0;

            var planlananSeriLotlar = _velnonix.SeriLotPlanlananDb.UretimIdIleBul(uretimId)
                .Where(x => turler.Contains(x.KayitTuru) && x.UretimHareketIdAl() == eskiHareketId)
                .ToList();
            foreach (var planlananSeriLot in planlananSeriLotlar)
            {
                // Each record's own type decides which foreign key is rewritten: Mamul records
                // use UretimMamulId, while Sarf and Fire records use UretimSarfId.
                if (planlananSeriLot.KayitTuru == UretimSeriLotKayitTuru.Mamul)
                {
                    planlananSeriLot.UretimMamulId = yeniHareketId;
                }
                else
                {
                    planlananSeriLot.UretimSarfId = yeniHareketId;
                }

                _velnonix.SeriLotPlanlananDb.Guncelle(planlananSeriLot);
                guncellenenKayitSayisi++;
            }

            var gerceklesenSeriLotlar = _velnonix.UretimSeriLotDb.UretimIdIleBul(uretimId)
                .Where(x => turler.Contains(x.KayitTuru) && x.UretimHareketIdAl() == eskiHareketId)
                .ToList();
            foreach (var gerceklesenSeriLot in gerceklesenSeriLotlar)
            {
                // Realized records follow the same per-type rule as planned ones.
                if (gerceklesenSeriLot.KayitTuru == UretimSeriLotKayitTuru.Mamul)
                {
                    gerceklesenSeriLot.UretimMamulId = yeniHareketId;
                }
                else
                {
                    gerceklesenSeriLot.UretimSarfId = yeniHareketId;
                }

                // Realized records also keep the movement id as a string in HareketId, so it must
                // change together with the foreign key.
                gerceklesenSeriLot.HareketId = yeniHareketId.ToString();
                _velnonix.UretimSeriLotDb.Guncelle(gerceklesenSeriLot);
                guncellenenKayitSayisi++;
            }

            // Nothing is saved when no record matched.
            if (guncellenenKayitSayisi > 0)
            {
                _velnonix.SaveChanges();
            }

            return guncellenenKayitSayisi;
        }

        /// <summary>
        /// Sets the unit id of a movement's records; records already on that unit are filtered out,
        /// so the count is only real changes: 3 records with one already on birimId returns 2.
        /// </summary>
        public int SeriLotBirimIdDegistir(int uretimId, int uretimHareketId, int birimId, params UretimSeriLotKayitTuru[] kayitTurleri)
        {
            if (uretimId <= 0 || uretimHareketId <= 0 || birimId <= 0)
            {
                return 0;
            }

            var turler = KayitTurleriniHazirla(kayitTurleri);
            var guncellenenKayitSayisi = 0;

            var planlananSeriLotlar = _velnonix.SeriLotPlanlananDb.UretimIdIleBul(uretimId)
                .Where(x => turler.Contains(x.KayitTuru) && x.UretimHareketIdAl() == uretimHareketId && x.BirimId != birimId)
                .ToList();
            foreach (var planlananSeriLot in planlananSeriLotlar)
            {
                planlananSeriLot.BirimId = birimId;
                _velnonix.SeriLotPlanlananDb.Guncelle(planlananSeriLot);
                guncellenenKayitSayisi++;
            }

            var gerceklesenSeriLotlar = _velnonix.UretimSeriLotDb.UretimIdIleBul(uretimId)
                .Where(x => turler.Contains(x.KayitTuru) && x.UretimHareketIdAl() == uretimHareketId && x.BirimId != birimId)
                .ToList();
            foreach (var gerceklesenSeriLot in gerceklesenSeriLotlar)
            {
                gerceklesenSeriLot.BirimId = birimId;
                _velnonix.UretimSeriLotDb.Guncelle(gerceklesenSeriLot);
                guncellenenKayitSayisi++;
            }

            if (guncellenenKayitSayisi > 0)
            {
                _velnonix.SaveChanges();
            }

            return guncellenenKayitSayisi;
        }

        /// <summary>
        /// Deletes Fire records belonging to Malzeme consumptions whose scrap quantity is now zero,
        /// then refreshes plan quantities.
        /// </summary>
        public int FiresiSifirlananSarflarinSeriLotlariniSil(int uretimId)
        {
            if (uretimId <= 0)
            {
                return 0;
            }

            // The zero test is exact, with no tolerance, so a tiny leftover scrap quantity keeps
            // its Fire records.
            var firesizSarfIdleri = _velnonix.UretimSarfDb.UretimIdIleBul(uretimId)
                .Where(x => x.Tur == SarfTuru.Malzeme && x.FireMiktari == 0)
                .Select(x => x.Id)
                .ToList();
            if (firesizSarfIdleri.Count == 0)
            {
                return 0;
            }

            // Records without a UretimSarfId can never match and are kept.
            var planlananSeriLotlar = _velnonix.SeriLotPlanlananDb.UretimIdIleBul(uretimId)
                .Where(x => x.KayitTuru == UretimSeriLotKayitTuru.Fire && x.UretimSarfId.HasValue && firesizSarfIdleri.Contains(x.UretimSarfId.Value))
                .ToList();
            var gerceklesenSeriLotlar = _velnonix.UretimSeriLotDb.UretimIdIleBul(uretimId)
                .Where(x => x.KayitTuru == UretimSeriLotKayitTuru.Fire && !x.IslendiMi() && x.UretimSarfId.HasValue && firesizSarfIdleri.Contains(x.UretimSarfId.Value))
                .ToList();

            if (planlananSeriLotlar.Count == 0 && gerceklesenSeriLotlar.Count == 0)
            {
                return 0;
            }

            gerceklesenSeriLotlar.ForEach(x => _velnonix.UretimSeriLotDb.Sil(x));
            _velnonix.SeriLotPlanlananDb.Sil(planlananSeriLotlar);
            _velnonix.SaveChanges();

            UretimPlanKalanMiktarlariniYenile(uretimId);

            return planlananSeriLotlar.Count + gerceklesenSeriLotlar.Count;
        }

        /// <summary>
        /// A non-empty array is copied as given, so duplicates stay, which is harmless for the
        /// Contains checks that use it.
        /// </summary>
        private static List<UretimSeriLotKayitTuru> KayitTurleriniHazirla(UretimSeriLotKayitTuru[] kayitTurleri)
        {
            if (kayitTurleri == null || kayitTurleri.Length == 0)
            {
                return new List<UretimSeriLotKayitTuru>
                {
                    UretimSeriLotKayitTuru.Mamul,
                    UretimSeriLotKayitTuru.Sarf,
                    UretimSeriLotKayitTuru.Fire
                };
            }

            return kayitTurleri.ToList();
        }
    }
}
