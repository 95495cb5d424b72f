/*
 * Maps the machines assigned to an operation movement (URTROYMAKINE) and the equipment of each
 * machine (URTROYMAKINEEKIPMAN). Each class has an empty constructor and a second one that copies
 * from its recipe counterpart, RECETEROYMAKINE or RECETEROYMAKINEEKIPMAN, so a recipe's machine
 * plan can be carried into a production route. The machine copy builds its Ekipmanlar list by
 * converting each recipe equipment entry in the same order.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    /// <summary>
    /// Operasyon Hareketlerine Atanmış Makineleri Tutar
    /// </summary>
    [Table("URTROYMAKINE")]
    public class URTROYMAKINE
    {
        [Column("ID")]
        public int ID { get; set; }
        /// <summary>
        /// Links the machine to its UrtRoy row; the copying constructor leaves it at 0, so the
        /// caller must assign it.
        /// </summary>
        [Column("URTROYID")]
        public int URTROYID { get; set; }
        [Column("ROTAID")]
        public int ROTAID { get; set; }
        [Column("OPERASYONID")]
        public int OPERASYONID { get; set; }
        [Column("ISTASYONID")]
        public int ISTASYONID { get; set; }
        [Column("SIRA")]
        public int SIRA { get; set; }
        [Column("MAKINEID")]
        public int MAKINEID { get; set; }
        [MaxLength(100)]
        [Required]
        [Column("MAKINEKOD")]
        public string MAKINEKOD { get; set; }
        [MaxLength(300)]
        [Required]
        [Column("MAKINEACK")]
        public string MAKINEACK { get; set; }
        /// <summary>
        ///  Planlama 
        /// </summary>
        [Column("DEVIRHIZI")]
        public double DEVIRHIZI { get; set; }
        /// <summary>
        /// Planlama sayesinde ürünümüzü bekletmeden işleme işlemi yapar
        /// </summary>
        [Column("URETIMCARPANI")]
        public double URETIMCARPANI { get; set; }
        [Column("KAPASITE")]
        public double KAPASITE { get; set; }

        /// <summary>
        /// Public field created empty, so a machine made with either constructor never starts with
        /// a null list.
        /// </summary>
        public List<URTROYMAKINEEKIPMAN> Ekipmanlar = new List<URTROYMAKINEEKIPMAN>();

        public URTROYMAKINE()
        {
        }

        /// <summary>
        /// Copies the route, operation, station, order and machine identity only; ID, URTROYID,
        /// DEVIRHIZI, URETIMCARPANI and KAPASITE stay at 0 and must be set afterwards.
        /// </summary>
        public URTROYMAKINE(RECETEROYMAKINE receteroymakine)
        {
            ROTAID = receteroymakine.ROTAID;
            OPERASYONID = receteroymakine.OPERASYONID;
            ISTASYONID = receteroymakine.ISTASYONID;
            SIRA = receteroymakine.SIRA;
            MAKINEID = receteroymakine.MAKINEID;
            MAKINEKOD = receteroymakine.MAKINEKOD;
            MAKINEACK = receteroymakine.MAKINEACK;

            // Each recipe equipment entry becomes a new URTROYMAKINEEKIPMAN through its copying
            // constructor; if receteroymakine.Ekipmanlar is null, Select throws.
            Ekipmanlar = receteroymakine.Ekipmanlar.Select(x => new URTROYMAKINEEKIPMAN(x)).ToList();
        }
    }

    /// <summary>
    /// Rota Operasyon Hareketlerine Atanmış Makine İçin Ekipmanlar
    /// </summary>
    [Table("URTROYMAKINEEKIPMAN")]
    public class URTROYMAKINEEKIPMAN
    {

        /// <summary>
        /// Together with EKIPMANID this forms the composite key, so a given equipment can appear
        /// only once for each machine.
        /// </summary>
        [Key]
        [Column("URTROYMAKINEID", Order = 1)]
        public int URTROYMAKINEID { get; set; }
        [Key]
        [Column("EKIPMANID", Order = 2)]
        public int EKIPMANID { get; set; }
        [MaxLength(100)]
        [Required]
        [Column("EKIPMANKOD")]
        public string EKIPMANKOD { get; set; }
        [MaxLength(300)]
        [Required]
        [Column("EKIPMANACK")]
        public string EKIPMANACK { get; set; }
        [Column("DEVIRHIZI")]
        public double DEVIRHIZI { get; set; }
        [Column("URETIMCARPANI")]
        public double URETIMCARPANI { get; set; }

        public URTROYMAKINEEKIPMAN()
        {
        }

        /// <summary>
        /// Copies the equipment identity and texts only; URTROYMAKINEID, DEVIRHIZI and
        /// URETIMCARPANI stay at 0, so the key part must be filled once the parent machine has an
        /// ID.
        /// </summary>
        public URTROYMAKINEEKIPMAN(RECETEROYMAKINEEKIPMAN receteroymakineekipman)
        {
            EKIPMANID = receteroymakineekipman.EKIPMANID;
            EKIPMANKOD = receteroymakineekipman.EKIPMANKOD;
            EKIPMANACK = receteroymakineekipman.EKIPMANACK;
        }
    }
}
