/*
 * Each KullaniciLog row ties a Kullanici, through KullaniciId, to an Endpoint, HttpMetod, Islem,
 * optional KaynakId, Aciklama, IpAdresi, UserAgent and Tarih. It is scoped by the ERPVeritabani,
 * FirmaNo and DonemNo it carries as an IFirmaDonem.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class KullaniciLog : IFirmaDonem
    {
        public int Id { get; set; }
        [Required]
        [MaxLength(50)]
        public string ERPVeritabani { get; set; }
        public short FirmaNo { get; set; }
        public short DonemNo { get; set; }
        public int KullaniciId { get; set; }
        [Required]
        [MaxLength(255)]
        public string Endpoint { get; set; }
        [Required]
        [MaxLength(10)]
        public string HttpMetod { get; set; }
        [Required]
        [MaxLength(100)]
        public KullaniciIslemTuru Islem { get; set; }
        /// <summary>
        /// KaynakId is nullable, so a row may exist without pointing at any other record.
        /// </summary>
        public int? KaynakId { get; set; }
        [Required]
        [MaxLength(255)]
        public string Aciklama { get; set; }
        [Required]
        [MaxLength(55)]
        public string IpAdresi { get; set; }
        [Required]
        [MaxLength(512)]
        public string UserAgent { get; set; }
        public DateTime Tarih { get; set; }

        public Kullanici? Kullanici { get; set; }

        /// <summary>
        /// Every required string starts empty and carries plain [Required], so an instance that is
        /// not filled in fails validation on each of them.
        /// </summary>
        public KullaniciLog()
        {
            ERPVeritabani = string.Empty;
            Endpoint = string.Empty;
            HttpMetod = string.Empty;
            Aciklama = string.Empty;
            IpAdresi = string.Empty;
            UserAgent = string.Empty;
            Kullanici = null;
        }
    }
}
