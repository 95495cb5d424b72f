/*
 * Holds one SevkiyatPlaniFisi header: ERP scope, three status enums, two flags, optional RutPlani,
 * Surucu, Tasiyici and Tamamlayan links, two vehicle limits, the Isyeri and Ambar, and three child
 * collections. The constructor gives the text fields string.Empty and creates the three lists. It
 * leaves ERPVeritabani and SevkiyatPlaniKodu null behind null! and does not assign the single
 * references, so all of those start null.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class SevkiyatPlaniFisi : KayitBilgisi, IFirmaDonem
    {

        public int Id { get; set; }
        [Required, MaxLength(50)] public string ERPVeritabani { get; set; }
        public short FirmaNo { get; set; }
        public short DonemNo { get; set; }
        public SevkiyatPlaniFisiDurumu Durum { get; set; }
        public KaliteKontrolDurumu KaliteKontrolDurumu { get; set; }
        public SevkiyatPlaniFisiCikisFisDurumu CikisDurumu { get; set; }
        /// <summary>
        /// The two boolean flags start false and are independent of Durum and CikisDurumu; nothing
        /// here keeps them consistent.
        /// </summary>
        public bool MalCikisFisleriOlusturuldu { get; set; }
        public bool DepoTransferFisleriOlusturuldu { get; set; }
        /// <summary>
        /// RutPlaniId, TamamlayanId and SurucuId are nullable, while RutPlani, Tamamlayan and
        /// Surucu below start null from the constructor, so code reading them must handle null.
        /// </summary>
        public int? RutPlaniId { get; set; }
        public DateTime FisTarihi { get; set; }
        [Required, MaxLength(17)] public string SevkiyatPlaniKodu { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(51)] public string Aciklama { get; set; }
        public int? TamamlayanId { get; set; }
        /// <summary>
        /// TamamlamaTarihi stays null until it is set; nothing here keeps it in step with
        /// TamamlayanId.
        /// </summary>
        public DateTime? TamamlamaTarihi { get; set; }

        public int? SurucuId { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(16)] public string SurucuTCNo { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(31)] public string SurucuAd { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(31)] public string SurucuSoyad { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(31)] public string Plaka { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(51)] public string DorseNo { get; set; }

        public int? TasiyiciId { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(13)] public string TasiyiciKodu { get; set; }
        /// <summary>
        /// These are two independent double values with no range check here, so zero or negative
        /// limits are held as given.
        /// </summary>
        public double AracIstiapHaddiTon { get; set; }
        public double AracIstiapHaddiM3 { get; set; }

        public short IsyeriNo { get; set; }
        [Required, MaxLength(61)] public string IsyeriAdi { get; set; }
        public short AmbarNo { get; set; }
        [Required, MaxLength(51)] public string AmbarAdi { get; set; }

        public Kullanici Tamamlayan { get; set; }
        public Surucu Surucu { get; set; }
        public RutPlani RutPlani { get; set; }
        public List<SevkiyatPlaniFisiAltGrup> AltGruplar { get; set; }
        public List<MalCikisFisi> MalCikisFisleri { get; set; }
        /// <summary>
        /// Each list starts empty in the constructor, so appending never meets null.
        /// </summary>
        public List<KaliteKontrolFormGirisiBaglanti> KaliteKontrolGirisleri { get; set; }

        public SevkiyatPlaniFisi()
        {
            ERPVeritabani = null!;
            SevkiyatPlaniKodu = null!;
            Aciklama = string.Empty;
            SurucuTCNo = string.Empty;
            SurucuAd = string.Empty;
            SurucuSoyad = string.Empty;
            Plaka = string.Empty;
            DorseNo = string.Empty;
            TasiyiciKodu = string.Empty;
            IsyeriAdi = string.Empty;
            AmbarAdi = string.Empty;
            AltGruplar = new List<SevkiyatPlaniFisiAltGrup>();
            MalCikisFisleri = new List<MalCikisFisi>();
            KaliteKontrolGirisleri = new List<KaliteKontrolFormGirisiBaglanti>();
        }
    }
}
