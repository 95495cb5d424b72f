/*
 * Defines MalzemeIzlemeHareketi, a serial/lot tracking movement scoped by ERPVeritabani, FirmaNo
 * and DonemNo through IFirmaDonem. Each movement records the material, optional variant,
 * serial/lot code, ERP stock place and optional SELNOTIA stock place, an optional box and pallet,
 * and quantities with unit multipliers. Each of the eight nullable ...Id keys has a matching
 * navigation property, and these are the keys that the serial/lot and tracking rows of other
 * documents use to reach their movement.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class MalzemeIzlemeHareketi : IFirmaDonem
    {
        public int Id { get; set; }

        [Required(AllowEmptyStrings = true)]
        [MaxLength(50)]
        public string ERPVeritabani { get; set; }
        public short FirmaNo { get; set; }
        public short DonemNo { get; set; }
        /// <summary>
        /// Each of these nullable keys is paired with a navigation property of the same name
        /// without the Id suffix; this class does not check how many of them are set on one
        /// movement.
        /// </summary>
        public int? MalKabulFisSatiriSeriLotId { get; set; }
        public int? MalCikisFisSatiriSeriLotId { get; set; }
        public int? DepoTransferiFisSatiriSeriLotId { get; set; }
        public int? SatisIadeFisSatiriSeriLotId { get; set; }
        public int? SatinAlmaIadeFisSatiriSeriLotId { get; set; }
        public int? SayimEmriSatiriIzlemeId { get; set; }
        public int? SayimEmriSatiriIzlemeKaynakId { get; set; }
        public int? PaketlemeFisSatiriIzlemeId { get; set; }
        /// <summary>
        /// Tur stores the movement kind as a MalzemeIzlemeHareketiTuru value, next to the source
        /// keys above.
        /// </summary>
        public MalzemeIzlemeHareketiTuru Tur { get; set; }
        public DateTime Tarih { get; set; }
        public int MalzemeId { get; set; }
        public int? VaryantId { get; set; }
        public int SeriLotId { get; set; }
        public short SeriLotTuru { get; set; }

        [Required(AllowEmptyStrings = true)]
        [MaxLength(101)]
        public string SeriLotKodu { get; set; }
        public int ERPStokYeriId { get; set; }

        [Required(AllowEmptyStrings = true)]
        [MaxLength(101)]
        public string ERPStokYeriKodu { get; set; }
        public int? SELNOTIAStokYeriId { get; set; }
        public int? KoliId { get; set; }
        public int? PaletId { get; set; }

        [Required(AllowEmptyStrings = true)]
        [MaxLength(24)]
        public string IzlemeNumarasi { get; set; }
        public int BirimId { get; set; }
        /// <summary>
        /// Miktar and AnaBirimMiktari are stored side by side with Carpan1 and Carpan2; this class
        /// does not derive one from the other, so callers must keep them consistent.
        /// </summary>
        public double Miktar { get; set; }
        public double AnaBirimMiktari { get; set; }
        public double Carpan1 { get; set; }
        public double Carpan2 { get; set; }
        public short AmbarNo { get; set; }
        public DateTime SonKullanmaTarihi { get; set; }

        public MalKabulFisSatiriSeriLot MalKabulFisSatiriSeriLot { get; set; }
        public MalCikisFisSatiriSeriLot MalCikisFisSatiriSeriLot { get; set; }
        public DepoTransferiFisSatiriSeriLot DepoTransferiFisSatiriSeriLot { get; set; }
        public SatisIadeFisSatiriSeriLot SatisIadeFisSatiriSeriLot { get; set; }
        public SatinAlmaIadeFisSatiriSeriLot SatinAlmaIadeFisSatiriSeriLot { get; set; }
        public SayimEmriSatiriIzleme SayimEmriSatiriIzleme { get; set; }
        public SayimEmriSatiriIzlemeKaynak SayimEmriSatiriIzlemeKaynak { get; set; }
        public PaketlemeFisSatiriIzleme PaketlemeFisSatiriIzleme { get; set; }
        public StokYeri SELNOTIAStokYeri { get; set; }
        public Koli Koli { get; set; }
        public Palet Palet { get; set; }
        /// <summary>
        /// The empty strings satisfy the AllowEmptyStrings annotations. The navigation assignments
        /// match their default null values, and the navigations left out here are null by default
        /// too.
        /// </summary>
        public MalzemeIzlemeHareketi()
        {
            ERPVeritabani = string.Empty;
            SeriLotKodu = string.Empty;
            ERPStokYeriKodu = string.Empty;
            IzlemeNumarasi = string.Empty;
            this.MalKabulFisSatiriSeriLot = null;
            this.MalCikisFisSatiriSeriLot = null;
            this.DepoTransferiFisSatiriSeriLot = null;
            this.SatisIadeFisSatiriSeriLot = null;
            this.SatinAlmaIadeFisSatiriSeriLot = null;
            SELNOTIAStokYeri = null;
        }
    }
}
