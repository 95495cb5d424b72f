using SOLRETOR.VELNONIX.ApplicationCore.Utils;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    /// <summary>
    /// One package built from a header, mapped to TANIMLIPAKETV2. Icerikler and Olculer are public
    /// fields without column attributes; they carry the package's contents and measurements
    /// alongside the row, and their link to it is by TPID.
    /// </summary>
    [Table("TANIMLIPAKETV2")]
    public class TANIMLIPAKETV2 
    {
        /// <summary>
        /// Paket İçeriği
        /// </summary>
        public List<TANIMLIPAKETV2ICERIK> Icerikler;

        /// <summary>
        /// Paket Ölçü ve Limitler Listesi
        /// </summary>
        public List<TANIMLIPAKETV2OLCU> Olculer;

        /// <summary>
        /// Tanımlı Paket ID
        /// </summary>
        [Column("ID")]
        public int ID { get; set; }

        /// <summary>
        /// Modül
        /// </summary>
        [Column("MODUL")]
        public TanimliPaketModul MODUL { get; set; }

        /// <summary>
        /// Ana Referans
        /// </summary>
        [Column("ANAREF")]
        public int ANAREF { get; set; }

        /// <summary>
        /// Referans Tablo Türü
        /// </summary>
        [Column("TUR")]
        public TanimliPaketV2ReferansTuru TUR { get; set; }

        /// <summary>
        /// Tablo Referans ID
        /// </summary>
        [Column("REF")]
        public int REF { get; set; }

        /// <summary>
        /// Tanımlı Paket Başlık ID
        /// </summary>
        [Column("TPBID")]
        public int TPBID { get; set; }

        /// <summary>
        /// Malzeme ID
        /// </summary>
        [Column("MALZEMEID")]
        public int MALZEMEID { get; set; }

        /// <summary>
        /// Malzeme Kodu
        /// </summary>
        [Required]
        [MaxLength(25)]
        [Column("MALZEMEKOD")]
        public string MALZEMEKOD { get; set; }

        /// <summary>
        /// Malzeme Açıklaması
        /// </summary>
        [Required]
        [MaxLength(100)]
        [Column("MALZEMEACK")]
        public string MALZEMEACK { get; set; }

        /// <summary>
        /// Paket Türü
        /// </summary>
        [Column("PAKETLEME_TURU")]
        public TanimliPaketV2PaketlemeTuru PAKETLEME_TURU { get; set; }

        /// <summary>
        /// Paket ID
        /// </summary>
        [Column("PAKETID")]
        public int PAKETID { get; set; }

        /// <summary>
        /// Paket
        /// </summary>
        [Required]
        [MaxLength(250)]
        [Column("PAKET")]
        public string PAKET { get; set; }

        /// <summary>
        /// Paket Barkod
        /// </summary>
        [Required]
        [MaxLength(50)]
        [Column("PAKETBARKOD")]
        public string PAKETBARKOD { get; set; }

        /// <summary>
        /// Birim
        /// </summary>
        [Required]
        [MaxLength(100)]
        [Column("PAKETBIRIM")]
        public string PAKETBIRIM { get; set; }

        /// <summary>
        /// Parça Miktarı
        /// </summary>
        [Column("PARCAMIKTARI")]
        public int PARCAMIKTARI { get; set; }

        /// <summary>
        /// Parça Malzeme Miktarı
        /// </summary>
        [Column("PAKETMALZEMEMIKTARI")]
        public int PAKETMALZEMEMIKTARI { get; set; }

        /// <summary>
        /// Paket Kontrol Edildi de mi?
        /// </summary>
        [Column("KONTROLEDILDIMI")]
        public bool KONTROLEDILDIMI { get; set; }

        /// <summary>
        /// Kontrol Miktarı
        /// </summary>
        [Column("KONTROLMIKTARI")]
        public double KONTROLMIKTARI { get; set; }

        public TANIMLIPAKETV2()
        {
            // Both lists start empty rather than null, so callers can add contents or measurements
            // to a fresh package and loop over them without a null check.
            Icerikler = new List<TANIMLIPAKETV2ICERIK>();
            Olculer = new List<TANIMLIPAKETV2OLCU>();
        }
    }

    /// <summary>
    /// Header row for predefined packages of one material, mapped to TANIMLIPAKETV2BASLIK. Packages
    /// made from it point back through TPBID, which holds this header's ID.
    /// </summary>
    [Table("TANIMLIPAKETV2BASLIK")]
    public class TANIMLIPAKETV2BASLIK
    {
        /// <summary>
        /// Tanımlı Paketler
        /// </summary>
        public List<TANIMLIPAKETV2> TanimliPaketler;

        /// <summary>
        /// Tanımlı Paket Kayıt ID
        /// </summary>
        [Column("ID")]
        public int ID { get; set; }

        /// <summary>
        /// Modül
        /// </summary>
        [Column("MODUL")]
        public TanimliPaketModul MODUL { get; set; }

        /// <summary>
        /// Ana Referans
        /// </summary>
        [Column("ANAREF")]
        public int ANAREF { get; set; }

        /// <summary>
        /// Referans Tablo Türü
        /// </summary>
        [Column("TUR")]
        public TanimliPaketV2ReferansTuru TUR { get; set; }

        /// <summary>
        /// Tablo Referans ID
        /// </summary>
        [Column("REF")]
        public int REF { get; set; }

        /// <summary>
        /// Malzeme ID
        /// </summary>
        [Column("MALZEMEID")]
        public int MALZEMEID { get; set; }

        /// <summary>
        /// Malzeme Kodu
        /// </summary>
        [Required]
        [MaxLength(25)]
        [Column("MALZEMEKOD")]
        public string MALZEMEKOD { get; set; }

        /// <summary>
        /// Malzeme Açıklaması
        /// </summary>
        [Required]
        [MaxLength(100)]
        [Column("MALZEMEACK")]
        public string MALZEMEACK { get; set; }

        /// <summary>
        /// Miktar
        /// </summary>
        [Column("MIKTAR")]
        public double MIKTAR { get; set; }

        /// <summary>
        /// Referans Birim ID
        /// </summary>
        [Column("BIRIMREF")]
        public int BIRIMREF { get; set; }

        /// <summary>
        /// Birim
        /// </summary>
        [Required]
        [MaxLength(25)]
        [Column("BIRIM")]
        public string BIRIM { get; set; }

        /// <summary>
        /// Düzenlenecek Paket Miktarı
        /// </summary>
        [Column("DUZENLENECEK_PAKET_MIKTARI")]
        public int DUZENLENECEK_PAKET_MIKTARI { get; set; }

        /// <summary>
        /// Paketleme Türü
        /// </summary>
        [Column("PAKETLEME_TURU")]
        public TanimliPaketV2PaketlemeTuru PAKETLEME_TURU { get; set; }

        /// <summary>
        /// Paketteki Parça Miktarı
        /// </summary>
        [Column("PARCA_MIKTARI")]
        public int PARCA_MIKTARI { get; set; }

        /// <summary>
        /// Toplam Miktar (Paketteki Parça Miktarı * Paket Miktarı)
        /// </summary>
        [Column("TOPLAM_MIKTAR")]
        public int TOPLAM_MIKTAR { get; set; }

        /// <summary>
        /// Varsayılan İçerik Türü
        /// </summary>
        [Column("VARSAYILAN_ICERIK_TURU")]
        public TanimliPaketV2VarsayilanIcerikTuru VARSAYILAN_ICERIK_TURU { get; set; }

        /// <summary>
        /// Starts the package list empty so it can be appended to or looped over directly after
        /// construction.
        /// </summary>
        public TANIMLIPAKETV2BASLIK()
        {
            TanimliPaketler = new List<TANIMLIPAKETV2>();
        }

        /// <summary>
        /// Builds an unsaved package that copies the header's module, references, material and
        /// packaging type, and sets TPBID to this header's ID. ID must therefore be assigned before
        /// calling, or the new package links to header 0. Package name, barcode and quantities stay
        /// at their defaults for the caller to fill.
        /// </summary>
        public TANIMLIPAKETV2 YeniTanimliPaketOlustur()
        {
            var yeniTanimliPaket = new TANIMLIPAKETV2()
            {
                MODUL = this.MODUL,
                ANAREF = this.ANAREF,
                TUR = this.TUR,
                REF = this.REF,
                TPBID = this.ID,
                MALZEMEID = this.MALZEMEID,
                MALZEMEKOD = this.MALZEMEKOD,
                MALZEMEACK = this.MALZEMEACK,
                PAKETLEME_TURU = this.PAKETLEME_TURU,
                PAKETBIRIM = string.Empty
            };

            // PAKETBIRIM is the only string set to empty rather than left null, because it is
            // required. PAKET and PAKETBARKOD are also required and remain null until the caller
            // sets them.
            return yeniTanimliPaket;
        }
    }

    /// <summary>
    /// One content line of a package. TPBID and TPID tie it to both the header and the package, and
    /// the module, reference and type columns repeat the header's values.
    /// </summary>
    [Table("TANIMLIPAKETV2ICERIK")]
    public class TANIMLIPAKETV2ICERIK
    {
        /// <summary>
        /// Tanımlı Paket İçerik Kayıt ID
        /// </summary>
        [Column("ID")]
        public int ID { get; set; }

        /// <summary>
        /// Modül
        /// </summary>
        [Column("MODUL")]
        public TanimliPaketModul MODUL { get; set; }

        /// <summary>
        /// Ana Referans
        /// </summary>
        [Column("ANAREF")]
        public int ANAREF { get; set; }

        /// <summary>
        /// Referans Tablo Türü
        /// </summary>
        [Column("TUR")]
        public TanimliPaketV2ReferansTuru TUR { get; set; }

        /// <summary>
        /// Tablo Referans ID
        /// </summary>
        [Column("REF")]
        public int REF { get; set; }

        /// <summary>
        /// Tanımlı Paket Başlık ID
        /// </summary>
        [Column("TPBID")]
        public int TPBID { get; set; }

        /// <summary>
        /// Tanımlı Paket ID
        /// </summary>
        [Column("TPID")]
        public int TPID { get; set; }

        /// <summary>
        /// İçerik
        /// </summary>
        [Required]
        [MaxLength(500)]
        [Column("ICERIK")]
        public string ICERIK { get; set; }

        /// <summary>
        /// Açıklama
        /// </summary>
        [Required]
        [MaxLength(250)]
        [Column("ACK")]
        public string ACK { get; set; }

        /// <summary>
        /// Miktar
        /// </summary>
        [Column("MIKTAR")]
        public double MIKTAR { get; set; }
    }

    /// <summary>
    /// One measurement or limit of a package. DEGER is kept as text of up to 100 characters, so
    /// numeric limits are parsed by whoever reads them.
    /// </summary>
    [Table("TANIMLIPAKETV2OLCU")]
    public class TANIMLIPAKETV2OLCU
    {
        /// <summary>
        /// Tanımlı Paket İçerik Kayıt ID
        /// </summary>
        [Column("ID")]
        public int ID { get; set; }

        /// <summary>
        /// Modül
        /// </summary>
        [Column("MODUL")]
        public TanimliPaketModul MODUL { get; set; }

        /// <summary>
        /// Ana Referans
        /// </summary>
        [Column("ANAREF")]
        public int ANAREF { get; set; }

        /// <summary>
        /// Referans Tablo Türü
        /// </summary>
        [Column("TUR")]
        public TanimliPaketV2ReferansTuru TUR { get; set; }

        /// <summary>
        /// Tablo Referans ID
        /// </summary>
        [Column("REF")]
        public int REF { get; set; }

        /// <summary>
        /// Tanımlı Paket Başlık ID
        /// </summary>
        [Column("TPBID")]
        public int TPBID { get; set; }

        /// <summary>
        /// Tanımlı Paket ID
        /// </summary>
        [Column("TPID")]
        public int TPID { get; set; }

        /// <summary>
        /// ÖlçüID
        /// </summary>
        [Column("OLCUID")]
        public int OLCUID { get; set; }

        /// <summary>
        /// Ölçü/Limit Türü
        /// </summary>
        [Column("OLCUTURU")]
        public OlcuTuru OLCUTURU { get; set; }

        /// <summary>
        /// Ölçü/Limit Değeri
        /// </summary>
        [Required]
        [MaxLength(100)]
        [Column("DEGER")]
        public string DEGER { get; set; }
    }
}
