/*
 * One part of a GenelNumaraSablonu, placed by SiraNo, with a Tur and a Deger of up to 100
 * characters, empty allowed. Each part keeps its own GenelNumaraSablonuGunlukSonNumara rows, which
 * hold Yil, Ay, Gun and SonNumara against it.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class GenelNumaraSablonAlani
    {
        public int Id { get; set; }
        public int GenelNumaraSablonuId { get; set; }
        public short SiraNo { get; set; }
        public GenelNumaraSablonAlaniTuru Tur { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(100)] public string Deger { get; set; }

        public GenelNumaraSablonu GenelNumaraSablonu { get; set; }

        public List<GenelNumaraSablonuGunlukSonNumara> GenelNumaraSablonuGunlukSonNumaralar { get; set; }

        public GenelNumaraSablonAlani()
        {
            this.Deger = string.Empty;
            this.GenelNumaraSablonu = null;
            this.GenelNumaraSablonuGunlukSonNumaralar = new List<GenelNumaraSablonuGunlukSonNumara>();
        }
    }
}
