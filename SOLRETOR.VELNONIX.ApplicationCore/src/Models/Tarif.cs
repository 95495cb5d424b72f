/*
 * Maps a TARIF row holding an enum type, a code, a description, an Icerik text of up to 8000
 * characters and an Aktif flag. It also carries three collections of IsEmri, ReceteRotaPlani and
 * RotaPlani. The constructor presets the strings and all three lists to empty, so callers can
 * enumerate a new instance without null checks.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("TARIF")]
    public class Tarif
    {
        public Tarif()
        {
            Kod = string.Empty;
            Aciklama = string.Empty;
            Icerik = string.Empty;
            IsEmirleri = new List<IsEmri>();
            ReceteRotaPlanlari = new List<ReceteRotaPlani>();
            RotaPlanlari = new List<RotaPlani>();
        }

        [Column("ID")]
        public int Id { get; set; }
        [Column("TUR")]
        public TarifTur Tur { get; set; }
        [Required, MaxLength(100)]
        [Column("KOD")]
        public string Kod { get; set; }
        [Required, MaxLength(200)]
        [Column("ACK")]
        public string Aciklama { get; set; }
        [Required, MaxLength(8000)]
        [Column("ICERIK")]
        public string Icerik { get; set; }
        [Column("AKTIF")]
        public bool Aktif { get; set; }


        public List<IsEmri> IsEmirleri { get; set; }
        public List<ReceteRotaPlani> ReceteRotaPlanlari { get; set; }
        public List<RotaPlani> RotaPlanlari { get; set; }
    }
}
