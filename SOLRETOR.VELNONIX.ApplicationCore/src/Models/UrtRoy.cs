using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    /// <summary>
    /// Rota operasyon hareketlerini tutan sınıf
    /// </summary>
    [Table("URTROY")]
    public class UrtRoy
    {

        [Column("ID")]
        public int Id { get; set; }
        [Column("URTREF")]
        public int UretimId { get; set; }
        [Column("ROTAID")]
        public int RotaId { get; set; }
        [Column("ROTANO")]
        public int RotaNo { get; set; }
        [MaxLength(100)]
        [Column("ROTA")]
        public string RotaAdi { get; set; }
        [Column("OPRSSIRA")]
        public int OperasyonSirasi { get; set; }
        [Column("OPRSID")]
        public int OperasyonId { get; set; }
        [Column("OPRSNO")]
        public int OperasyonNo { get; set; }
        [MaxLength(100)]
        [Column("OPRS")]
        public string OperasyonAdi { get; set; }
        [Column("ISTSEC")]
        public short ISTSEC { get; set; }
        [Column("ISTID")]
        public int IstasyonId { get; set; }
        [Column("ISTNO")]
        public int IstasyonNo { get; set; }
        [MaxLength(100)]
        [Column("IST")]
        public string IstasyonAdi { get; set; }
        /// <summary>
        /// Kept apart from StatuId; both columns are mapped and neither is derived from the other
        /// here.
        /// </summary>
        [Column("DRM")]
        public OperasyonDurumu Durum { get; set; }
        /// <summary>
        /// Stored as a short code; the values it may take are not set by this class.
        /// </summary>
        [Column("START")]
        public short IstasyondaGoruntulenmeTuru { get; set; }
        /// <summary>
        /// Operatör bilgisayara giriş yaptığı zaman set edilir. Giriş yaptığı bilgisayar Operasyonun yapıldığı istasyon olmalıdır.
        /// Yani istasyon adı ile bilgisayar adı aynı olmalıdır.
        /// </summary>
        [Column("STARTDATE")]
        public DateTime IstasyondaGoruntulenmeTarihi { get; set; }
        /// <summary>
        /// Üretim operasyonu hareketin dakika bilgisi
        /// </summary>
        [Column("SURE")]
        public int SURE { get; set; }
        [Column("OPRTREF")]
        public int OPRTREF { get; set; }
        /// <summary>
        /// Operatör Id.leri
        /// operatör id.leri birleştirip virgül ile ayırıp bir listeye atar
        /// </summary>
        [Column("OPRTLST")]
        public string OperatorIdleri { get; set; }
        [Column("ISLEM")]
        public UretimIslemTuru Islem { get; set; }
        /// <summary>
        /// Operasyonun planlanan süresinin gün bölümü
        /// </summary>
        [Column("SUREGUN")]
        public int SureGun { get; set; }
        /// <summary>
        /// Operasyonun planlanan süresinin saat bölümü
        /// </summary>
        [Column("SURESAAT")]
        public int SureSaat { get; set; }
        /// <summary>
        /// Operasyonun planlanan süresinin dakika bölümü
        /// </summary>
        [Column("SUREDAKIKA")]
        public int SureDakika { get; set; }
        /// <summary>
        /// Operasyonun planlanan süresinin saniye bölümü
        /// </summary>
        [Column("SURESANIYE")]
        public int SureSaniye { get; set; }
        /// <summary>
        /// Operasyon statü no - 1 Bekliyor, 2 Devam ediyor, 3 Durduruldu, 4 Tamamlandı
        /// </summary>
        [Column("STATU")]
        public int? StatuId { get; set; }
        /// <summary>
        /// Operasyon Başlatıldı zamanı
        /// </summary>
        [Column("BASLANGIC")]
        public DateTime BaslangicTarihi { get; set; }
        /// <summary>
        /// Operasyon bitiş zamanı
        /// </summary>
        [Column("BITIS")]
        public DateTime BitisTarihi { get; set; }
        /// <summary>
        /// Operasyon için açıklama
        /// </summary>
        [MaxLength(8000)]
        [Column("TARIF")]
        public string TarifIcerik { get; set; }
        /// <summary>
        /// Operasyon Tarif Id
        /// </summary>
        [Column("TARIFID")]
        public int? TarifId { get; set; }
        /// <summary>
        /// Üretim vardiya Id
        /// </summary>
        [Column("VARID")]
        public string VardiyaId { get; set; }
        /// <summary>
        /// Sistemde özel olarak işaretlenmiş üretimlere miktar bağlama
        /// </summary>
        [MaxLength(40)]
        [Column("MIKTARBAGILACK")]
        public string MIKTARBAGILACK { get; set; }
        /// <summary>
        /// Short flag column kept next to PartnerNo and PartnerOperatorAdi.
        /// </summary>
        [Column("PARTNERVM")]
        public short PARTNERVM { get; set; }
        [Column("PARTNERNO")]
        public int? PartnerNo { get; set; }
        [MaxLength(100)]
        [Column("PARTNEROPRTAD")]
        public string PartnerOperatorAdi { get; set; }
        /// <summary>
        /// 1 süreç devam ediyorsa onay gelmediği sürece operasyonu bitiremezsiniz, 0 ise dilediğiniz zaman operasyonu bitirebilirsiniz.
        /// </summary>
        [Column("SURECDEVAMONAY")]
        public short SurecDevamOnay { get; set; }
        /// <summary>
        /// Üretimim referansı verildiğinde üretime ana üretim ataması yapar.
        /// Bir başka deyişle bu üretimin revize edilmiş halidir.
        /// </summary>
        [Column("REVIZEREF")]
        public int RevizeReferansi { get; set; }
        /// <summary>
        /// Teknik ekiplere gözükecek açıklama
        /// </summary>
        [Column("EXACK")]
        public string ExtraAciklama { get; set; }


        public Uretim Uretim { get; set; }
        public Rota Rota { get; set; }
        public Istasyon Istasyon { get; set; }
        public Operasyon Operasyon { get; set; }
        public TARIF Tarif { get; set; }
        /// <summary>
        /// Work order movements of this operation record.
        /// </summary>
        public List<IsEmriDurumHareketi> Hareketler { get; set; }
        /// <summary>
        /// Dispatch records tied to this operation record.
        /// </summary>
        public List<IsEmriMalzemeHareketi> SevkHareketleri { get; set; }
        public List<ProsesKaliteKontrolFormGirisi> ProsesKaliteKontrolFormGirisleri { get; set; }

        /// <summary>
        /// Collections start empty so callers can add to them or loop over them without a null
        /// check.
        /// </summary>
        public UrtRoy()
        {
            Hareketler = new List<IsEmriDurumHareketi>();
            SevkHareketleri = new List<IsEmriMalzemeHareketi>();
            ProsesKaliteKontrolFormGirisleri = new List<ProsesKaliteKontrolFormGirisi>();
        }

        /// <summary>
        /// Builds the planned duration from its four parts. TimeSpan carries overflow over, so 0
        /// days, 25 hours, 90 minutes gives 1.02:30:00. A total past the TimeSpan range throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public TimeSpan PlanlananSureAl()
        {
            return new TimeSpan(SureGun, SureSaat, SureDakika, SureSaniye);
        }

        /// <summary>
        /// Operasyonu yapan operatörlerin referanslarını birleştirip liste olarak geri dönderir.
        /// </summary>
        /// <returns></returns>
        public List<int> OperatorReferanslariniAl()
        {
            // Null, empty or blank input gives a one-item list holding 0, never an empty list, so
            // callers always get at least one element. Otherwise empty pieces such as in "3,,5"
            // are dropped, and a piece that is not an integer makes Convert.ToInt32 throw
            // FormatException. Surrounding spaces, as in "3, 5", still parse.
            return string.IsNullOrWhiteSpace(OperatorIdleri)
                ? new int[1].ToList()
                : OperatorIdleri
                .Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Where(x => !string.IsNullOrWhiteSpace(x))
                .Select(x => Convert.ToInt32(x))
                .ToList();
        }

    }
}
