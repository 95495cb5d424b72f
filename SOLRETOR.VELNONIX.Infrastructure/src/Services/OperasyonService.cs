/*
 * Resolves which operator numbers are assigned to a work order operation, taking
 * operation-specific definitions first and falling back to station definitions, as a
 * comma-separated string. The date-range overload parses that string back into numbers and drops
 * operators whose default general shift has no available interval in the range, using
 * CalismaTakvimiHesaplayici with the full weekly calendar. Definitions come from the unit of
 * work's repositories unless preloaded lists are passed, which are then filtered by id in memory.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    public class OperasyonService
    {
        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly ILogger<OperasyonService> _logger;

        public OperasyonService(VELNONIXUnitOfWork velnonix, ILoggerFactory loggerFactory)
        {
            _velnonix = velnonix;
            _logger = loggerFactory.CreateLogger<OperasyonService>();
        }

        #region İş Emri Operatör Atamaları

        /// <summary>
        /// İş Emrinde kullanılan Operatörleri Atamak için
        /// Eğer Operasyona özel tanın varsa onları alır
        /// Yoksa İstasyona tanımlı operatörleri alır
        /// </summary>
        public string IsEmriOperatorTanimlariniAl(int operasyonId, int istasyonId, List<OperasyonOperator> operasyonOperatorTanimlari = null, List<IstasyonOperator> istasyonOperatorTanimlari = null)
        {
            // A passed list, even an empty one, replaces the repository query; it is only filtered
            // by operation id.
            var operasyonOperatorlari = operasyonOperatorTanimlari == null ? _velnonix.OperasyonOperatorDb.OperasyonIdIleBul(operasyonId) :
                operasyonOperatorTanimlari.Where(x => x.OperasyonId == operasyonId).ToList();

            if (operasyonOperatorlari.Count > 0)
            {
                return string.Join(", ", operasyonOperatorlari.Select(x => x.OperatorNo));
            }

            var istasyonOperatorlari = istasyonOperatorTanimlari == null ? _velnonix.IstasyonOperatorDb.IstasyonIdIleBul(istasyonId) :
                istasyonOperatorTanimlari.Where(x => x.IstasyonId == istasyonId).ToList();

            if (istasyonOperatorlari.Count > 0)
            {
                return string.Join(", ", istasyonOperatorlari.Select(x => x.OperatorNo));
            }

            // Reached when neither source has entries; the date-range overload then yields an
            // empty string as well.
            return string.Empty;
        }

        /// <summary>
        /// Önceden hesaplanmış operatör listesini varsayılan genel vardiyaya göre süzer.
        /// </summary>
        public string IsEmriOperatorTanimlariniAl(
            int operasyonId,
            int istasyonId,
            DateTime baslangic,
            DateTime bitis,
            List<OperasyonOperator> operasyonOperatorTanimlari = null,
            List<IstasyonOperator> istasyonOperatorTanimlari = null)
        {
            // Round-trips through the string form: entries that fail to parse or are zero or
            // negative become 0 and are dropped, so "12, 7" gives [12, 7].
            var operatorNolari = IsEmriOperatorTanimlariniAl(
                    operasyonId,
                    istasyonId,
                    operasyonOperatorTanimlari,
                    istasyonOperatorTanimlari)
                .Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(x => int.TryParse(x.Trim(), out var operatorNo) ? operatorNo : 0)
                .Where(x => x > 0)
                .ToList();

            return string.Join(", ", VarsayilanVardiyayaGoreSuz(operatorNolari, istasyonId, baslangic, bitis));
        }

        public List<int> VarsayilanVardiyayaGoreSuz(
            List<int> operatorNolari,
            int istasyonId,
            DateTime baslangic,
            DateTime bitis)
        {
            // Null is treated as empty and duplicates are removed. The list is returned unfiltered
            // when the range is empty or reversed, or when the start year is before 1900, as with
            // DateTime.MinValue.
            var kaynakNolari = (operatorNolari ?? new List<int>()).Distinct().ToList();
            if (kaynakNolari.Count == 0 || bitis <= baslangic || baslangic.Year < 1900)
            {
                return kaynakNolari;
            }

            // Maps each operator number to the shift id of its first record that has a default
            // shift; operators without one are absent from the map and are kept later.
            var vardiyaBaglari = _velnonix.OperatorDb.OperatorNoIleBul(kaynakNolari)
                .Where(x => x.VarsayilanGenelVardiyaId.HasValue)
                .GroupBy(x => x.No)
                .ToDictionary(g => g.Key, g => g.First().VarsayilanGenelVardiyaId.Value);

            if (vardiyaBaglari.Count == 0)
            {
                return kaynakNolari;
            }

            var vardiyalar = _velnonix.GenelVardiyaDb.AktifOlanlariDetayliListele()
                .Where(x => vardiyaBaglari.Values.Contains(x.Id))
                .ToList();

            var haftalikTakvim = _velnonix.CalismaTakvimiGunuDb.TamHaftayiListele();
            var kesisenVardiyaIdleri = new HashSet<int>();

            foreach (var vardiya in vardiyalar)
            {
                // Each shift is evaluated alone and breaks are not subtracted, so any overlap
                // between the shift and the range counts as available.
                var tanim = new CalismaTakvimiTanimi
                {
                    HaftalikTakvim = haftalikTakvim,
                    GenelVardiyalar = new List<GenelVardiya> { vardiya },
                    MolalariDus = false
                };

                // The station id is passed only when positive; otherwise null is passed.
                var musaitler = CalismaTakvimiHesaplayici.MusaitAraliklariHesapla(
                    tanim,
                    baslangic,
                    bitis,
                    istasyonId > 0 ? istasyonId : (int?)null,
                    null);

                if (musaitler.Count > 0)
                {
                    kesisenVardiyaIdleri.Add(vardiya.Id);
                }
            }

            // An operator is kept if it has no shift mapping, if its shift is not among the active
            // shifts listed, or if that shift produced an interval. For example, operator 12 on
            // shift 3 with no availability is dropped, while operator 7 with no default shift
            // stays.
            return kaynakNolari
                .Where(no => !vardiyaBaglari.TryGetValue(no, out var vardiyaId) ||
                    vardiyalar.All(x => x.Id != vardiyaId) ||
                    kesisenVardiyaIdleri.Contains(vardiyaId))
                .ToList();
        }

        #endregion
    }
}
