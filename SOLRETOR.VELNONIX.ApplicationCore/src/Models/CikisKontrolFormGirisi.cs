using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    /// <summary>
    /// Çıkış kontrol formuna girilen özel giriş bilgilerini temsil eder
    /// </summary>
    [Table("KONTROLFORM")]
    public class CikisKontrolFormGirisi
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("FORMTANIMREF")]
        public int CikisKontrolFormuId { get; set; }

        [Column("TUR")]
        public CikisKontrolFormGirisiTuru Tur { get; set; }

        /// <summary>
        /// Tur'e göre kullanım:
        ///   Operator         -> FttUye.Id
        ///   Malzeme          -> CARI_MAL.LOGICALREF
        ///   KargoFirmasi     -> KARGOFIRMA.Id
        ///   Plaka            -> KARGOPLAKA.Id
        ///   Sofor            -> KARGOSOFOR.Id
        ///   Shiplist         -> Shiplist.Id
        ///   Konteyner        -> KARGONAKLIYE.Id
        ///   SeriNumarasi     -> STD.Id
        ///   BatchNumarasi    -> STD.Id
        /// </summary>
        [Column("UREF")]
        public int KayitId { get; set; }

        /// <summary>
        /// Manuel girilen açıklama alanı
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [MaxLength(250)]
        [Column("ACK")]
        public string Aciklama { get; set; }

        /// <summary>
        /// Kargo irsaliye numarası
        /// </summary>
        [MaxLength(25)]
        [Column("KARGO_IRSALIYENO")]
        public string KargoIrsaliyeNo { get; set; }

        /// <summary>
        /// Kargo firma adı
        /// </summary>
        [MaxLength(100)]
        [Column("KARGO_FIRMA")]
        public string KargoFirma { get; set; }

        /// <summary>
        /// Kargo plaka
        /// </summary>
        [MaxLength(25)]
        [Column("KARGO_PLAKA")]
        public string KargoPlaka { get; set; }

        /// <summary>
        /// Kargo şoför adı
        /// </summary>
        [MaxLength(50)]
        [Column("KARGO_SOFOR")]
        public string KargoSofor { get; set; }

        /// <summary>
        /// Kargo net ağırlık
        /// </summary>
        [Column("KARGO_NET_AGIRLIK")]
        public double? KargoNetAgirlik { get; set; }

        /// <summary>
        /// Kargo brüt ağırlık
        /// </summary>
        [Column("KARGO_BRUT_AGIRLIK")]
        public double? KargoBrutAgirlik { get; set; }

        /// <summary>
        /// Kargo kap bilgisi (kutu sayısı)
        /// </summary>
        [Column("KARGO_KAP_BILGISI")]
        public int? KargoKapBilgisi { get; set; }

        /// <summary>
        /// Kargo detay açıklaması
        /// </summary>
        [MaxLength(250)]
        [Column("KARGO_ACK")]
        public string KargoAciklama { get; set; }

        /// <summary>
        /// Oluşturan (operator)
        /// </summary>
        [Column("OLUSTURAN")]
        public int OlusturanId { get; set; }

        /// <summary>
        /// Oluşturma tarihi
        /// </summary>
        [Column("OLUS_TRH")]
        public System.DateTime OlusturmaTarihi { get; set; }

        /// <summary>
        /// Değiştiren (operator)
        /// </summary>
        [Column("DEGISTIREN")]
        public int? DegistirenId { get; set; }

        /// <summary>
        /// Değiştirme tarihi
        /// </summary>
        [Column("DEGIS_TRH")]
        public System.DateTime? DegistirmeTarihi { get; set; }

        /// <summary>
        /// Navigation matched through CikisKontrolFormuId, which is stored in the FORMTANIMREF
        /// column.
        /// </summary>
        public CikisKontrolFormu CikisKontrolFormu { get; set; }

        /// <summary>
        /// Olusturan and Degistiren are navigations for OlusturanId and DegistirenId. Degistiren
        /// stays null until the entry is edited.
        /// </summary>
        public Kullanici Olusturan { get; set; }

        public Kullanici Degistiren { get; set; }

        /// <summary>
        /// The text fields start empty rather than null. The nullable weight and box count stay
        /// null until entered.
        /// </summary>
        public CikisKontrolFormGirisi()
        {
            Aciklama = string.Empty;
            KargoIrsaliyeNo = string.Empty;
            KargoFirma = string.Empty;
            KargoPlaka = string.Empty;
            KargoSofor = string.Empty;
            KargoAciklama = string.Empty;
        }
    }
}
