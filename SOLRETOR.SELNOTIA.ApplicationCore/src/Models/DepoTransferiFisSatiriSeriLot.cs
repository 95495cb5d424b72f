/*
 * Stores one serial or lot entry of a transfer line: its code, quantity, unit and
 * SonKullanmaTarihi, plus the ids of the related movement rows. The ERP location ids are plain
 * ints with their codes beside them, while the other location, box and pallet ids are nullable,
 * each with a matching reference. Clone gives a copy with Id 0 and an empty
 * MalzemeIzlemeHareketleri list.
 */
using SOLRETOR.VELNONIX.ApplicationCore;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    /// <summary>
    /// Serial/lot detail of a transfer line. It holds separate inbound and outbound location, box
    /// and pallet references on both the ERP side and the SELNOTIA side.
    /// </summary>
    public class DepoTransferiFisSatiriSeriLot
    {
        public int Id { get; set; }
        public int DepoTransferFisSatiriId { get; set; }
        public int MalzemeId { get; set; }
        public int ERPGirisStokYeriId { get; set; }
        public int ERPCikisStokYeriId { get; set; }
        /// <summary>
        /// These four ids and the two box and pallet pairs below are nullable, so absence is null
        /// here, while the ERP location ids above default to 0.
        /// </summary>
        public int? SELNOTIAGirisStokYeriId { get; set; }
        public int? SELNOTIACikisStokYeriId { get; set; }
        public int? CikisKoliId { get; set; }
        public int? CikisPaletId { get; set; }
        public int? GirisKoliId { get; set; }
        public int? GirisPaletId { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(101)] public string ERPGirisStokYeriKodu { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(101)] public string ERPCikisStokYeriKodu { get; set; }
        public int SeriLotId { get; set; }
        public short SeriLotTuru { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(101)] public string SeriLotKodu { get; set; }
        public int GirisStokFisSatiriId { get; set; }
        public int GirisSeriLotHareketiId { get; set; }
        public int AmbarTransferiCikisSeriLotHareketiId { get; set; }
        public int AmbarTransferiGirisSeriLotHareketiId { get; set; }
        public int BirimId { get; set; }
        public double Miktar { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(24)] public string GirisCikisIzlemeNumarasi { get; set; }
        /// <summary>
        /// As a non-nullable DateTime, this holds DateTime.MinValue when never assigned.
        /// </summary>
        public DateTime SonKullanmaTarihi { get; set; }
        public DepoTransferFisSatiri DepoTransferFisSatiri { get; set; }
        public StokYeri SELNOTIAGirisStokYeri { get; set; }
        public StokYeri SELNOTIACikisStokYeri { get; set; }
        public Koli CikisKoli { get; set; }
        public Palet CikisPalet { get; set; }
        public Koli GirisKoli { get; set; }
        public Palet GirisPalet { get; set; }
        public List<MalzemeIzlemeHareketi> MalzemeIzlemeHareketleri { get; set; }

        public DepoTransferiFisSatiriSeriLot()
        {
            this.ERPGirisStokYeriKodu = string.Empty;
            this.ERPCikisStokYeriKodu = string.Empty;
            this.SeriLotKodu = string.Empty;
            this.GirisCikisIzlemeNumarasi = string.Empty;
            this.DepoTransferFisSatiri = null;
            this.MalzemeIzlemeHareketleri = new List<MalzemeIzlemeHareketi>();
        }

        /// <summary>
        /// For an entry with Id 9 and Miktar 3, the copy has Id 0, Miktar 3 and no
        /// MalzemeIzlemeHareketleri. It keeps DepoTransferFisSatiriId and the DepoTransferFisSatiri
        /// reference, so it stays on the same line, and it shares the StokYeri, Koli and Palet
        /// objects. This class has no Guid, so none is regenerated.
        /// </summary>
        public DepoTransferiFisSatiriSeriLot Clone()
        {
            var yeni = (DepoTransferiFisSatiriSeriLot)this.MemberwiseClone();
            yeni.Id = 0;
            yeni.MalzemeIzlemeHareketleri = new List<MalzemeIzlemeHareketi>();
            return yeni;
        }
    }
}
