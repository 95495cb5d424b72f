/*
 * MalCikisFisi is a header row scoped by ERPVeritabani, FirmaNo and DonemNo as an IFirmaDonem. It
 * owns its MalCikisFisSatiri lines in Satirlar, alongside lists of MalCikisFisiERPSiparis, Koli,
 * Palet and KaliteKontrolFormGirisiBaglanti rows. It can hang under a SevkiyatPlaniFisi and one of
 * its SevkiyatPlaniFisiAltGrup. It carries Cari, SevkiyatHesabi, SevkiyatAdresi, Surucu, Tasiyici,
 * OdemeTahsilatPlani and SatisElemani references as ids next to code and name strings. Its header
 * totals and Irsaliye fields are plain stored properties that nothing in this class derives from
 * the lines.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class MalCikisFisi : KayitBilgisi, IFirmaDonem
    {
        public int Id { get; set; }
        /// <summary>
        /// SevkiyatPlaniFisiAltGrupId and SevkiyatPlaniFisiId are both nullable, so a fis may stand
        /// outside any SevkiyatPlaniFisi, and SevkiyatPlaniKodu allows an empty value.
        /// </summary>
        public int? SevkiyatPlaniFisiAltGrupId { get; set; }
        [Required]
        [MaxLength(50)]
        public string ERPVeritabani { get; set; }
        public short FirmaNo { get; set; }
        public short DonemNo { get; set; }
        public int? SevkiyatPlaniFisiId { get; set; }
        [Required(AllowEmptyStrings = true)]
        [MaxLength(51)]
        public string SevkiyatPlaniKodu { get; set; }
        public MalCikisFisiTur Tur { get; set; }
        public MalCikisFisiDurumu Durum { get; set; }
        public KaliteKontrolDurumu KaliteKontrolDurumu { get; set; }
        public SELNOTIAStokYeriKontrolTuru SELNOTIAStokYeriKontrolTuru { get; set; }
        /// <summary>
        /// ERPFisiIslendi, IrsaliyeERPId, ERPIrsaliyeNo and EIrsaliye are independent properties.
        /// None is set or checked from another here, so code that updates the ERP state has to set
        /// each one it needs.
        /// </summary>
        public bool ERPFisiIslendi { get; set; }
        public int? IrsaliyeERPId { get; set; }
        [Required(AllowEmptyStrings = true)]
        [MaxLength(17)]
        public string ERPIrsaliyeNo { get; set; }
        public bool EIrsaliye { get; set; }
        public MalCikisFisiFaturaTuru FaturaTuru { get; set; }
        public DateTime FisTarihi { get; set; }
        /// <summary>
        /// FisNo has plain [Required] and starts as null from the constructor, so an instance fails
        /// validation until a number is assigned. MaxLength caps it at 17 characters.
        /// </summary>
        [Required]
        [MaxLength(17)]
        public string FisNo { get; set; }
        [Required(AllowEmptyStrings = true)]
        [MaxLength(33)]
        public string BelgeNo { get; set; }
        [Required(AllowEmptyStrings = true)]
        [MaxLength(51)]
        public string Aciklama { get; set; }
        [Required(AllowEmptyStrings = true)]
        [MaxLength(51)]
        public string MusteriSiparisNo { get; set; }
        [Required(AllowEmptyStrings = true)]
        [MaxLength(10)]
        public string OzelKod { get; set; }
        /// <summary>
        /// CariId is the only non-nullable int id besides Id. SevkiyatHesabiId, SevkiyatAdresiId,
        /// SurucuId, TasiyiciId, OdemeTahsilatPlaniId and SatisElemaniId are all nullable, and each
        /// may be absent while its code string stays empty.
        /// </summary>
        public int CariId { get; set; }
        [Required(AllowEmptyStrings = true)]
        [MaxLength(17)]
        public string CariKod { get; set; }
        [Required(AllowEmptyStrings = true)]
        [MaxLength(201)]
        public string CariUnvan { get; set; }
        public int? SevkiyatHesabiId { get; set; }
        [Required(AllowEmptyStrings = true)]
        [MaxLength(17)]
        public string SevkiyatHesabiKod { get; set; }
        [Required(AllowEmptyStrings = true)]
        [MaxLength(201)]
        public string SevkiyatHesabiUnvan { get; set; }
        public int? SevkiyatAdresiId { get; set; }
        [Required(AllowEmptyStrings = true)]
        [MaxLength(25)]
        public string SevkiyatAdresiKod { get; set; }
        [Required(AllowEmptyStrings = true)]
        [MaxLength(51)]
        public string SevkiyatAdresiAciklama { get; set; }
        public short IsyeriNo { get; set; }
        /// <summary>
        /// IsyeriAdi has plain [Required], so its empty constructor default fails validation until
        /// it is set. The same holds for AmbarAdi below.
        /// </summary>
        [Required]
        [MaxLength(61)]
        public string IsyeriAdi { get; set; }
        public short AmbarNo { get; set; }
        [Required]
        [MaxLength(51)]
        public string AmbarAdi { get; set; }
        public bool KdvDahil { get; set; }
        public DovizTuruGenel DovizTuruGenel { get; set; }
        public DovizTuruSatirlar DovizTuruSatirlar { get; set; }
        public DovizTuru DovizTuru { get; set; }
        public double DovizKuru { get; set; }
        public double DovizKuruRaporlama { get; set; }
        /// <summary>
        /// Totals come both as local amounts and as the Doviz set, all stored as doubles. A change
        /// to DovizKuru does not by itself alter any Doviz total.
        /// </summary>
        public double BrutTutar { get; set; }
        public double ToplamEkIndirim { get; set; }
        public double BrutTutarDoviz { get; set; }
        public double ToplamIndirimDoviz { get; set; }
        public double ToplamKdvDoviz { get; set; }
        public double NetTutarDoviz { get; set; }
        public double ToplamTutar { get; set; }
        public double ToplamIndirim { get; set; }
        public double ToplamKdv { get; set; }
        public double NetTutar { get; set; }
        /// <summary>
        /// SurucuId and the Surucu navigation are optional. SurucuTCNo, SurucuAd, SurucuSoyad,
        /// Plaka and DorseNo are separate strings that can be filled with no Surucu linked.
        /// </summary>
        public int? SurucuId { get; set; }
        [Required(AllowEmptyStrings = true)]
        [MaxLength(16)]
        public string SurucuTCNo { get; set; }
        [Required(AllowEmptyStrings = true)]
        [MaxLength(31)]
        public string SurucuAd { get; set; }
        [Required(AllowEmptyStrings = true)]
        [MaxLength(31)]
        public string SurucuSoyad { get; set; }
        [Required(AllowEmptyStrings = true)]
        [MaxLength(31)]
        public string Plaka { get; set; }
        [Required(AllowEmptyStrings = true)]
        [MaxLength(51)]
        public string DorseNo { get; set; }
        public int? TasiyiciId { get; set; }
        [Required(AllowEmptyStrings = true)]
        [MaxLength(13)]
        public string TasiyiciKodu { get; set; }
        public MalCikisFisiIslem Islem { get; set; }
        /// <summary>
        /// GenelAciklama1 to GenelAciklama6 are six parallel free-text fields, each allowed to be
        /// empty and capped at 51 characters.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [MaxLength(51)]
        public string GenelAciklama1 { get; set; }
        [Required(AllowEmptyStrings = true)]
        [MaxLength(51)]
        public string GenelAciklama2 { get; set; }
        [Required(AllowEmptyStrings = true)]
        [MaxLength(51)]
        public string GenelAciklama3 { get; set; }
        [Required(AllowEmptyStrings = true)]
        [MaxLength(51)]
        public string GenelAciklama4 { get; set; }
        [Required(AllowEmptyStrings = true)]
        [MaxLength(51)]
        public string GenelAciklama5 { get; set; }
        [Required(AllowEmptyStrings = true)]
        [MaxLength(51)]
        public string GenelAciklama6 { get; set; }
        public int? OdemeTahsilatPlaniId { get; set; }
        [Required(AllowEmptyStrings = true)]
        [MaxLength(17)]
        public string OdemeTahsilatPlaniKodu { get; set; }
        [Required(AllowEmptyStrings = true)]
        [MaxLength(17)]
        public string TicariIslemGrubuKodu { get; set; }
        public int? SatisElemaniId { get; set; }
        [Required(AllowEmptyStrings = true)]
        [MaxLength(25)]
        public string SatisElemaniKodu { get; set; }

        public SevkiyatPlaniFisi? SevkiyatPlaniFisi { get; set; }
        public SevkiyatPlaniFisiAltGrup? SevkiyatPlaniFisiAltGrup { get; set; }
        public DepoTransferFisi? DepoTransferFisi { get; set; }
        public Surucu? Surucu { get; set; }
        /// <summary>
        /// Satirlar holds the lines whose Fis navigation and FisId point back at this fis. It and
        /// the other four lists start empty.
        /// </summary>
        public List<MalCikisFisSatiri> Satirlar { get; set; }
        public List<MalCikisFisiERPSiparis> Siparisler { get; set; }
        public List<Koli> Koliler { get; set; }
        public List<Palet> Paletler { get; set; }
        public List<KaliteKontrolFormGirisiBaglanti> KaliteKontrolGirisleri { get; set; }

        /// <summary>
        /// All strings start empty except ERPVeritabani and FisNo, which start null. Both carry
        /// plain [Required], so they must be assigned before validation passes.
        /// </summary>
        public MalCikisFisi()
        {
            ERPVeritabani = null;
            FisNo = null;
            ERPIrsaliyeNo = string.Empty;
            BelgeNo = string.Empty;
            Aciklama = string.Empty;
            OzelKod = string.Empty;
            CariKod = string.Empty;
            CariUnvan = string.Empty;
            SevkiyatPlaniKodu = string.Empty;
            SevkiyatHesabiKod = string.Empty;
            SevkiyatAdresiKod = string.Empty;
            SevkiyatAdresiAciklama = string.Empty;
            SevkiyatHesabiUnvan = string.Empty;
            IsyeriAdi = string.Empty;
            AmbarAdi = string.Empty;
            MusteriSiparisNo = string.Empty;
            SurucuTCNo = string.Empty;
            SurucuAd = string.Empty;
            SurucuSoyad = string.Empty;
            Plaka = string.Empty;
            DorseNo = string.Empty;
            TasiyiciKodu = string.Empty;
            GenelAciklama1 = string.Empty;
            GenelAciklama2 = string.Empty;
            GenelAciklama3 = string.Empty;
            GenelAciklama4 = string.Empty;
            GenelAciklama5 = string.Empty;
            GenelAciklama6 = string.Empty;
            OdemeTahsilatPlaniKodu = string.Empty;
            TicariIslemGrubuKodu = string.Empty;
            SatisElemaniKodu = string.Empty;
            Satirlar = new List<MalCikisFisSatiri>();
            Siparisler = new List<MalCikisFisiERPSiparis>();
            Koliler = new List<Koli>();
            Paletler = new List<Palet>();
            KaliteKontrolGirisleri = new List<KaliteKontrolFormGirisiBaglanti>();
        }
    }
}
