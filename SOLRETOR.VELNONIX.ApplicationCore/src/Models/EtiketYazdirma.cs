/*
 * Maps table EtiketYazdirma without Column attributes, so each column takes its property's name;
 * KabulSatiriId is the only nullable field.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("EtiketYazdirma")]
    public class EtiketYazdirma
    {
        public int Id { get; set; }
        public int UretimId { get; set; }
        public int UretimMamulId { get; set; }
        public int? KabulSatiriId { get; set; }
        public EtiketYazdirmaTuru Tur { get; set; }
        public EtiketYazdirmaKaynagi Kaynak { get; set; }
        public int KayitId { get; set; }
        [MaxLength(101)]
        public string SeriLotKodu { get; set; }
        public int Adet { get; set; }
        public int KullaniciId { get; set; }
        public DateTime YazdirmaTarihi { get; set; }

        /// <summary>
        /// Adet starts at 1 and SeriLotKodu empty; YazdirmaTarihi is not set here, so it keeps
        /// DateTime's default until assigned.
        /// </summary>
        public EtiketYazdirma()
        {
            SeriLotKodu = string.Empty;
            Adet = 1;
        }
    }
}
