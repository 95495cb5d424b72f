using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    /// <summary>
    /// Üretim dilimleme planı bobinini şerit tablosunu temsil eder.
    /// </summary>
    [Table("UretimDilimlemeSeritleri")]
    public class UretimDilimlemeSeridi
    {
        /// <summary>
        /// Id
        /// </summary>
        [Column("Id")]
        public Int32 Id { get; set; }

        /// <summary>
        /// UretimDilimlemeBobini referans
        /// </summary>
        [Column("BobinRef")]
        public Int32 BobinId { get; set; }

        /// <summary>
        /// Sıra No
        /// </summary>
        [Column("SiraNo")]
        public Int32 SiraNo { get; set; }

        /// <summary>
        /// ERP'deki mamul kartının ID'si
        /// </summary>
        [Column("MamulRef")]
        public Int32 MamulERPId { get; set; }

        /// <summary>
        /// Mamul karttaki varyant kodu
        /// </summary>
        [MaxLength(25)]
        [Column("VaryantKodu")]
        public String VaryantKodu { get; set; }

        /// <summary>
        /// Şerit Eni
        /// </summary>
        [Column("En")]
        public Double En { get; set; }

        /// <summary>
        /// VaryantKodu starts as an empty string rather than null. It must fit in 25 characters
        /// when saved.
        /// </summary>
        public UretimDilimlemeSeridi()
        {
            // Only the variant code needs this default. The numeric fields default to 0, which
            // means a strip built without assigning En has a width of zero.
            VaryantKodu = String.Empty;
        }
    }
}
