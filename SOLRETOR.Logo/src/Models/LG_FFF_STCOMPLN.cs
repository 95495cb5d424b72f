/*
 * Plain data class for one row that links STCREF to MAINCREF with amount, price, percentage, loss
 * factor and other line attributes. It has no methods and does no checks, so any relation between
 * fields is left to the code that fills or reads it.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace SOLRETOR.Logo.Models
{
    public class LG_FFF_STCOMPLN
    {
        /// <summary>
        /// [Key] marks LOGICALREF as the primary key for data-annotation-aware mappers such as
        /// Entity Framework, and JSON reads and writes it as id.
        /// </summary>
        [Key]
        [JsonPropertyName("id")]
        public int LOGICALREF { get; set; }

        [JsonPropertyName("bilesenMalzemeId")]
        public int STCREF { get; set; } // Bileşen Malzeme ID

        [JsonPropertyName("miktar")]
        public double AMNT { get; set; } // Miktar

        [JsonPropertyName("fiyat")]
        public double PRICE { get; set; } // Fiyat

        [JsonPropertyName("yuzde")]
        public double PERC { get; set; } // Yüzde

        [JsonPropertyName("anaMalzemeId")]
        public int MAINCREF { get; set; } // Ana Malzeme ID

        [JsonPropertyName("satirNo")]
        public short LINENO_ { get; set; } // Satır Numarası

        /// <summary>
        /// Stored as a plain double with no range check; nothing here applies LOSTFACTOR to AMNT.
        /// </summary>
        [JsonPropertyName("fireOrani")]
        public double LOSTFACTOR { get; set; } // Fire Oranı

        [JsonPropertyName("kaynakIndeksi")]
        public short SOURCEINDEX { get; set; } // Kaynak Indeksi

        [JsonPropertyName("birimId")]
        public int UOMREF { get; set; } // Birim ID

        [JsonPropertyName("kartTuru")]
        public short CARDTYPE { get; set; } // Kart Türü

        [JsonPropertyName("bolum")]
        public short DEPARTMENT { get; set; } // Bölüm

        [JsonPropertyName("kaliteProfilId")]
        public int QPROFCREF { get; set; } // Kalite Profil ID

        [JsonPropertyName("varyantId")]
        public int VRNTREF { get; set; } // Varyant ID

        [JsonPropertyName("cariId")]
        public int CLIENTREF { get; set; } // Cari ID

        [JsonPropertyName("bilesenTuru")]
        public short COMPTYPE { get; set; } // Bileşen Türü

        [JsonPropertyName("alternatifMalzemeKullan")]
        public short ALTITEMUSE { get; set; } // Alternatif Malzeme Kullan

        /// <summary>
        /// UINFO1 through GROSSUINFO2 have no JsonPropertyName, so their JSON names come from the
        /// serializer's naming settings rather than a fixed key.
        /// </summary>
        public double UINFO1 { get; set; }

        public double UINFO2 { get; set; }

        public double UINFO3 { get; set; }
        
        public double UINFO4 { get; set; }

        public double UINFO5 { get; set; }

        public double UINFO6 { get; set; }

        public double UINFO7 { get; set; }

        public double UINFO8 { get; set; }

        public double GROSSUINFO1 { get; set; }

        public double GROSSUINFO2 { get; set; }
    }
}
