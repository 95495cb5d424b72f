/*
 * Holds a set of settings mapped to the TEKLIFAYAR table, with column names fixed by Column
 * attributes; the constructor sets every string to empty so none starts null, while the short,
 * double, bool and enum members keep their defaults.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Configuration;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("TEKLIFAYAR")]
    public class TeklifAyar
    {
        [Column("ID")]
        public int Id { get; set; }

        /// <summary>
        /// Required rejects empty and whitespace strings by default as well as null, so an instance
        /// straight from the constructor fails validation until this is set to one to ten
        /// characters.
        /// </summary>
        [Required, MaxLength(10)]
        [Column("ERPFisNumarasiOnEki")]
        public string ERPFisNumarasiOnEki { get; set; }

        [MaxLength(50)]
        [Column("SMTP")]
        public string SMTP { get; set; }

        [MaxLength(50)]
        [Column("GOND")]
        public string GonderenMail { get; set; }

        [MaxLength(50)]
        [Column("KUL")]
        public string Kullaici { get; set; }

        [MaxLength(50)]
        [Column("PASS")]
        public string Password { get; set; }

        /// <summary>
        /// Port is text of at most five characters, enough for any port up to 65535, and must be
        /// parsed to a number before use; the empty string it starts with does not parse.
        /// </summary>
        [MaxLength(5)]
        [Column("PORT")]
        public string Port { get; set; }
        [Column("SSL")]
        public short? SSL { get; set; }

        [MaxLength(50)]
        [Column("KIME1")]
        public string Kime1 { get; set; }

        [MaxLength(50)]
        [Column("KIME2")]
        public string Kime2 { get; set; }

        [MaxLength(50)]
        [Column("KIME3")]
        public string Kime3 { get; set; }

        [MaxLength(50)]
        [Column("KIME4")]
        public string Kime4 { get; set; }

        [MaxLength(50)]
        [Column("BILGI")]
        public string Bilgi { get; set; }

        [MaxLength(150)]
        [Column("KONU")]
        public string Konu { get; set; }

        [Column("KDV")]
        public short? KDV { get; set; }

        [Column("FATURA")]
        public short? Fatura { get; set; }

        [MaxLength(2000)]
        [Column("ACIKLAMA")]
        public string Aciklama { get; set; }

        [Column("TOY")]
        public short? TeklifOtomatikYetki { get; set; }

        /// <summary>
        /// TeklifMarji and TeklifHammaddeId are non-nullable, so an unset value reads as 0.
        /// </summary>
        [Column("TeklifMarji")]
        public double TeklifMarji { get; set; }

        [Column("TeklifHammaddeId")]
        public int TeklifHammaddeId { get; set; }

        [MaxLength(50)]
        [Column("TeklifHammaddeKod")]
        public string TeklifHammaddeKod { get; set; }

        [Column("TeklifFiyatMaliyetlendirme")]
        public bool TeklifFiyatMaliyetlendirme { get; set; }

        /// <summary>
        /// A non-nullable enum, so a new instance holds the value 0, whether or not the enum
        /// declares a member for it.
        /// </summary>
        [Column("TeklifMamulFiyatiHesaplamaTuru")]
        public TeklifMamulFiyatiHesaplamaTuru TeklifMamulFiyatiHesaplamaTuru { get; set; }

        public TeklifAyar()
        {
            ERPFisNumarasiOnEki = string.Empty;
            SMTP = string.Empty;
            GonderenMail = string.Empty;
            Kullaici = string.Empty;
            Password = string.Empty;
            Port = string.Empty;
            Kime1 = string.Empty;
            Kime2 = string.Empty;
            Kime3 = string.Empty;
            Kime4 = string.Empty;
            Bilgi = string.Empty;
            Konu = string.Empty;
            Aciklama = string.Empty;
            TeklifHammaddeKod = string.Empty;
        }
    }
}
