/*
 * Stores a SonNumara text for one SeriLotSablonAlani on the day given by Yil, Ay and Gun, scoped
 * by ERPVeritabani, FirmaNo and DonemNo. Nothing here range-checks the date parts, so Ay = 13 is
 * held as given. ERPVeritabani and SeriLotSablonAlani start null until they are assigned.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class SeriLotSablonGunlukSonNumara
    {
        public int Id { get; set; }
        [Required, MaxLength(50)] public string ERPVeritabani { get; set; }
        public short FirmaNo { get; set; }
        public short DonemNo { get; set; }
        public int SeriLotSablonAlaniId { get; set; }
        public short Yil { get; set; }
        public short Ay { get; set; }
        public short Gun { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(100)] public string SonNumara { get; set; }
        public SeriLotSablonAlani SeriLotSablonAlani { get; set; }

        public SeriLotSablonGunlukSonNumara()
        {
            ERPVeritabani = null!;
            SonNumara = string.Empty;
            SeriLotSablonAlani = null!;
        }
    }
}
