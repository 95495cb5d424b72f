/*
 * Turns production request rows into production order DTOs. EmirleriOlustur filters and validates
 * the rows, groups them when merging is requested, and hands each group to EmirOlustur.
 * EmirOlustur builds the order header through Ortak, which keeps a field only when every row in
 * the group agrees on it.
 */
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.ApplicationCore.Utils
{
    public static class UretimTalebiEmirOlusturucu
    {
        public static List<UretimTalebiEmriDTO> EmirleriOlustur(IEnumerable<UretimTalebiDTO> satirlar, UretimTalebiOlusturmaBilgileriDTO bilgiler)
        {
            if (satirlar == null)
                throw new ArgumentNullException(nameof(satirlar));

            if (bilgiler == null)
                throw new ArgumentNullException(nameof(bilgiler));

            // Rows with zero or negative quantity are dropped before the recipe check, so they
            // never cause the missing-recipe exception.
            List<UretimTalebiDTO> uygunSatirlar = satirlar.Where(x => x.ToplamMiktar > 0).ToList();
            List<UretimTalebiDTO> receteSiz = uygunSatirlar.Where(x => x.ReceteId <= 0).ToList();

            if (receteSiz.Count > 0)
                throw new VELNONIXException("Reçetesi seçilmemiş satırlar var: " + string.Join(", ", receteSiz.Select(x => x.SiparisNo + " / " + x.MalzemeKodu).Distinct()));

            List<List<UretimTalebiDTO>> gruplar;

            // Merging groups rows by recipe, material and variant through anonymous-type equality;
            // otherwise each row becomes its own order. Empty input gives an empty list.
            if (bilgiler.Birlestir)
            {
                gruplar = uygunSatirlar
                    .GroupBy(x => new { x.ReceteId, x.MalzemeId, x.VaryantKodu })
                    .Select(x => x.ToList()).ToList();
            }
            else
            {
                gruplar = uygunSatirlar.Select(x => new List<UretimTalebiDTO> { x }).ToList();
            }

            return gruplar.Select(x => EmirOlustur(x, bilgiler)).ToList();
        }

        private static UretimTalebiEmriDTO EmirOlustur(List<UretimTalebiDTO> satirlar, UretimTalebiOlusturmaBilgileriDTO bilgiler)
        {
            UretimTalebiDTO ilk = satirlar[0];

            UretimTalebiEmriDTO emir = new UretimTalebiEmriDTO
            {
                ReceteId = ilk.ReceteId,
                MalzemeId = ilk.MalzemeId,
                VaryantKodu = ilk.VaryantKodu,
                Satirlar = satirlar
            };

            // A non-blank BelgeNo in the settings overrides the rows' values.
            emir.BelgeNo = string.IsNullOrWhiteSpace(bilgiler.BelgeNo) ? Ortak(satirlar, x => x.BelgeNo) : bilgiler.BelgeNo;
            emir.CariKodu = Ortak(satirlar, x => x.CariKodu);
            // The first row's title is used only when all rows share one CariKodu, so the title
            // never pairs with a mixed account.
            emir.CariUnvani = Ortak(satirlar, x => x.CariKodu) == string.Empty ? string.Empty : ilk.CariUnvani;

            emir.SiparisNo = Ortak(satirlar, x => x.SiparisNo);
            emir.MusteriSiparisNo = Ortak(satirlar, x => x.MusteriSiparisNo);
            emir.DokumanIzlemeNo = Ortak(satirlar, x => x.DokumanIzlemeNo);
            emir.SatirAciklamasi = Ortak(satirlar, x => x.SatirAciklamasi);

            // Header notes always come from the first row, even when other rows differ.
            emir.Aciklama1 = ilk.FisAciklamasi1;
            emir.Aciklama2 = ilk.FisAciklamasi2;
            emir.Aciklama3 = ilk.FisAciklamasi3;
            emir.Aciklama4 = ilk.FisAciklamasi4;

            // With no date in the settings, the earliest row date is used; if no row has a date,
            // the result is null.
            emir.TerminTarihi = bilgiler.TerminTarihi.HasValue
                ? bilgiler.TerminTarihi
                : satirlar.Where(x => x.TerminTarihi.HasValue).Select(x => x.TerminTarihi).OrderBy(x => x).FirstOrDefault();

            return emir;
        }

        /// <summary>
        /// Null counts as empty. Example: "A", "A", null gives two distinct values and returns "".
        /// </summary>
        private static string Ortak(List<UretimTalebiDTO> satirlar, Func<UretimTalebiDTO, string> alan)
        {
            List<string> degerler = satirlar.Select(x => alan(x) ?? string.Empty).Distinct().ToList();
            return degerler.Count == 1 ? degerler[0] : string.Empty;
        }
    }
}
