/*
 * Request shapes for creating or editing stock locations and their properties, for adding many
 * stock locations in one call, and for adding or editing a branch record. The first three types
 * set defaults in their constructors, so fields a client omits bind to empty strings, an empty
 * property list and, for a stock location, Aktif = true. The branch request relies on required
 * members and length limits instead of defaults.
 */
using System.ComponentModel.DataAnnotations;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models
{
    public class StokYeriEkleDuzenleIstek
    {
        public int Id { get; set; }
        public int? BolumId { get; set; }
        public string Kod { get; set; }
        public string Aciklama { get; set; }
        public short AmbarNo { get; set; }
        public string AmbarAdi { get; set; }
        public int SiraNo { get; set; }
        public bool Aktif { get; set; }
        public List<StokYeriOzellikIstek> Ozellikler { get; set; }

        /// <summary>
        /// JSON binding runs this constructor before it sets the fields that were sent, so these
        /// defaults hold for every field the client leaves out.
        /// </summary>
        public StokYeriEkleDuzenleIstek()
        {
            Kod = string.Empty;
            Aciklama = string.Empty;
            AmbarAdi = string.Empty;
            Ozellikler = new List<StokYeriOzellikIstek>();
            Aktif = true;
        }
    }
    public class TopluStokYeriEkleIstek
    {
        public string SabitYazi { get; set; }
        public int BaslangicSayisi { get; set; }
        public int BitisSayisi { get; set; }
        public int? BolumId { get; set; }
        public string Aciklama { get; set; }
        public short AmbarNo { get; set; }
        public string AmbarAdi { get; set; }

        public TopluStokYeriEkleIstek()
        {
            SabitYazi = string.Empty;
            Aciklama = string.Empty;
            AmbarAdi = string.Empty;
        }
    }
    public class StokYeriOzellikIstek
    {
        public int Id { get; set; }
        public int StokYeriId { get; set; }
        public short SiraNo { get; set; }
        public string Aciklama { get; set; }
        public StokYeriOzellikTuru Tur { get; set; }
        public string Birim { get; set; }
        public string Deger { get; set; }
        public bool Aktif { get; set; }

        public StokYeriOzellikIstek()
        {
            Aciklama = string.Empty;
            Birim = string.Empty;
            Deger = string.Empty;
        }
    }
    public class SubeEkleDuzenleIstek
    {
        public int CariId { get; set; }

        /// <summary>
        /// AllowEmptyStrings accepts "" but still rejects null. The required modifier forces object
        /// initializers to set the property, and System.Text.Json rejects JSON that omits it.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [MaxLength(17)]
        public required string CariKod { get; set; }

        [Required(AllowEmptyStrings = true)]
        [MaxLength(201)]
        public required string CariUnvan { get; set; }

        public short IsYeriNo { get; set; }

        /// <summary>
        /// Without a Required attribute, a null IsYeriAdi passes validation because MaxLength
        /// ignores null; only the required modifier demands that the property be present.
        /// </summary>
        [MaxLength(61)]
        public required string IsYeriAdi { get; set; }

        public short AmbarNo { get; set; }

        [MaxLength(51)]
        public required string AmbarAdi { get; set; }
    }
}
