/*
 * Defines a KaliteKontrolFormu for one ERPVeritabani, FirmaNo and DonemNo with an Aciklama, an
 * Aktif flag and its Alanlar; it does not derive from KayitBilgisi, so it has no creator or
 * modifier members.
 */
using SOLRETOR.VELNONIX.ApplicationCore;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class KaliteKontrolFormu : IFirmaDonem
    {
        public int Id { get; set; }
        [Required, MaxLength(50)] public string ERPVeritabani { get; set; }
        public short FirmaNo { get; set; }
        public short DonemNo { get; set; }
        [Required, MaxLength(200)] public string Aciklama { get; set; }
        public bool Aktif { get; set; }

        public List<KaliteKontrolFormAlani> Alanlar { get; set; }

        public KaliteKontrolFormu()
        {
            this.ERPVeritabani = string.Empty;
            this.Aciklama = string.Empty;
            this.Alanlar = new List<KaliteKontrolFormAlani>();
        }
    }
}
