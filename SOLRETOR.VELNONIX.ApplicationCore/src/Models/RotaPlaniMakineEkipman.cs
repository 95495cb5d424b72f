/*
 * Links one machine entry of a route-plan step to one piece of equipment through the
 * RotaPlaniMakineId and EkipmanId columns, completing the chain from step to machine to equipment
 * that starts at RotaPlani.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("RotaPlaniMakineEkipman")]
    public class RotaPlaniMakineEkipman
    {
        public int Id { get; set; }
        public int RotaPlaniMakineId { get; set; }
        public int EkipmanId { get; set; }

        /// <summary>
        /// not mapped
        /// </summary>
        public RotaPlaniMakine RotaPlaniMakine { get; set; }
        /// <summary>
        /// not mapped
        /// </summary>
        public Ekipman Ekipman { get; set; }


        public RotaPlaniMakineEkipman()
        {
        }
    }
}
