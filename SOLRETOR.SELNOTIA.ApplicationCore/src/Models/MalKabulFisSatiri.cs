/*
 * Defines the MalKabulFisSatiri line entity and two child entities, MalKabulFisSatiriKontrol and
 * MalKabulFisSatiriSeriLot, as plain properties checked by DataAnnotations attributes. A line
 * links to its parent MalKabulFisi through FisId and Fis. It owns lists of serial/lot rows,
 * control rows and KaliteKontrolFormGirisiBaglanti rows, and each child points back through
 * MalKabulFisSatiriId. Constructors set strings to empty and lists to new empty lists, so new
 * objects can be read without null checks. Clone turns an existing line into a new record that
 * shares no child collections with the source.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class MalKabulFisSatiri : KayitBilgisi
    {
        public int Id { get; set; }
        public int FisId { get; set; }
        public int? SiparisERPId { get; set; }
        public int? SiparisSatiriERPId { get; set; }
        public int? IrsaliyeSatiriERPId { get; set; }
        public bool FisAltSatiri { get; set; }
        public short SiraNo { get; set; }
        public MalKabulFisSatiriTuru Tur { get; set; }
        public KaliteKontrolDurumu KaliteKontrolDurumu { get; set; }
        public int UrunId { get; set; }

        /// <summary>
        /// Required with AllowEmptyStrings = true rejects only null, so the constructor's empty
        /// default passes validation; MaxLength still caps the length, for example at most 25
        /// characters for Kod.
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
        /// Plain [Required] rejects empty strings, so the constructor's empty default for AmbarAdi
        /// must be replaced with a non-empty value before validation succeeds.
        /// </summary>
        [Required]
        [MaxLength(51)]
        public string AmbarAdi { get; set; }

        [Required(AllowEmptyStrings = true)]
        [MaxLength(24)]
        public string GirisIzlemeNumarasi { get; set; }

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
        /// Guid is also plain [Required] and starts empty, so it must be filled before validation;
        /// Clone fills it with a new uppercase GUID string of 36 characters, within the 100 limit.
        /// </summary>
        [Required]
        [MaxLength(100)]
        public string Guid { get; set; }

        /// <summary>
        /// Navigation to the parent record; the constructor leaves it null, and FisId carries the
        /// parent key on its own.
        /// </summary>
        public MalKabulFisi Fis { get; set; }
        public List<MalKabulFisSatiriSeriLot> SeriLotlar { get; set; }
        public List<MalKabulFisSatiriKontrol> Kontroller { get; set; }
        public List<KaliteKontrolFormGirisiBaglanti> KaliteKontrolGirisleri { get; set; }

        /// <summary>
        /// Pre-filling every string and collection lets callers append children or read text fields
        /// at once, with no null checks.
        /// </summary>
        public MalKabulFisSatiri()
        {
            Kod = string.Empty;
            Aciklama = string.Empty;
            Aciklama2 = string.Empty;
            Aciklama3 = string.Empty;
            Birim = string.Empty;
            VaryantKodu = string.Empty;
            AmbarAdi = string.Empty;
            SatirAciklamasi = string.Empty;
            GirisIzlemeNumarasi = string.Empty;
            HareketOzelKodu = string.Empty;
            HareketOzelKodu2 = string.Empty;
            SatisElemaniKodu = string.Empty;
            Guid = string.Empty;
            this.Fis = null;
            SeriLotlar = new List<MalKabulFisSatiriSeriLot>();
            Kontroller = new List<MalKabulFisSatiriKontrol>();
            KaliteKontrolGirisleri = new List<KaliteKontrolFormGirisiBaglanti>();
        }

        /// <summary>
        /// Returns true only when Tur is Malzeme or Promosyon; every other MalKabulFisSatiriTuru
        /// value gives false.
        /// </summary>
        public bool StokSatiriMi()
        {
            var tur = Tur;
            return tur == MalKabulFisSatiriTuru.Malzeme || tur == MalKabulFisSatiriTuru.Promosyon;
        }

        /// <summary>
        /// Produces a line meant to be saved as a new record: it keeps all scalar values,
        /// quantities and prices plus FisId and Fis, but gets a fresh key, a fresh Guid and empty
        /// child lists.
        /// </summary>
        public MalKabulFisSatiri Clone()
        {
            // MemberwiseClone copies only references, so without the reassignments below the clone
            // would share the same list objects with the source, and adding to one would change
            // the other.
            var clone = (MalKabulFisSatiri)MemberwiseClone();
            // Resetting Id to 0 keeps the clone from carrying the source line's key.
            clone.Id = 0;
            clone.Guid = System.Guid.NewGuid().ToString().ToUpper();
            clone.SeriLotlar = new List<MalKabulFisSatiriSeriLot>();
            clone.Kontroller = new List<MalKabulFisSatiriKontrol>();
            clone.KaliteKontrolGirisleri = new List<KaliteKontrolFormGirisiBaglanti>();
            return clone;
        }
    }

    /// <summary>
    /// KontrolNo is plain [Required], so the empty default must be replaced with a non-empty value
    /// of up to 100 characters before validation passes.
    /// </summary>
    public class MalKabulFisSatiriKontrol
    {
        public int Id { get; set; }
        public int MalKabulFisSatiriId { get; set; }

        [Required]
        [MaxLength(100)]
        public string KontrolNo { get; set; }
        public DateTime Tarih { get; set; }

        public MalKabulFisSatiri MalKabulFisSatiri { get; set; }

        public MalKabulFisSatiriKontrol()
        {
            KontrolNo = string.Empty;
            this.MalKabulFisSatiri = null;
        }
    }

    /// <summary>
    /// Each row ties a quantity of one serial or lot code to an ERP stock place and, optionally, a
    /// SELNOTIA stock place; parent lines hold these rows in SeriLotlar.
    /// </summary>
    public class MalKabulFisSatiriSeriLot
    {
        public int Id { get; set; }
        public int MalKabulFisSatiriId { get; set; }
        public int MalzemeId { get; set; }
        public int ERPStokYeriId { get; set; }

        [Required(AllowEmptyStrings = true)]
        [MaxLength(101)]
        public string ERPStokYeriKodu { get; set; }
        /// <summary>
        /// Only the SELNOTIA stock place is optional; ERPStokYeriId is a non-nullable int and
        /// always holds a value, 0 by default.
        /// </summary>
        public int? SELNOTIAStokYeriId { get; set; }
        public int SeriLotId { get; set; }
        public short SeriLotTuru { get; set; }

        [Required(AllowEmptyStrings = true)]
        [MaxLength(101)]
        public string SeriLotKodu { get; set; }
        public int GirisStokFisSatiriId { get; set; }
        public int GirisSeriLotHareketiId { get; set; }
        public int BirimId { get; set; }
        public double Miktar { get; set; }

        [Required(AllowEmptyStrings = true)]
        [MaxLength(24)]
        public string GirisIzlemeNumarasi { get; set; }
        public DateTime SonKullanmaTarihi { get; set; }

        public MalKabulFisSatiri MalKabulFisSatiri { get; set; }
        public StokYeri SELNOTIAStokYeri { get; set; }
        /// <summary>
        /// This class has no key for this navigation; the link is kept on the other side through
        /// MalzemeIzlemeHareketi.MalKabulFisSatiriSeriLotId.
        /// </summary>
        public MalzemeIzlemeHareketi MalzemeIzlemeHareketi { get; set; }

        public MalKabulFisSatiriSeriLot()
        {
            ERPStokYeriKodu = string.Empty;
            SeriLotKodu = string.Empty;
            GirisIzlemeNumarasi = string.Empty;
            this.MalKabulFisSatiri = null;
            this.MalzemeIzlemeHareketi = null;
        }
    }
}
