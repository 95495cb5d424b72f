/*
 * Maps one step of a route plan to the ROY table, storing an id, a number and a name side by side
 * for the route, the operation and the station, so a row can be shown without reading those
 * tables. The short OPRSSIRA column holds the step's place within its route. Object references to
 * the route, operation, station and recipe, plus a list of machines, are carried in memory
 * alongside the columns.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("ROY")]
    public class RotaPlani
    {
        [Column("ID")]
        public int Id { get; set; }
        [Column("ROTAID")]
        public int RotaId { get; set; }
        [Column("ROTANO")]
        public int RotaNo { get; set; }
        [MaxLength(100)]
        [Column("ROTA")]
        public string RotaAdi { get; set; }
        [Column("OPRSSIRA")]
        public short OperasyonSirasi { get; set; }
        [Column("OPRSID")]
        public int OperasyonId { get; set; }
        [Column("OPRSNO")]
        public int OperasyonNo { get; set; }
        [MaxLength(100)]
        [Column("OPRS")]
        public string OperasyonAdi { get; set; }
        [Column("ISTID")]
        public int IstasyonId { get; set; }
        [Column("ISTNO")]
        public int IstasyonNo { get; set; }
        [MaxLength(100)]
        [Column("IST")]
        public string IstasyonAdi { get; set; }
        /// <summary>
        /// Nullable, so a step can exist with no recipe; code that reads Tarif must allow for it
        /// being absent.
        /// </summary>
        [Column("TARIFID")]
        public int? TarifId { get; set; }

        /// <summary>
        /// not mapped
        /// </summary>
        public Rota Rota { get; set; }
        /// <summary>
        /// not mapped
        /// </summary>
        public Operasyon Operasyon { get; set; }
        /// <summary>
        /// not mapped
        /// </summary>
        public Istasyon Istasyon { get; set; }
        /// <summary>
        /// not mapped
        /// </summary>
        public Tarif Tarif { get; set; }
        /// <summary>
        /// not mapped
        /// </summary>
        public List<RotaPlaniMakine> Makineler { get; set; }

        /// <summary>
        /// Names start empty and the machine list is created here, so callers can add machines to a
        /// new step without a null check.
        /// </summary>
        public RotaPlani()
        {
            RotaAdi = string.Empty;
            OperasyonAdi = string.Empty;
            IstasyonAdi = string.Empty;
            Makineler = new List<RotaPlaniMakine>();
        }
    }
}
