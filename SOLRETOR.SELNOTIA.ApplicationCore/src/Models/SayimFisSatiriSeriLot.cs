using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    /// <summary>
    /// SayimFisSatiriSeriLot class
    /// </summary>
    public class SayimFisSatiriSeriLot
    {
        /// <summary>
        /// Id
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// SayimFisSatiriId
        /// </summary>
        public int SayimFisSatiriId { get; set; }
        /// <summary>
        /// MalzemeId
        /// </summary>
        public int MalzemeId { get; set; }
        /// <summary>
        /// IzlemeNumarasi
        /// </summary>
        [Required(AllowEmptyStrings = true), MaxLength(24)]
        public string IzlemeNumarasi { get; set; }
        /// <summary>
        /// SeriLotId
        /// </summary>
        public int SeriLotId { get; set; }
        /// <summary>
        /// SeriLotTuru
        /// </summary>
        public short SeriLotTuru { get; set; }
        /// <summary>
        /// SeriLotKodu
        /// </summary>
        [Required(AllowEmptyStrings = true), MaxLength(101)]
        public string SeriLotKodu { get; set; }
        /// <summary>
        /// ERPStokYeriId
        /// </summary>
        public int ERPStokYeriId { get; set; }
        /// <summary>
        /// ERPStokYeriKodu
        /// </summary>
        [Required(AllowEmptyStrings = true), MaxLength(101)]
        public string ERPStokYeriKodu { get; set; }
        /// <summary>
        /// SELNOTIAStokYeriId
        /// </summary>
        public int? SELNOTIAStokYeriId { get; set; }
        /// <summary>
        /// StokFisSatiriErpId
        /// </summary>
        public int StokFisSatiriErpId { get; set; }
        /// <summary>
        /// SeriLotHareketiErpId
        /// </summary>
        public int SeriLotHareketiErpId { get; set; }
        /// <summary>
        /// BirimId
        /// </summary>
        public int BirimId { get; set; }
        /// <summary>
        /// AmbarMiktari
        /// </summary>
        public double AmbarMiktari { get; set; }
        /// <summary>
        /// SayimMiktari
        /// </summary>
        public double SayimMiktari { get; set; }
        /// <summary>
        /// SayimFazlasiMiktari
        /// </summary>
        public double SayimFazlasiMiktari { get; set; }
        /// <summary>
        /// SayimEksigiMiktari
        /// </summary>
        public double SayimEksigiMiktari { get; set; }
        /// <summary>
        /// SonKullanmaTarihi
        /// </summary>
        public DateTime SonKullanmaTarihi { get; set; }

        /// <summary>
        /// SayimFisSatiri
        /// </summary>
        public SayimFisSatiri SayimFisSatiri { get; set; }
        /// <summary>
        /// SELNOTIAStokYeri
        /// </summary>
        public StokYeri SELNOTIAStokYeri { get; set; }
        /// <summary>
        /// MalzemeIzlemeHareketi
        /// </summary>
        public MalzemeIzlemeHareketi MalzemeIzlemeHareketi { get; set; }
        /// <summary>
        /// Kaynaklar
        /// </summary>
        public List<SayimFisSatiriSeriLotKaynak> Kaynaklar { get; set; }

        #region Constructors

        /// <summary>
        /// Required strings are set to empty because the Required attributes allow empty strings
        /// but not null, so a new row passes validation before they are filled. Kaynaklar starts
        /// empty so source rows can be added without a null check.
        /// </summary>
        public SayimFisSatiriSeriLot()
        {
            // Stays within the 101-character limit; longer codes fail MaxLength validation.
            ERPStokYeriKodu = string.Empty;
            SeriLotKodu = string.Empty;
            // Limited to 24 characters by its MaxLength attribute.
            IzlemeNumarasi = string.Empty;
            Kaynaklar = new List<SayimFisSatiriSeriLotKaynak>();
        }

        #endregion
    }
}
