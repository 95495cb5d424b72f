using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    /// <summary>
    /// Moves a company and period to a target company and period. The values are short, so they
    /// must fit in the range -32768 to 32767.
    /// </summary>
    [Table("Devir")]
    public class Devir
    {
        [Column("Id")]
        public int Id { get; set; }

        /// <summary>
        /// Devir işleminin türü
        /// </summary>
        [Column("Tur")]
        public DevirTur Tur { get; set; }

        /// <summary>
        /// Kaynak firma numarası
        /// </summary>
        [Column("FirmaNo")]
        public short FirmaNo { get; set; }

        /// <summary>
        /// Kaynak dönem numarası
        /// </summary>
        [Column("DonemNo")]
        public short DonemNo { get; set; }

        /// <summary>
        /// Hedef firma numarası
        /// </summary>
        [Column("HedefFirmaNo")]
        public short HedefFirmaNo { get; set; }

        /// <summary>
        /// Hedef dönem numarası
        /// </summary>
        [Column("HedefDonemNo")]
        public short HedefDonemNo { get; set; }

        /// <summary>
        /// Dokümanların da devredilmesi (RESIMDATA2)
        /// </summary>
        [Column("DokumanDevir")]
        public bool DokumanDevir { get; set; }

        public Devir() { }
    }
}
