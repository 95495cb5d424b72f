using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    /// <summary>
    /// LOGO company. Donemler is not stored here and is filled from LOGODonem by FirmaNumarasi.
    /// </summary>
    [Table("L_CAPIFIRM")]
    public class LOGOFirma
    {
        [Column("LOGICALREF")]
        public int Id { get; set; }

        [Column("NR")]
        public short FirmaNumarasi { get; set; }

        [Column("NAME")]
        public string? Ad { get; set; }

        [Column("TITLE")]
        public string? Baslik { get; set; }

        [NotMapped]
        public List<LOGODonem> Donemler { get; private set; }

        public LOGOFirma()
        {
            this.Donemler = new List<LOGODonem>();
        }
    }

    /// <summary>
    /// LOGO period of one company.
    /// </summary>
    [Table("L_CAPIPERIOD")]
    public class LOGODonem
    {
        [Column("LOGICALREF")]
        public int Id { get; set; }

        [Column("NR")]
        public short Numara { get; set; }

        [Column("FIRMNR")]
        public short FirmaNumarasi { get; set; }

        [Column("BEGDATE")]
        public DateTime BaslangicTarihi { get; set; }

        [Column("ENDDATE")]
        public DateTime BitisTarihi { get; set; }
    }
}
