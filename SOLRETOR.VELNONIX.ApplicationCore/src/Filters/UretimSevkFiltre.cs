/*
 * Builds a SQL WHERE fragment as text from the set criteria; each condition is prefixed with the
 * table alias passed in, and all conditions are joined with AND. An empty string comes back when
 * no criterion is set. The two bool flags name MAMULSEVKEDILEBILIR and MAMULSEVKISLENMEMIS
 * directly, so the surrounding query must expose sources with those names.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Sql;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace SOLRETOR.VELNONIX.ApplicationCore.Filters
{
    public class UretimSevkFiltre
    {
        public int? UretimId { get; set; }

        public DateTime? TarihBaslangic { get; set; }

        public DateTime? TarihBitis { get; set; }

        public string UretimNo { get; set; }

        public string BelgeNo { get; set; }

        public string SiparisNo { get; set; }

        public string ProjeKodu { get; set; }

        public string DokumanIzlemeNo { get; set; }

        public bool SevkedilebilirOlanlar { get; set; }

        public bool IslenmemisOlanlar { get; set; }

        public string KosulOlarakAl(string tabloAdi = "URETIM")
        {
            var kosullar = new List<string>();
            if (UretimId.HasValue)
            {
                // For example, UretimId 42 with tabloAdi "U" adds "U.ID = 42".
                kosullar.Add($"{tabloAdi}.ID = {UretimId.Value}");
            }
            if (TarihBaslangic.HasValue)
            {
                // The invariant culture and fixed pattern keep the literal's digits and separators
                // independent of the current regional settings.
                var tarih = $"'{TarihBaslangic.Value.ToString("yyyyMMdd HH:mm:ss", CultureInfo.InvariantCulture)}'";
                // The lower bound passes when any of the four date columns is on or after it, not
                // all of them. The upper bound works the same way, so the two bounds may be met by
                // different columns.
                kosullar.Add($"({tabloAdi}.TARIH >= {tarih} OR {tabloAdi}.BTARIH >= {tarih} OR {tabloAdi}.ETARIH >= {tarih} OR {tabloAdi}.TTARIH >= {tarih})");
            }
            if (TarihBitis.HasValue)
            {
                var tarih = $"'{TarihBitis.Value.ToString("yyyyMMdd HH:mm:ss", CultureInfo.InvariantCulture)}'";
                kosullar.Add($"({tabloAdi}.TARIH <= {tarih} OR {tabloAdi}.BTARIH <= {tarih} OR {tabloAdi}.ETARIH <= {tarih} OR {tabloAdi}.TTARIH <= {tarih})");
            }
            if (!string.IsNullOrWhiteSpace(UretimNo))
            {
                // Text criteria are contains-matches wrapped in % on both sides, after LikeDegeri
                // has prepared the value.
                kosullar.Add($"{tabloAdi}.UNO LIKE '%" + LikeDegeri(UretimNo) + "%'");
            }
            if (!string.IsNullOrWhiteSpace(BelgeNo))
            {
                kosullar.Add($"{tabloAdi}.BNO LIKE '%" + LikeDegeri(BelgeNo) + "%'");
            }
            if (!string.IsNullOrWhiteSpace(SiparisNo))
            {
                kosullar.Add($"{tabloAdi}.SIPNO LIKE '%" + LikeDegeri(SiparisNo) + "%'");
            }
            if (!string.IsNullOrWhiteSpace(ProjeKodu))
            {
                kosullar.Add($"{tabloAdi}.PRJ LIKE '%" + LikeDegeri(ProjeKodu) + "%'");
            }
            if (!string.IsNullOrWhiteSpace(DokumanIzlemeNo))
            {
                kosullar.Add($"{tabloAdi}.DIZNO LIKE '%" + LikeDegeri(DokumanIzlemeNo) + "%'");
            }
            if (SevkedilebilirOlanlar)
            {
                // ISNULL turns a missing joined quantity into 0, so rows with no matching entry
                // are excluded, as are rows whose quantity is zero.
                kosullar.Add("ISNULL(MAMULSEVKEDILEBILIR.MIKTAR, 0) > 0");
            }
            if (IslenmemisOlanlar)
            {
                kosullar.Add("ISNULL(MAMULSEVKISLENMEMIS.MIKTAR, 0) > 0");
            }
            if (kosullar.Count == 0)
            {
                return string.Empty;
            }
            return string.Join(" AND ", kosullar);
        }

        /// <summary>
        /// Runs SqlQuery.EscapeLike first and then doubles single quotes, so ab'c becomes ab''c and
        /// the quote does not end the SQL string literal.
        /// </summary>
        private static string LikeDegeri(string deger)
        {
            return SqlQuery.EscapeLike(deger).Replace("'", "''");
        }
    }
}
