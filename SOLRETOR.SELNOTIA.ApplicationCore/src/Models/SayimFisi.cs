/*
 * Holds the header values of one SayimFisi and owns its lines through Satirlar. The values are the
 * ERPVeritabani, FirmaNo and DonemNo, its SayimEmriId, document numbers, free-text fields, and the
 * Isyeri and Ambar. The constructor gives the optional strings string.Empty and starts Satirlar
 * empty. It leaves ERPVeritabani, FisNo and SayimEmri null behind null!, so callers must set those
 * before validation or use.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class SayimFisi : KayitBilgisi, IFirmaDonem
    {

        public int Id { get; set; }
        /// <summary>
        /// ERPVeritabani starts null through null!, so Required validation fails on a new instance
        /// until the caller assigns a non-empty name of at most 50 characters.
        /// </summary>
        [Required, MaxLength(50)] public string ERPVeritabani { get; set; }
        public short FirmaNo { get; set; }
        public short DonemNo { get; set; }
        public int SayimEmriId { get; set; }
        public SELNOTIAStokYeriKontrolTuru SELNOTIAStokYeriKontrolTuru { get; set; }
        public bool EIrsaliye { get; set; }
        public DateTime FisTarihi { get; set; }
        /// <summary>
        /// FisNo also starts null, and plain Required rejects both null and empty, so it needs 1 to
        /// 17 characters.
        /// </summary>
        [Required, MaxLength(17)] public string FisNo { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(33)] public string BelgeNo { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(51)] public string Aciklama { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(51)] public string DokumanIzlemeNo { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(10)] public string OzelKod { get; set; }
        public short IsyeriNo { get; set; }
        /// <summary>
        /// IsyeriAdi and AmbarAdi use plain Required yet start as string.Empty, so they too fail
        /// validation until they are filled.
        /// </summary>
        [Required, MaxLength(61)] public string IsyeriAdi { get; set; }
        public short AmbarNo { get; set; }
        [Required, MaxLength(51)] public string AmbarAdi { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(51)] public string GenelAciklama1 { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(51)] public string GenelAciklama2 { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(51)] public string GenelAciklama3 { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(51)] public string GenelAciklama4 { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(51)] public string GenelAciklama5 { get; set; }

        public SayimEmri SayimEmri { get; set; }
        /// <summary>
        /// Satirlar is created empty in the constructor, so lines can be added straight away.
        /// </summary>
        public List<SayimFisSatiri> Satirlar { get; set; }

        public SayimFisi()
        {
            ERPVeritabani = null!;
            FisNo = null!;
            BelgeNo = string.Empty;
            Aciklama = string.Empty;
            OzelKod = string.Empty;
            DokumanIzlemeNo = string.Empty;
            IsyeriAdi = string.Empty;
            AmbarAdi = string.Empty;
            GenelAciklama1 = string.Empty;
            GenelAciklama2 = string.Empty;
            GenelAciklama3 = string.Empty;
            GenelAciklama4 = string.Empty;
            GenelAciklama5 = string.Empty;
            SayimEmri = null!;
            Satirlar = new List<SayimFisSatiri>();
        }
    }
}
