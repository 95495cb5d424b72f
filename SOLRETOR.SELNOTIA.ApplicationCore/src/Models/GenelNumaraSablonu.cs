/*
 * Defines a GenelNumaraSablonu for one ERPVeritabani, FirmaNo and DonemNo with an Aciklama, a Tur
 * and its Alanlar, and carries creator and modifier members through KayitBilgisi.
 */
using SOLRETOR.VELNONIX.ApplicationCore;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class GenelNumaraSablonu : KayitBilgisi, IFirmaDonem
    {
        public int Id { get; set; }
        [Required, MaxLength(50)] public string ERPVeritabani { get; set; }
        public short FirmaNo { get; set; }
        public short DonemNo { get; set; }
        [Required, MaxLength(100)] public string Aciklama { get; set; }
        [Required] public GenelNumaraSablonTuru Tur { get; set; }

        public List<GenelNumaraSablonAlani> Alanlar { get; set; }

        public GenelNumaraSablonu()
        {
            this.ERPVeritabani = null;
            this.Aciklama = string.Empty;
            this.Alanlar = new List<GenelNumaraSablonAlani>();
        }
    }
}
