/*
 * Record giving one AmbarNo within an ERPVeritabani and FirmaNo an integer Oncelik. The
 * constructor leaves the Required ERPVeritabani null, so it must be set before validation passes.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class AmbarOnceligi
    {
        public int Id { get; set; }

        [Required, MaxLength(50)]
        public string ERPVeritabani { get; set; }

        public short FirmaNo { get; set; }
        public short AmbarNo { get; set; }

        [Required(AllowEmptyStrings = true), MaxLength(51)]
        public string AmbarAdi { get; set; }

        public int Oncelik { get; set; }

        public AmbarOnceligi()
        {
            ERPVeritabani = null;
            AmbarAdi = string.Empty;
        }
    }
}
