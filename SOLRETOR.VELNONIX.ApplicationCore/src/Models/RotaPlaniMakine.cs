/*
 * Links one route-plan step to one machine through the RotaPlaniId and MakineId columns and
 * carries the equipment list for that pairing. The constructor creates the list empty, so
 * equipment can be added at once while the object references stay unset until filled in memory.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("RotaPlaniMakine")]
    public class RotaPlaniMakine
    {
        public int Id { get; set; }
        public int RotaPlaniId { get; set; }
        public int MakineId { get; set; }

        /// <summary>
        /// not mapped
        /// </summary>
        public RotaPlani RotaPlani { get; set; }
        /// <summary>
        /// not mapped
        /// </summary>
        public Makine Makine { get; set; }
        /// <summary>
        /// not mapped
        /// </summary>
        public List<RotaPlaniMakineEkipman> Ekipmanlar { get; set; }

        public RotaPlaniMakine()
        {
            Ekipmanlar = new List<RotaPlaniMakineEkipman>();
        }
    }
}
