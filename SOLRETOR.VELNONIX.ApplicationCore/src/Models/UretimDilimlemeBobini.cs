using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    /// <summary>
    /// Üretim dilimleme planı bobin tablosunu temsil eder.
    /// </summary>
    [Table("UretimDilimlemeBobinleri")]
    public class UretimDilimlemeBobini
    {
        /// <summary>
        /// Id
        /// </summary>
        [Column("Id")]
        public Int32 Id { get; set; }

        /// <summary>
        /// UretimDilimlemePlanı referans
        /// </summary>
        [Column("PlanRef")]
        public Int32 PlanId { get; set; }

        /// <summary>
        /// Sıra No
        /// </summary>
        [Column("SiraNo")]
        public Int32 SiraNo { get; set; }

        /// <summary>
        /// Bu sınıfa bağlı olan şeritleri içerir.
        /// </summary>
        public List<UretimDilimlemeSeridi> Seritler { get; set; }

        /// <summary>
        /// Seritler starts empty so that strips can be appended in SiraNo order to a new coil. Each
        /// strip links back to its coil through BobinId.
        /// </summary>
        public UretimDilimlemeBobini()
        {
            // A coil with no strips is an empty list, not null, on a new instance.
            Seritler = new List<UretimDilimlemeSeridi>();
        }
    }
}
