/*
 * Data class for one unit line that points to its set through UNITSETREF and carries dimensions,
 * weight, volume and two conversion factors. Its four methods scale a quantity or a price between
 * units using only CONVFACT1 and CONVFACT2, and throw InvalidOperationException when the factor
 * they divide by is zero. The two quantity methods undo each other. Each price method uses the
 * opposite ratio of its quantity counterpart, so quantity times price stays the same across a
 * conversion.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace SOLRETOR.Logo.Models
{
    public class LG_FFF_UNITSETL
    {
        [Key]
        [JsonPropertyName("id")]
        public int LOGICALREF { get; set; } // Primary Key

        [MaxLength(11)]
        [JsonPropertyName("kod")]
        public string CODE { get; set; }

        [MaxLength(51)]
        [JsonPropertyName("aciklama")]
        public string NAME { get; set; }

        [JsonPropertyName("birimSetiId")]
        public int UNITSETREF { get; set; }

        [JsonPropertyName("satirNo")]
        public short LINENR { get; set; }

        [JsonPropertyName("anaBirimMi")]
        public short MAINUNIT { get; set; }

        /// <summary>
        /// CONVFACT1 and CONVFACT2 form a ratio; each conversion method checks only the factor it
        /// divides by.
        /// </summary>
        [JsonPropertyName("carpan1")]
        public double CONVFACT1 { get; set; }

        [JsonPropertyName("carpan2")]
        public double CONVFACT2 { get; set; }

        [JsonPropertyName("en")]
        public double WIDTH { get; set; }

        [JsonPropertyName("boy")]
        public double LENGTH { get; set; }

        [JsonPropertyName("yukseklik")]
        public double HEIGHT { get; set; }

        [JsonPropertyName("alan")]
        public double AREA { get; set; }

        [JsonPropertyName("hacim")]
        public double VOLUME_ { get; set; }

        [JsonPropertyName("agirlik")]
        public double WEIGHT { get; set; }

        [JsonPropertyName("enTurId")]
        public int WIDTHREF { get; set; }

        [JsonPropertyName("boyTurId")]
        public int LENGTHREF { get; set; }

        [JsonPropertyName("yukseklikTurId")]
        public int HEIGHTREF { get; set; }

        [JsonPropertyName("alanTurId")]
        public int AREAREF { get; set; }

        [JsonPropertyName("hacimTurId")]
        public int VOLUMEREF { get; set; }

        [JsonPropertyName("agirlikTurId")]
        public int WEIGHTREF { get; set; }

        [JsonPropertyName("bolunebilir")]
        public short DIVUNIT { get; set; }

        [MaxLength(51)]
        public string MEASURECODE { get; set; }

        [MaxLength(11)]
        public string GLOBALCODE { get; set; }

        /// <summary>
        /// Computes anaBirimMiktari * CONVFACT1 / CONVFACT2; with CONVFACT1 = 2 and CONVFACT2 = 5,
        /// 10 becomes 4. A zero CONVFACT1 returns 0 instead of throwing.
        /// </summary>
        public double AltBirimMiktariniHesapla(double anaBirimMiktari)
        {
            if (CONVFACT2 == 0)
                throw new InvalidOperationException($"Birim çarpanı 0 olduğu için birim miktar dönüşümü yapılamaz. Birim Id: {LOGICALREF}.");

            return anaBirimMiktari * CONVFACT1 / CONVFACT2;
        }

        /// <summary>
        /// Reverses AltBirimMiktariniHesapla: with the same factors, 4 / 2 * 5 gives back 10.
        /// </summary>
        public double AnaBirimMiktariniHesapla(double altBirimMiktari)
        {
            if (CONVFACT1 == 0)
                throw new InvalidOperationException($"Birim çarpanı 0 olduğu için birim miktar dönüşümü yapılamaz. Birim Id: {LOGICALREF}.");

            return altBirimMiktari / CONVFACT1 * CONVFACT2;
        }

        /// <summary>
        /// Uses the same ratio as AnaBirimMiktariniHesapla, so a price moves against the quantity:
        /// 8 / 2 * 5 = 20, and 10 units at 8 equal 4 units at 20, both 80.
        /// </summary>
        public double AltBirimFiyatiniHesapla(double anaBirimFiyati)
        {
            if (CONVFACT1 == 0)
                throw new InvalidOperationException($"Birim çarpanı 0 olduğu için birim fiyat dönüşümü yapılamaz. Birim Id: {LOGICALREF}.");

            return anaBirimFiyati / CONVFACT1 * CONVFACT2;
        }

        /// <summary>
        /// Reverses AltBirimFiyatiniHesapla: 20 * 2 / 5 gives back 8.
        /// </summary>
        public double AnaBirimFiyatiniHesapla(double altBirimFiyati)
        {
            if (CONVFACT2 == 0)
                throw new InvalidOperationException($"Birim çarpanı 0 olduğu için birim fiyat dönüşümü yapılamaz. Birim Id: {LOGICALREF}.");

            return altBirimFiyati * CONVFACT1 / CONVFACT2;
        }
    }
}
