/*
 * Holds a SonNumara for one GenelNumaraSablonAlani on one day, given as separate Yil, Ay and Gun
 * shorts, alongside ERPVeritabani, FirmaNo, DonemNo and Tur.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class GenelNumaraSablonuGunlukSonNumara
    {
        public int Id { get; set; }
        [Required, MaxLength(50)] public string ERPVeritabani { get; set; }
        public short FirmaNo { get; set; }
        public short DonemNo { get; set; }
        public GenelNumaraSablonTuru Tur { get; set; }
        public int GenelNumaraSablonAlaniId { get; set; }
        public short Yil { get; set; }
        public short Ay { get; set; }
        public short Gun { get; set; }
        /// <summary>
        /// SonNumara is a string of up to 100 characters, not a number, and an empty value passes
        /// validation.
        /// </summary>
        [Required(AllowEmptyStrings = true), MaxLength(100)] public string SonNumara { get; set; }

        public GenelNumaraSablonAlani GenelNumaraSablonAlani { get; set; }

        public GenelNumaraSablonuGunlukSonNumara()
        {
            this.ERPVeritabani = null;
            this.SonNumara = string.Empty;
            this.GenelNumaraSablonAlani = null;
        }
    }
}
