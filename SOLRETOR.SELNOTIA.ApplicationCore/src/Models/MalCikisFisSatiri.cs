/*
 * MalCikisFisSatiri is one line under a MalCikisFisi, tied by FisId, with nullable SiparisERPId,
 * SiparisSatiriERPId and IrsaliyeSatiriERPId and an optional SevkiyatPlaniFisSatiri. Its
 * constructor makes every string empty and every child collection an empty list, so callers can
 * add to SeriLotlar, Kontroller and the rest without null checks. StokSatiriMi decides from Tur
 * alone whether the line counts as stock. Clone produces a copy of the line with Id 0, a new Guid
 * and no child rows.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class MalCikisFisSatiri : KayitBilgisi
    {
        public int Id { get; set; }
        public int FisId { get; set; }
        public int? SiparisERPId { get; set; }
        public int? SiparisSatiriERPId { get; set; }
        public int? IrsaliyeSatiriERPId { get; set; }
        public int? SevkiyatPlaniFisSatiriId { get; set; }
        public bool FisAltSatiri { get; set; }
        public short SiraNo { get; set; }
        public MalCikisFisSatiriTuru Tur { get; set; }
        public KaliteKontrolDurumu KaliteKontrolDurumu { get; set; }
        public int UrunId { get; set; }
        /// <summary>
        /// Most strings here allow empty values, so the constructor's empty defaults pass
        /// [Required] and only null fails. MaxLength still caps them; Kod, for example, is capped
        /// at 25 characters.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [MaxLength(25)]
        public string Kod { get; set; }
        [Required(AllowEmptyStrings = true)]
        [MaxLength(51)]
        public string Aciklama { get; set; }
        [Required(AllowEmptyStrings = true)]
        [MaxLength(201)]
        public string Aciklama2 { get; set; }
        [Required(AllowEmptyStrings = true)]
        [MaxLength(201)]
        public string Aciklama3 { get; set; }
        public int BirimSetiId { get; set; }
        public int BirimId { get; set; }
        [Required(AllowEmptyStrings = true)]
        [MaxLength(11)]
        public string Birim { get; set; }
        public double Carpan1 { get; set; }
        public double Carpan2 { get; set; }
        public MalzemeIzlemeTuru Izleme { get; set; }
        public bool StokYeriTakibi { get; set; }
        public bool Varyantli { get; set; }
        public int? VaryantId { get; set; }
        [Required(AllowEmptyStrings = true)]
        [MaxLength(25)]
        public string VaryantKodu { get; set; }
        public double Miktar { get; set; }
        public double PlanlamaMiktari { get; set; }
        public double SiparisMiktari { get; set; }
        public double ToplamHazirlananMiktar { get; set; }
        public double ToplamYuklenenMiktar { get; set; }
        public double ToplamIndirilenMiktar { get; set; }
        public double Oran { get; set; }
        public double BirimFiyat { get; set; }
        public double Tutar { get; set; }
        public DovizTuru DovizTuru { get; set; }
        public double DovizKuru { get; set; }
        public DateTime DovizKuruTarihi { get; set; }
        public double DovizKuruRaporlama { get; set; }
        public double BirimFiyatDoviz { get; set; }
        public double TutarDoviz { get; set; }
        public double DagitilanMaliyetTutari { get; set; }
        public double DagitilanIndirimTutari { get; set; }
        public double KdvOrani { get; set; }
        public double KdvMatrahi { get; set; }
        public double KdvMatrahiDoviz { get; set; }
        public double KdvTutari { get; set; }
        public double KdvTutariDoviz { get; set; }
        public double NetTutar { get; set; }
        public double NetTutarDoviz { get; set; }
        public short AmbarNo { get; set; }
        /// <summary>
        /// Unlike most strings on the line, AmbarAdi has plain [Required], so the empty string set
        /// by the constructor fails validation until a name is assigned.
        /// </summary>
        [Required]
        [MaxLength(51)]
        public string AmbarAdi { get; set; }
        [Required(AllowEmptyStrings = true)]
        [MaxLength(24)]
        public string CikisIzlemeNumarasi { get; set; }
        [Required(AllowEmptyStrings = true)]
        [MaxLength(16)]
        public string HareketOzelKodu { get; set; }
        [Required(AllowEmptyStrings = true)]
        [MaxLength(40)]
        public string HareketOzelKodu2 { get; set; }
        [Required(AllowEmptyStrings = true)]
        [MaxLength(251)]
        public string SatirAciklamasi { get; set; }
        public int? SatisElemaniId { get; set; }
        [Required(AllowEmptyStrings = true)]
        [MaxLength(25)]
        public string SatisElemaniKodu { get; set; }
        /// <summary>
        /// Guid also has plain [Required]. A newly constructed line starts with an empty Guid and
        /// fails validation, whereas Clone fills in a value.
        /// </summary>
        [Required]
        [MaxLength(100)]
        public string Guid { get; set; }

        public MalCikisFisi? Fis { get; set; }
        public SevkiyatPlaniFisSatiri? SevkiyatPlaniFisSatiri { get; set; }
        /// <summary>
        /// All six child lists are created empty here, and Clone replaces each with a new empty
        /// list, so an original and its clone never share a list instance.
        /// </summary>
        public List<MalCikisFisSatiriSeriLot> SeriLotlar { get; set; }
        public List<MalCikisFisSatiriKontrol> Kontroller { get; set; }
        public List<MalCikisFisSatiriBilesen> Bilesenler { get; set; }
        public List<MalCikisHazirlikFisSatiri> HazirlikFisSatirlari { get; set; }
        public List<MalCikisYuklemeFisSatiri> YuklemeFisSatirlari { get; set; }
        public List<KaliteKontrolFormGirisiBaglanti> KaliteKontrolGirisleri { get; set; }

        public MalCikisFisSatiri()
        {
            Kod = string.Empty;
            Aciklama = string.Empty;
            Aciklama2 = string.Empty;
            Aciklama3 = string.Empty;
            Birim = string.Empty;
            VaryantKodu = string.Empty;
            AmbarAdi = string.Empty;
            SatirAciklamasi = string.Empty;
            CikisIzlemeNumarasi = string.Empty;
            HareketOzelKodu = string.Empty;
            HareketOzelKodu2 = string.Empty;
            SatisElemaniKodu = string.Empty;
            Guid = string.Empty;
            Fis = null;
            SeriLotlar = new List<MalCikisFisSatiriSeriLot>();
            Kontroller = new List<MalCikisFisSatiriKontrol>();
            Bilesenler = new List<MalCikisFisSatiriBilesen>();
            HazirlikFisSatirlari = new List<MalCikisHazirlikFisSatiri>();
            YuklemeFisSatirlari = new List<MalCikisYuklemeFisSatiri>();
            KaliteKontrolGirisleri = new List<KaliteKontrolFormGirisiBaglanti>();
        }

        /// <summary>
        /// Returns true only when Tur is Malzeme or Promosyon. Any other MalCikisFisSatiriTuru
        /// value, including one added later, counts as non-stock unless it is added to this test.
        /// </summary>
        public bool StokSatiriMi()
        {
            return Tur == MalCikisFisSatiriTuru.Malzeme || Tur == MalCikisFisSatiriTuru.Promosyon;
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy. FisId, Fis, SevkiyatPlaniFisSatiri, the ERP ids,
        /// quantities, amounts and strings all carry over unchanged; only the fields reset below
        /// differ.
        /// </summary>
        public MalCikisFisSatiri Clone()
        {
            var clone = (MalCikisFisSatiri)MemberwiseClone();

            // Setting Id to 0, the value a newly constructed line has, keeps the copy from
            // carrying the source line's key.
            clone.Id = 0;
            // The default Guid format gives 36 characters: 32 hex digits in groups of 8-4-4-4-12
            // separated by hyphens. ToUpper turns them to capitals, and the result fits within
            // MaxLength 100.
            clone.Guid = System.Guid.NewGuid().ToString().ToUpper();
            // Without these resets the shallow copy would share the source's list objects. A child
            // row added to one line would then also appear on the other.
            clone.SeriLotlar = new List<MalCikisFisSatiriSeriLot>();
            clone.Kontroller = new List<MalCikisFisSatiriKontrol>();
            clone.Bilesenler = new List<MalCikisFisSatiriBilesen>();
            clone.HazirlikFisSatirlari = new List<MalCikisHazirlikFisSatiri>();
            clone.YuklemeFisSatirlari = new List<MalCikisYuklemeFisSatiri>();
            clone.KaliteKontrolGirisleri = new List<KaliteKontrolFormGirisiBaglanti>();

            return clone;
        }
    }
}
