/*
 * Stores the last number issued by a daily counter part for one ERP database, firm, period and
 * calendar day, so that day's sequence can continue from SonNumara. Records created during
 * generation fill only the part id, the date and SonNumara.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class IzlemeNumarasiSablonuGunlukSonNumara
    {
        public int Id { get; set; }

        //ERP Veritabanı
        [Required]
        [MaxLength(50)]
        public string ERPVeritabani { get; set; }

        //FirmaNo
        public short FirmaNo { get; set; }

        //DonemNo
        public short DonemNo { get; set; }

        //İzlemeNumarasiSablonAlaniId
        public int IzlemeNumarasiSablonAlaniId { get; set; }

        //Yil
        public short Yil { get; set; }

        //Ay
        public short Ay { get; set; }

        //Gun
        public short Gun { get; set; }

        //SonNumara
        [Required(AllowEmptyStrings = true)]
        [MaxLength(100)]
        public string SonNumara { get; set; }

        public IzlemeNumarasiSablonAlani IzlemeNumarasiSablonAlani { get; set; }
    }
}
