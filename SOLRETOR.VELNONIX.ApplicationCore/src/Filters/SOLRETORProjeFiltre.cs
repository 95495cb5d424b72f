/*
 * Builds a filtered query of SOLRETORProje rows from optional date ranges, text searches, code and
 * country lists, and a flag for whether production records exist. Each criterion that is set
 * appends one Where clause, so they combine with AND. Unset dates, null or whitespace strings,
 * empty lists and a null flag add nothing. The query is returned unordered and unexecuted, for the
 * caller to sort, page or materialize.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.ApplicationCore.Filters
{
    public class SOLRETORProjeFiltre
    {
        /// <summary>
        /// Ürün Ağacıoluşturma tarihi
        /// </summary>
        public DateTime? OlusturmaTarihiIlk { get; set; }

        /// <summary>
        /// Ürün AğacıOluşturma tarihi
        /// </summary>
        public DateTime? OlusturmaTarihiSon { get; set; }

        /// <summary>
        /// Proje tarihi
        /// </summary>
        public DateTime? ProjeTarihiIlk { get; set; }

        /// <summary>
        /// Proje Tarihi
        /// </summary>
        public DateTime? ProjeTarihiSon { get; set; }

        /// <summary>
        /// Termin tarihi
        /// </summary>
        public DateTime? TerminTarihiIlk { get; set; }

        /// <summary>
        /// Termin tarihi
        /// </summary>
        public DateTime? TerminTarihiSon { get; set; }

        /// <summary>
        /// Ürün ağacı numarası
        /// </summary>
        public string ProjeKodu { get; set; }

        /// <summary>
        /// Proje ismi
        /// </summary>
        public string ProjeAciklamasi { get; set; }

        /// <summary>
        /// Belge Numarası
        /// </summary>
        public string BelgeNo { get; set; }

        /// <summary>
        /// Cari ismi veya Cari kodu
        /// </summary>
        public string Cari { get; set; }

        /// <summary>
        /// Özel kodlar. Birinde karşılanmış, hepsindeki geçebilir.
        /// </summary>
        public List<string> OzelKodlar { get; set; }

        /// <summary>
        /// Hedef ülkeleri
        /// </summary>
        public List<string> Ulkeler { get; set; }

        /// <summary>
        /// Üretim emirleri olanlar veya üretim emirleri olmayanlar
        /// </summary>
        public bool? UretimEmriOlanlar { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public SOLRETORProjeFiltre()
        {
            // Empty lists rather than null let Uygula test them with Any(); an empty list turns
            // that filter off.
            OzelKodlar = new List<string>();
            Ulkeler = new List<string>();
        }

        /// <summary>
        /// Sorguyu filtreler
        /// </summary>
        /// <param name="query">Ürün ağacı sorgusu</param>
        /// <returns>Filtrelenmiş sorgu</returns>
        public IQueryable<SOLRETORProje> Uygula(IQueryable<SOLRETORProje> query)
        {
            // Each of the three date pairs forms an inclusive range whose bounds work
            // independently. Setting only Ilk keeps "on or after", and setting only Son keeps "on
            // or before". The comparison uses the full DateTime value, including the time.
            if (OlusturmaTarihiIlk.HasValue)
            {
                query = query.Where(x => x.OlusturmaTarihi >= OlusturmaTarihiIlk.Value);
            }
            if (OlusturmaTarihiSon.HasValue)
            {
                query = query.Where(x => x.OlusturmaTarihi <= OlusturmaTarihiSon.Value);
            }
            if (ProjeTarihiIlk.HasValue)
            {
                query = query.Where(x => x.ProjeTarihi >= ProjeTarihiIlk.Value);
            }
            if (ProjeTarihiSon.HasValue)
            {
                query = query.Where(x => x.ProjeTarihi <= ProjeTarihiSon.Value);
            }
            if (TerminTarihiIlk.HasValue)
            {
                query = query.Where(x => x.TerminTarihi >= TerminTarihiIlk.Value);
            }
            if (TerminTarihiSon.HasValue)
            {
                query = query.Where(x => x.TerminTarihi <= TerminTarihiSon.Value);
            }
            // Text criteria match substrings: a ProjeKodu of "12" keeps codes "A123" and "120".
            // Input made only of whitespace counts as empty and is ignored.
            if (!string.IsNullOrWhiteSpace(ProjeKodu))
            {
                query = query.Where(x => x.ProjeKodu.Contains(ProjeKodu));
            }
            if (!string.IsNullOrWhiteSpace(ProjeAciklamasi))
            {
                query = query.Where(x => x.ProjeAciklamasi.Contains(ProjeAciklamasi));
            }
            if (!string.IsNullOrWhiteSpace(BelgeNo))
            {
                query = query.Where(x => x.BelgeNo.Contains(BelgeNo));
            }
            if (!string.IsNullOrWhiteSpace(Cari))
            {
                // A row passes when the text occurs in either Cari or ERPCariKod.
                query = query.Where(x => x.Cari.Contains(Cari) || x.ERPCariKod.Contains(Cari));
            }
            if (OzelKodlar.Any())
            {
                // A row passes when any of its three OzelKod columns equals any listed value. For
                // example, OzelKodlar ["X"] keeps a row whose OzelKod3 is "X" even if OzelKod and
                // OzelKod2 differ.
                query = query.Where(x => OzelKodlar.Contains(x.OzelKod)
                || OzelKodlar.Contains(x.OzelKod2)
                || OzelKodlar.Contains(x.OzelKod3));
            }
            if (Ulkeler.Any())
            {
                // Countries must match a listed value exactly, unlike the substring text filters
                // above.
                query = query.Where(x => Ulkeler.Contains(x.Ulke));
            }
            // true keeps projects with at least one Uretim, false keeps those with none, and null
            // applies neither check.
            if (UretimEmriOlanlar == true)
            {
                query = query.Where(x => x.Uretimler.Any());
            }
            if (UretimEmriOlanlar == false)
            {
                query = query.Where(x => !x.Uretimler.Any());
            }
            return query;
        }
    }
}
