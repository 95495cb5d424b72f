using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using SOLRETOR.VELNONIX.API.Core.Models;

namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    /// <summary>
    /// One filled control form. Modul, FormTanimId and ReferansId identify it; its shipment rows
    /// are matched by the same three values.
    /// </summary>
    [Table("KONTROLFORM")]
    public class KontrolForm
    {
        [Key]
        [AutoIncrement]
        [Column("ID")]
        public int Id { get; set; }

        [Column("FORMTANIMREF")]
        public int FormTanimId { get; set; }

        [Column("TUR")]
        public KontrolFormModul Modul { get; set; }

        [Column("UREF")]
        public int ReferansId { get; set; }

        [Column("ACK")]
        public string? Aciklama { get; set; }

        [Column("KARGO_IRSALIYENO")]
        public string? KargoIrsaliyeNo { get; set; }

        [Column("KARGO_FIRMA")]
        public string? KargoFirma { get; set; }

        [Column("KARGO_PLAKA")]
        public string? KargoPlaka { get; set; }

        [Column("KARGO_SOFOR")]
        public string? KargoSofor { get; set; }

        [Column("KARGO_NET_AGIRLIK")]
        public double? KargoNetAgirlik { get; set; }

        [Column("KARGO_BRUT_AGIRLIK")]
        public double? KargoBrutAgirlik { get; set; }

        [Column("KARGO_KAP_BILGISI")]
        public int? KargoKapBilgisi { get; set; }

        [Column("KARGO_ACK")]
        public string? KargoAciklama { get; set; }

        [Column("OLUSTURAN")]
        public int OlusturanKullaniciId { get; set; }

        [Column("OLUS_TRH")]
        public DateTime OlusturmaTarihi { get; set; }

        #region NotMapped Columns

        /// <summary>
        /// Shipment rows of the order and production modules, and the checked packages of the
        /// packaging modules. Both start empty and are filled by the client or by the reader.
        /// </summary>
        [NotMapped]
        public List<KontrolSevk> SevkListesi { get; set; } = new();

        [NotMapped]
        public List<TanimliPaketViewModel> Paketler { get; set; } = new();

        #endregion
    }
}
