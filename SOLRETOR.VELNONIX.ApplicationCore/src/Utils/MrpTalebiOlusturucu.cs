/*
 * Turns a production record into the demand shape that MRP calculation expects. UretimdenOlustur
 * copies the consumption items into ReceteSarf objects and passes them with the main product's
 * data to Talep. Talep builds a single-product demand of quantity 1 with a ready recipe.
 * UretimdenOlustur then fills the header fields from the production. Null strings are replaced by
 * empty strings, and only uretim and sarflar are rejected when null; anaMamul may be null.
 */
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.ApplicationCore.Utils
{
    /// <summary>
    /// Bir üretimi MRP hesaplamasının beklediği talep yapısına dönüştürür:
    /// tek mamulden oluşan bir reçete (DTO) ve aldığı miktar (1).
    /// </summary>
    public static class MrpTalebiOlusturucu
    {
        /// <summary>
        /// Üretimin ana mamulünden (UretimMamul) talep üretir.
        /// </summary>
        /// <param name="uretim">Üretim kaydı (başlık bilgileri için).</param>
        /// <param name="anaMamul">Ana mamul; talebin malzemesi.</param>
        /// <param name="sarflar">Yarı mamul+sarf kalemleri — ReceteSarf'a
        /// dönüştürülerek reçeteyi oluşturur.</param>
        public static MrpTalebiDTO UretimdenOlustur(Uretim uretim,
                                                    UretimMamul anaMamul,
                                                    IEnumerable<UretimSarf> sarflar)
        {
            // The production supplies the document number, description and every header field, so
            // it is required.
            if (uretim == null)
                throw new ArgumentNullException(nameof(uretim));
            if (sarflar == null)
                throw new ArgumentNullException(nameof(sarflar));

            // Select is deferred, so this projection only runs when Talep calls ToList. Null text
            // fields become empty strings, and ids, quantities and multipliers are copied as they
            // are.
            var reçeteSarfları = sarflar.Select(x => new ReceteSarf
            {
                Id = x.Id,
                SiraNo = x.SiraNo,
                Tur = x.Tur,
                SarfERPId = x.SarfERPId,
                SarfKodu = x.SarfKodu ?? string.Empty,
                SarfAciklamasi = x.SarfAciklamasi ?? string.Empty,
                Carpan1 = x.Carpan1,
                Carpan2 = x.Carpan2,
                BirimSetiId = x.BirimSetiId,
                BirimId = x.BirimId,
                Birim = x.Birim ?? string.Empty,
                Miktar = x.Miktar,
                Ambar = x.Ambar ?? string.Empty,
                VaryantKodu = x.VaryantKodu ?? string.Empty
            });

            // When anaMamul is null the id is 0 and the code and description are null, so Talep
            // falls back to the production's own values. For example, with no main product and
            // UretimNo "U1", MalzemeKodu becomes "U1".
            var talep = Talep(anaMamul?.MamulERPId ?? 0,
                              anaMamul?.MamulKodu,
                              anaMamul?.MamulAciklamasi,
                              uretim.UretimNo,
                              uretim.UretimAciklamasi,
                              reçeteSarfları);
            talep.UretimId = uretim.Id;
            talep.KaynakNo = uretim.UretimNo ?? string.Empty;
            // A production with no parent number is treated as its own root, so AnaUretimNo is
            // "U1" when AnaUretimNo is empty and UretimNo is "U1".
            talep.AnaUretimNo = !string.IsNullOrEmpty(uretim.AnaUretimNo)
                                    ? uretim.AnaUretimNo
                                    : (uretim.UretimNo ?? string.Empty);
            talep.SiparisNo = uretim.SiparisNo ?? string.Empty;
            talep.CariKodu = uretim.CariKod ?? string.Empty;
            talep.CariUnvani = uretim.CariUnvan ?? string.Empty;
            talep.TerminTarihi = uretim.TerminTarihi;
            return talep;
        }

        /// <summary>
        /// Tek mamulden oluşan bir talep; aldığı miktar 1 sayılır.
        /// </summary>
        static MrpTalebiDTO Talep(int mamulId, string mamulKodu, string mamulAciklamasi,
                                  string belgeNo, string aciklama,
                                  IEnumerable<ReceteSarf> sarflar)
        {
            // Both the demand and its single recipe product use this name, so they always match.
            var mamulAdi = !string.IsNullOrEmpty(mamulKodu)
                               ? mamulKodu
                               : (belgeNo ?? string.Empty);

            return new MrpTalebiDTO
            {
                MalzemeId = mamulId,
                MalzemeKodu = mamulAdi,
                MalzemeAciklamasi = !string.IsNullOrEmpty(mamulAciklamasi)
                                        ? mamulAciklamasi
                                        : (aciklama ?? string.Empty),
                Miktar = 1,
                HazirRecete = new MrpRecetesi
                {
                    ReceteKodu = belgeNo ?? string.Empty,
                    ReceteAciklamasi = aciklama ?? string.Empty,
                    Mamuller = new List<ReceteMamul>
                    {
                        new ReceteMamul
                        {
                            // The recipe's only product line repeats the demand's id and name with
                            // quantity 1. One unit of the demand therefore maps to exactly one
                            // unit of recipe output.
                            Tur = MamulTuru.Mamul,
                            MamulERPId = mamulId,
                            MamulKodu = mamulAdi,
                            Miktar = 1
                        }
                    },
                    Sarflar = sarflar.ToList()
                }
            };
        }
    }
}
