/*
 * Groups an Aciklama of up to 100 characters with a list of SeriLotSablonAlani parts, each
 * carrying its own SiraNo. Alanlar starts empty, and Aciklama starts as string.Empty, which plain
 * Required still rejects.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class SeriLotSablonu : KayitBilgisi
    {
        public int Id { get; set; }
        [Required, MaxLength(100)] public string Aciklama { get; set; }
        public List<SeriLotSablonAlani> Alanlar { get; set; }

        public SeriLotSablonu()
        {
            Aciklama = string.Empty;
            Alanlar = new List<SeriLotSablonAlani>();
        }
    }
}
