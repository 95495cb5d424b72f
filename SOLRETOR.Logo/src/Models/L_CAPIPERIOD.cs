/*
 * Holds one accounting period of a firm, keyed by LOGICALREF and tied to its firm through the
 * short FIRMNR, with a JSON name on every property. ToView copies all six fields into a Donem
 * view, and L_CAPIFIRM.ToView calls it for each entry of its Donemler list.
 */
using SOLRETOR.Logo.Views;
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace SOLRETOR.Logo.Models
{
    public class L_CAPIPERIOD
    {
        [Key]
        [JsonPropertyName("id")]
        public int LOGICALREF { get; set; }
        [JsonPropertyName("donemNo")]
        public short NR { get; set; }
        [JsonPropertyName("firmaNo")]
        public short FIRMNR { get; set; }
        [JsonPropertyName("baslangicTarihi")]
        public DateTime BEGDATE { get; set; }
        [JsonPropertyName("bitisTarihi")]
        public DateTime ENDDATE { get; set; }
        [JsonPropertyName("aktifDonem")]
        public short ACTIVE { get; set; }

        public Donem ToView()
        {
            return new Donem
            {
                Id = LOGICALREF,
                Numara = NR,
                FirmaNumarasi = FIRMNR,
                BaslangicTarihi = BEGDATE,
                BitisTarihi = ENDDATE,
                Aktif = ACTIVE == 0
            };
        }

        public override string ToString()
        {
            // In a custom format string the dots are literal, so the label always shows two-digit
            // day, two-digit month and four-digit year in that order, whatever the current
            // culture.
            string begdate = BEGDATE.ToString("dd.MM.yyyy");
            string enddate = ENDDATE.ToString("dd.MM.yyyy");

            return $"{NR}: {begdate} - {enddate}";
        }
    }
}
