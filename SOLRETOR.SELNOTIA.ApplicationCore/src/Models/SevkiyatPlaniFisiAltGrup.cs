/*
 * Holds one sub-group of a SevkiyatPlaniFisi keyed by SiparisERPId. It carries Doviz settings and
 * rates, totals stored as doubles, Cari, SevkiyatHesabi and SevkiyatAdresi values, six
 * GenelAciklama texts, plan and SatisElemani references, and its own Satirlar. No total is
 * computed here: every amount is a settable double, so keeping NetTutar consistent with the others
 * is up to whoever fills the object. Every string starts as string.Empty, Satirlar starts empty,
 * and Fis is null behind null!.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class SevkiyatPlaniFisiAltGrup : KayitBilgisi
    {
        public int Id { get; set; }
        public int FisId { get; set; }
        public int SiparisERPId { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(25)] public string SiparisNo { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(33)] public string BelgeNo { get; set; }
        public bool KdvDahil { get; set; }
        /// <summary>
        /// The three Doviz enums and two rates are stored side by side with no link enforced
        /// between them, so a DovizKuru of 0 is kept as given.
        /// </summary>
        public DovizTuruGenel DovizTuruGenel { get; set; }
        public DovizTuruSatirlar DovizTuruSatirlar { get; set; }
        public DovizTuru DovizTuru { get; set; }
        public double DovizKuru { get; set; }
        public double DovizKuruRaporlama { get; set; }
        /// <summary>
        /// Amounts come in pairs with and without the Doviz suffix, and nothing here derives one
        /// from the other. For example, BrutTutar 100 with DovizKuru 2 does not set BrutTutarDoviz
        /// to 50.
        /// </summary>
        public double BrutTutar { get; set; }
        public double ToplamEkIndirim { get; set; }
        public double BrutTutarDoviz { get; set; }
        public double ToplamIndirimDoviz { get; set; }
        public double ToplamKdvDoviz { get; set; }
        public double NetTutarDoviz { get; set; }
        /// <summary>
        /// All these totals are doubles, so sums can carry binary rounding: 0.1 + 0.2 is
        /// 0.30000000000000004.
        /// </summary>
        public double ToplamTutar { get; set; }
        public double ToplamIndirim { get; set; }
        public double ToplamKdv { get; set; }
        public double NetTutar { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(10)] public string OzelKod { get; set; }
        /// <summary>
        /// CariId is not nullable, so a new instance starts at 0 with an empty CariKod and
        /// CariUnvan.
        /// </summary>
        public int CariId { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(17)] public string CariKod { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(201)] public string CariUnvan { get; set; }
        /// <summary>
        /// SevkiyatHesabiId, SevkiyatAdresiId, OdemeTahsilatPlaniId and SatisElemaniId are nullable
        /// ids with text codes kept beside them. The constructor sets those codes to string.Empty,
        /// so a new instance starts with null ids and empty codes.
        /// </summary>
        public int? SevkiyatHesabiId { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(17)] public string SevkiyatHesabiKod { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(201)] public string SevkiyatHesabiUnvan { get; set; }
        public int? SevkiyatAdresiId { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(25)] public string SevkiyatAdresiKod { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(51)] public string SevkiyatAdresiAciklama { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(51)] public string GenelAciklama1 { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(51)] public string GenelAciklama2 { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(51)] public string GenelAciklama3 { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(51)] public string GenelAciklama4 { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(51)] public string GenelAciklama5 { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(51)] public string GenelAciklama6 { get; set; }
        public int? OdemeTahsilatPlaniId { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(17)] public string OdemeTahsilatPlaniKodu { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(17)] public string TicariIslemGrubuKodu { get; set; }
        public int? SatisElemaniId { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(25)] public string SatisElemaniKodu { get; set; }

        /// <summary>
        /// Fis starts null behind null!, while Satirlar starts as an empty list ready for lines.
        /// </summary>
        public SevkiyatPlaniFisi Fis { get; set; }
        public List<SevkiyatPlaniFisSatiri> Satirlar { get; set; }

        public SevkiyatPlaniFisiAltGrup()
        {
            SiparisNo = string.Empty;
            BelgeNo = string.Empty;
            OzelKod = string.Empty;
            CariKod = string.Empty;
            CariUnvan = string.Empty;
            SevkiyatHesabiKod = string.Empty;
            SevkiyatHesabiUnvan = string.Empty;
            SevkiyatAdresiKod = string.Empty;
            SevkiyatAdresiAciklama = string.Empty;
            GenelAciklama1 = string.Empty;
            GenelAciklama2 = string.Empty;
            GenelAciklama3 = string.Empty;
            GenelAciklama4 = string.Empty;
            GenelAciklama5 = string.Empty;
            GenelAciklama6 = string.Empty;
            OdemeTahsilatPlaniKodu = string.Empty;
            TicariIslemGrubuKodu = string.Empty;
            SatisElemaniKodu = string.Empty;
            Fis = null!;
            Satirlar = new List<SevkiyatPlaniFisSatiri>();
        }
    }
}
