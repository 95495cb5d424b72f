/*
 * Stores a FisTaslagi per KullaniciId, ERPVeritabani, FirmaNo and DonemNo, with a Tur, FisNo and
 * FisId, the content as a Json string and the UygulamaVersiyonu that wrote it. Its Kilitler list
 * holds FisSatiriKilidi rows that point back through FisTaslagiId.
 */
using SOLRETOR.VELNONIX.ApplicationCore;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class FisTaslagi : IFirmaDonem
    {
        public int Id { get; set; }
        public int KullaniciId { get; set; }
        [Required, MaxLength(50)] public string ERPVeritabani { get; set; }
        public short FirmaNo { get; set; }
        public short DonemNo { get; set; }
        public FisTaslagiTuru Tur { get; set; }
        [Required, MaxLength(50)] public string FisNo { get; set; }
        public int FisId { get; set; }
        [Required, MaxLength(50)] public string UygulamaVersiyonu { get; set; }
        /// <summary>
        /// Json has Required but no MaxLength, so its length is unbounded, and the empty value from
        /// the constructor fails validation until content is set.
        /// </summary>
        [Required] public string Json { get; set; }
        public DateTime GuncellemeTarihi { get; set; }

        public Kullanici Kullanici { get; set; }
        public List<FisSatiriKilidi> Kilitler { get; set; }

        public FisTaslagi()
        {
            this.ERPVeritabani = string.Empty;
            this.FisNo = string.Empty;
            this.UygulamaVersiyonu = string.Empty;
            this.Json = string.Empty;
            this.Kullanici = null;
            this.Kilitler = new List<FisSatiriKilidi>();
        }
    }
}
