/*
 * Maps one TARTIMODULOZELLIKDEGER row. The row holds the string value OZDEGER under the three-part
 * key MODUL, TUR, REF, along with integer references and creation and change stamps. The
 * constructor is the only code with behaviour, and it presets the one string.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("TARTIMODULOZELLIKDEGER")]
    public class TARTIMODULOZELLIKDEGER
    {
        public TARTIMODULOZELLIKDEGER()
        {
            // Starting from string.Empty keeps OZDEGER non-null. DataAnnotations validation still
            // rejects it until a real value is set, because this [Required] does not allow empty
            // strings.
            OZDEGER = string.Empty;
        }

        /// <summary>
        /// MODUL, TUR and REF are all marked [Key]. Their Column Order values 1 to 3 fix their
        /// sequence in the composite key.
        /// </summary>
        [Key, Column("MODUL", Order = 1)]
        public Int16 MODUL { get; set; }

        [Key, Column("TUR", Order = 2)]
        public Int16 TUR { get; set; }

        [Key, Column("REF", Order = 3)]
        public int REF { get; set; }

        [Column("OZID")]
        public int OZID { get; set; }

        [Column("MODULREF")]
        public int MODULREF { get; set; }

        /// <summary>
        /// OPERASYONID, DEGISTIREN and DEGIS_TRH are nullable, so a row may leave them null. OZID,
        /// MODULREF, OZSETID and the creation pair always hold a value, defaulting to zero or
        /// DateTime.MinValue.
        /// </summary>
        [Column("OPERASYONID")]
        public int? OPERASYONID { get; set; }

        [Column("OZSETID")]
        public int OZSETID { get; set; }

        [Required, MaxLength(50)]
        [Column("OZDEGER")]
        public string OZDEGER { get; set; }

        [Column("OLUS_TRH")]
        public DateTime OLUS_TRH { get; set; }

        [Column("OLUSTURAN")]
        public int OLUSTURAN { get; set; }

        [Column("DEGISTIREN")]
        public int? DEGISTIREN { get; set; }

        [Column("DEGIS_TRH")]
        public DateTime? DEGIS_TRH { get; set; }
    }
}
