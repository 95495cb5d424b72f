/*
 * Narrows an IQueryable<Uretim> by every criterion set on a UretimFiltre, adding one Where clause
 * per set criterion so that all of them combine with AND. Unset values (null, blank text, empty
 * lists, or ids of zero or below where checked) add no clause. Most text criteria become SQL LIKE
 * patterns in which '*' is turned into '%'. The OzelKod fields first go through OzelKodlariAyir.
 * The query is returned without being run, so the caller decides when it executes.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure
{
    public static class UretimFiltreExtensions
    {
        /// <summary>
        /// Clauses only stack on the given query, so calling this on an already filtered query
        /// keeps the earlier conditions.
        /// </summary>
        public static IQueryable<Uretim> Uygula(this UretimFiltre filtre, IQueryable<Uretim> query)
        {
            // An Id of zero or below counts as "no Id filter" rather than matching nothing.
            if (filtre.Id != null)
                if (filtre.Id > 0)
                    query = query.Where(x => x.Id == filtre.Id);

            if (filtre.Idler.Any())
                query = query.Where(x => filtre.Idler.Contains(x.Id));

            // Each date pair gives an inclusive range, and either bound may be set alone for an
            // open-ended range.
            if (filtre.KayitTarihiIlk != null)
                query = query.Where(x => x.KayitTarihi >= filtre.KayitTarihiIlk.Value);
            if (filtre.KayitTarihiSon != null)
                query = query.Where(x => x.KayitTarihi <= filtre.KayitTarihiSon.Value);

            if (filtre.BaslangicTarihiIlk != null)
                query = query.Where(x => x.BaslangicTarihi >= filtre.BaslangicTarihiIlk.Value);
            if (filtre.BaslangicTarihiSon != null)
                query = query.Where(x => x.BaslangicTarihi <= filtre.BaslangicTarihiSon.Value);

            if (filtre.BitisTarihiIlk != null)
                query = query.Where(x => x.BitisTarihi >= filtre.BitisTarihiIlk.Value);
            if (filtre.BitisTarihiSon != null)
                query = query.Where(x => x.BitisTarihi <= filtre.BitisTarihiSon.Value);

            if (filtre.TerminTarihiIlk != null)
                query = query.Where(x => x.TerminTarihi >= filtre.TerminTarihiIlk.Value);
            if (filtre.TerminTarihiSon != null)
                query = query.Where(x => x.TerminTarihi <= filtre.TerminTarihiSon.Value);


            // Durumlar and Durum are independent, so setting both requires a record to satisfy
            // each of them.
            if (filtre.Durumlar.Any())
                query = query.Where(x => filtre.Durumlar.Contains(x.Durum));

            // The Durum clause is added only when the text form of Durum is not blank.
            if (!string.IsNullOrWhiteSpace(filtre.Durum.ToString()))
                query = query.Where(x => x.Durum == filtre.Durum);

            if (!string.IsNullOrWhiteSpace(filtre.UretimTuru.ToString()))
                query = query.Where(x => x.UretimTuru == filtre.UretimTuru);

            // The user's '*' becomes the LIKE wildcard '%', so "AB*" matches values starting with
            // "AB". Without a '*' the pattern is an exact LIKE match.
            if (!string.IsNullOrWhiteSpace(filtre.UretimNo))
                query = query.Where(x => EF.Functions.Like(x.UretimNo, filtre.UretimNo.Replace('*', '%')));

            if (!string.IsNullOrWhiteSpace(filtre.BelgeNo))
                query = query.Where(x => EF.Functions.Like(x.BelgeNo, filtre.BelgeNo.Replace('*', '%')));

            if (!string.IsNullOrWhiteSpace(filtre.SiparisNo))
                query = query.Where(x => EF.Functions.Like(x.SiparisNo, filtre.SiparisNo.Replace('*', '%')));

            if (!string.IsNullOrWhiteSpace(filtre.ProjeKodu))
                query = query.Where(x => EF.Functions.Like(x.ProjeKodu, filtre.ProjeKodu.Replace('*', '%')));

            if (!string.IsNullOrWhiteSpace(filtre.DokumanIzlemeNo))
                query = query.Where(x => EF.Functions.Like(x.DokumanIzlemeNo, filtre.DokumanIzlemeNo.Replace('*', '%')));

            if (!string.IsNullOrWhiteSpace(filtre.CariKod))
                query = query.Where(x => EF.Functions.Like(x.CariKod, filtre.CariKod.Replace('*', '%')));

            if (!string.IsNullOrWhiteSpace(filtre.CariUnvan))
                query = query.Where(x => EF.Functions.Like(x.CariUnvan, filtre.CariUnvan.Replace('*', '%')));

            // A single code is matched with LIKE, so "X*" works as a prefix search. Several codes,
            // such as "A, B", become an exact IN match on ["A","B"], where '*' is literal.
            var ozelKod1ler = OzelKodlariAyir(filtre.OzelKod1);
            if (ozelKod1ler.Count == 1)
                query = query.Where(x => EF.Functions.Like(x.OzelKod1, ozelKod1ler[0].Replace('*', '%')));
            else if (ozelKod1ler.Count > 1)
                query = query.Where(x => ozelKod1ler.Contains(x.OzelKod1));

            var ozelKod2ler = OzelKodlariAyir(filtre.OzelKod2);
            if (ozelKod2ler.Count == 1)
                query = query.Where(x => EF.Functions.Like(x.OzelKod2, ozelKod2ler[0].Replace('*', '%')));
            else if (ozelKod2ler.Count > 1)
                query = query.Where(x => ozelKod2ler.Contains(x.OzelKod2));

            var ozelKod3ler = OzelKodlariAyir(filtre.OzelKod3);
            if (ozelKod3ler.Count == 1)
                query = query.Where(x => EF.Functions.Like(x.OzelKod3, ozelKod3ler[0].Replace('*', '%')));
            else if (ozelKod3ler.Count > 1)
                query = query.Where(x => ozelKod3ler.Contains(x.OzelKod3));

            // AnaUretimNo is compared for exact equality, with no wildcard, unlike most text
            // fields here.
            if (!string.IsNullOrWhiteSpace(filtre.AnaUretimNo))
                query = query.Where(x => x.AnaUretimNo == filtre.AnaUretimNo);

            if (filtre.AnaUretimNolar.Any())
                query = query.Where(x => filtre.AnaUretimNolar.Contains(x.AnaUretimNo));

            // A production matches when at least one of its Mamuller rows fits the pattern.
            if (!string.IsNullOrWhiteSpace(filtre.MamulKodu))
                query = query.Where(x => x.Mamuller.Any(m => EF.Functions.Like(m.MamulKodu, filtre.MamulKodu.Replace('*', '%'))));

            if (!string.IsNullOrWhiteSpace(filtre.MamulAciklamasi))
                query = query.Where(x => x.Mamuller.Any(m => EF.Functions.Like(m.MamulAciklamasi, filtre.MamulAciklamasi.Replace('*', '%'))));


            // As with Id, values of zero or below are ignored instead of filtering.
            if (filtre.UstUretimId != null)
                if (filtre.UstUretimId.Value > 0)
                    query = query.Where(x => x.UstUretimId == filtre.UstUretimId.Value);

            if (filtre.SOLRETORProjeId != null)
                if (filtre.SOLRETORProjeId.Value > 0)
                    query = query.Where(x => x.SOLRETORProjeId == filtre.SOLRETORProjeId.Value);

            if (filtre.KontrolBirimleri.Any())
                query = query.Where(x => filtre.KontrolBirimleri.Contains(x.CikisKontrolBirimi));

            // UretimAmbariNo has no positive check, so 0 is still applied as a filter value.
            if (filtre.UretimAmbariNo != null)
                query = query.Where(x => x.UretimAmbarNo == filtre.UretimAmbariNo.Value);

            // A production matches when any of its Sarflar rows has an Ambar whose first three
            // characters convert to the requested number. For example, an Ambar starting with
            // "012" gives 12.
            if (filtre.SarfSatiriAmbarNo != null)
                query = query.Where(x => x.Sarflar.Any(y => Convert.ToInt16(y.Ambar.Substring(0, 3)) == filtre.SarfSatiriAmbarNo.Value));

            if (!string.IsNullOrWhiteSpace(filtre.Isyeri))
                query = query.Where(x => EF.Functions.Like(x.Isyeri, filtre.Isyeri.Replace('*', '%')));

            if (!string.IsNullOrWhiteSpace(filtre.Fabrika))
                query = query.Where(x => EF.Functions.Like(x.Fabrika, filtre.Fabrika.Replace('*', '%')));

            if (!string.IsNullOrWhiteSpace(filtre.UretimIzlemeNo))
                query = query.Where(x => EF.Functions.Like(x.UretimIzlemeNo, filtre.UretimIzlemeNo.Replace('*', '%')));

            if (!string.IsNullOrWhiteSpace(filtre.MusteriSiparisNumarasi))
                query = query.Where(x => EF.Functions.Like(x.MusteriSiparisNumarasi, filtre.MusteriSiparisNumarasi.Replace('*', '%')));

            if (!string.IsNullOrWhiteSpace(filtre.EkAciklama))
                query = query.Where(x => EF.Functions.Like(x.EkAciklama, filtre.EkAciklama.Replace('*', '%')));

            if (!string.IsNullOrWhiteSpace(filtre.DosyaVeritabani))
                query = query.Where(x => EF.Functions.Like(x.DosyaVeritabani, filtre.DosyaVeritabani.Replace('*', '%')));

            if (filtre.IhracatYapiliyorMu != null)
                query = query.Where(x => x.IhracatYapiliyorMu == filtre.IhracatYapiliyorMu.Value);

            // One cost-centre id is checked against the Mamul, Sarf and Muhasebe cost-centre
            // columns, and a match on any of them is enough.
            if (filtre.MasrafMerkeziId != null)
                if (filtre.MasrafMerkeziId.Value > 0)
                    query = query.Where(x => x.MamulMasrafMerkeziId == filtre.MasrafMerkeziId.Value || x.SarfMasrafMerkeziId == filtre.MasrafMerkeziId.Value || x.MuhasebeMasrafMerkeziId == filtre.MasrafMerkeziId.Value);

            return query;
        }

        /// <summary>
        /// Splits a comma-separated code list, trims each entry and drops empty ones. For example,
        /// " A, ,B " gives ["A","B"]. Null or whitespace input gives an empty list, which adds no
        /// filter.
        /// </summary>
        private static List<string> OzelKodlariAyir(String deger)
        {
            if (!String.IsNullOrWhiteSpace(deger))
                return deger.Split(',').Select(s => s.Trim()).Where(s => s.Length > 0).ToList();

            return new List<string>();
        }
    }
}
