using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    /// <summary>
    /// Revize iş emrinin üretim sarfından farklı eklenen ek sarfları
    /// </summary>
    [Table("RevizeMiktarSarfGuncelle")]
    public class RevizeIsEmriEkSarf
    {
        /// <summary>
        /// Stored in table RevizeMiktarSarfGuncelle. Each row records a quantity added through a
        /// revision on top of a production consumable.
        /// </summary>
        [Column("Id")]
        public int Id { get; set; }

        /// <summary>
        /// Referans kayıt parçalı üretim id
        /// </summary>
        [Column("ParcaliUretimId")]
        public int IsEmriMalzemeHareketiId { get; set; }

        /// <summary>
        /// Referans kayıt üretim sarf ID.
        /// </summary>
        [Column("UretimDetayId")]
        public int UretimSarfId { get; set; }

        /// <summary>
        /// Revize'den eklendiği miktar
        /// </summary>
        [Column("EklenenMiktar")]
        public double Miktar { get; set; }

        /// <summary>
        /// The foreign keys use column names ParcaliUretimId and UretimDetayId, which differ from
        /// the property names.
        /// </summary>
        public IsEmriMalzemeHareketi IsEmriMalzemeHareketi { get; set; }
        public UretimSarf UretimSarf { get; set; }
    }
}
