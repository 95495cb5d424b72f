using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using SOLRETOR.VELNONIX.ApplicationCore.Configuration;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    /// <summary>
    /// Üretim Yönetimi içerisinde yer alan Üretim Ana kayıtlarını temsil eden sınıf.
    /// </summary>
    [Table("URETIM")]
    public class Uretim
    {
        /// <summary>
        /// Üretim Id
        /// </summary>
        [Column("ID")]
        public Int32 Id { get; set; }

        /// <summary>
        /// Firma No Bilgisi
        /// </summary>
        [MaxLength(10)]
        [Column("FIRMNR")]
        public String FirmaNo { get; set; }

        /// <summary>
        /// Üretim Durumu
        /// 0 - Normal
        /// 2 - Kapalı
        /// 3 - Sisteme girilmiş ve mamüller oluşmuş
        /// </summary>
        [Column("DRM")]
        public UretimDurumu Durum { get; set; }
        
        /// <summary>
        /// Üretimin Üretim Numarasını tutan property
        /// </summary>
        [MaxLength(25)]
        [Column("UNO")]
        public String UretimNo { get; set; }

        /// <summary>
        /// Üretimin Belge Numarasını tutan property
        /// </summary>
        [MaxLength(100)]
        [Column("BNO")]
        public String BelgeNo { get; set; }

        /// <summary>
        /// Altın Dökümcülükte kullanılan Üretim Rapor Açıklaması
        /// Normalde tek satır olup eğer karakter sayısı arttırılacaksa burası kullanılmalıdır ve diğer açıklamalara boş String verilmelidir.
        /// </summary>
        [MaxLength(200)]
        [Column("UACK")]
        public String UretimAciklamasi { get; set; }

        /// <summary>
        /// Sadece ERP Fişi Açıklama Satırı için kullanılarken
        /// FORM'daki Üretim Açıklama 1. açıklama satırı için kullanılacak alan.
        /// </summary>
        [MaxLength(50)]
        [Column("ACK2")]
        public String UretimAciklamasi2 { get; set; }

        /// <summary>
        /// Sadece ERP Fişi Açıklama Satırı için kullanılarken
        /// FORM'daki Üretim Açıklama 1. açıklama satırı için kullanılacak alan.
        /// </summary>
        [MaxLength(50)]
        [Column("ACK3")]
        public String UretimAciklamasi3 { get; set; }

        /// <summary>
        /// Sadece ERP Fişi Açıklama Satırı için kullanılarken
        /// FORM'daki Üretim Açıklama 1. açıklama satırı için kullanılacak alan.
        /// </summary>
        [MaxLength(50)]
        [Column("ACK4")]
        public String UretimAciklamasi4 { get; set; }

        /// <summary>
        /// Sadece ERP Fişi Açıklama Satırı için kullanılmak üzere Altın Dökümcülükteki Üretim Raporunu kopyala Açıklama alanından başlangıçtan 50 karakteri alır.
        /// </summary>
        [NotMapped]
        public String ErpFisUretimAciklamasi
        {
            // Computed on every read and marked NotMapped, so there is no column behind it and
            // assigning to it is impossible; the value always follows UretimAciklamasi.
            get
            {
                // The result is at most 50 characters, the width of the ERP slip description line,
                // taken from the start of the 200-character report text. Math.Min keeps Substring
                // in range when the text is shorter: a 30-character description comes back whole,
                // while a 120-character one is cut to its first 50 characters. When
                // UretimAciklamasi is null, the null-conditional call yields null and the final
                // coalesce turns it into String.Empty, so callers never receive null here.
                return UretimAciklamasi?.Substring(0, Math.Min(50, UretimAciklamasi?.Length ?? 0)) ?? String.Empty;
            }
        }
        
        /// <summary>
        /// Üretim Giriş Tarihi Bilgisi Property'si
        /// </summary>
        [Column("TARIH")]
        public DateTime KayitTarihi { get; set; }

        /// <summary>
        /// Üretim İşleme Başlangıç Tarihi Bilgisi Property'si
        /// </summary>
        [Column("BTARIH")]
        public DateTime BaslangicTarihi { get; set; }

        /// <summary>
        /// Üretim İşlemlerinin Başlangıç Saati
        /// Bu alan 'hh:mm' olarak tutulacak.
        /// Üretimde normalde Başlangıç Tarihi ve Saat Bilgisi Birleştirilip BaslangicTarihi Alanına Atanmalı! Böylece KapanisSaati Silinebilmeli!
        /// </summary>
        [Obsolete("Bu alan yerine başlangıç tarihi ve saati tek bir DateTime olarak başlangıc tarihine kaydedilecek")]
        [MaxLength(10)]
        [Column("BSAAT")]
        public String BaslangicSaati { get; set; }

        /// <summary>
        /// Üretim İşlemlerinin Bitiş Tarihi Bilgisi Property'si
        /// </summary>
        [Column("ETARIH")]
        public DateTime BitisTarihi { get; set; }

        /// <summary>
        /// Üretim İşlemlerinin Bitiş Saati Bilgisi Property'si
        /// Bu alan 'hh:mm' olarak tutulacak.
        /// Üretimde normalde Bitiş Tarihi ve Saat Bilgisi Birleştirilip BitisTarihi Alanına Atanmalı! Böylece BitisSaati Silinebilmeli!
        /// </summary>
        [Obsolete("Bu alan yerine bitiş tarihi ve saati tek bir DateTime olarak bitiş tarihine kaydedilecek")]
        [MaxLength(10)]
        [Column("ESAAT")]
        public String BitisSaati { get; set; }

        /// <summary>
        /// Terminin Kullanildigi Programlarda Terminin Giris Tarihi Yerine
        /// Teslim Tarihi Istendigi Icin
        /// </summary>
        [Column("TTARIH")]
        public DateTime TerminTarihi { get; set; }

        /// <summary>
        /// Üretimde Kullanılan Reçeteyi Üretimle İlişkilendiren Referans Id Property'si
        /// </summary>
        [MaxLength(25)]
        [Column("RREF")]
        public String ReceteId { get; set; }

        /// <summary>
        /// Üretimde Kullanılan Reçeteyi Numarasını Gösteren property
        /// </summary>
        [MaxLength(25)]
        [Column("RKOD")]
        public String ReceteKodu { get; set; }

        /// <summary>
        /// Üretimde Kullanılan Reçetenin Açıklaması/Tanımı
        /// </summary>
        [MaxLength(200)]
        [Column("RACK")]
        public String ReceteAciklamasi { get; set; }

        /// <summary>
        /// Ana Ürün Stok Kodu
        /// </summary>
        [MaxLength(25)]
        [Column("RMKOD")]
        public String RMKOD { get; set; }

        /// <summary>
        /// Hammadde Tanımı
        /// </summary>
        [MaxLength(150)]
        [Column("RMACK")]
        public String RMACK { get; set; }

        /// <summary>
        /// Malzeme Birim Seti Id
        /// </summary>
        [Column("MBRSET")]
        public Nullable<Int32> MBRSET { get; set; }

        /// <summary>
        /// Malzeme Birim Ödev Id
        /// </summary>
        [Column("MBREF")]
        public Nullable<Int32> MBREF { get; set; }

        /// <summary>
        /// Malzeme Birimleri ile ilgili index bilgisi
        /// </summary>
        [MaxLength(25)]
        [Column("MBIRIM")]
        public String MBIRIM { get; set; }

        /// <summary>
        /// Ana Ürün'ün Birim Fiyatı
        /// </summary>
        [Column("MFIYAT")]
        public Nullable<Double> MFIYAT { get; set; }

        /// <summary>
        /// Malzeme Referani(ERP Id)
        /// </summary>
        [MaxLength(25)]
        [Column("RMREF")]
        public String RMREF { get; set; }

        /// <summary>
        /// Üretim İşyeri No
        /// </summary>
        [Column("INO")]
        public Int32 IsyeriNo { get; set; }

        /// <summary>
        /// Üretim İşyeri Açıklaması
        /// </summary>
        [MaxLength(150)]
        [Column("ISYERI")]
        public String Isyeri { get; set; }

        /// <summary>
        /// Üretimin Sarf / Fire Ambarını Gösteren Açıklama Alanı
        /// </summary>
        [MaxLength(150)]
        [Column("AMBAR")]
        public String SarfFireAmbari { get; set; }

        /// <summary>
        /// Üretim Ambar No
        /// </summary>
        [Column("ANO")]
        public Int32 UretimAmbarNo { get; set; }

        /// <summary>
        /// Üretimin Üretim'den Giriş Fişini girilirken kullanıcının seçtiği ambarı belirten açıklama alanı.
        /// </summary>
        [MaxLength(150)]
        [Column("UAMBAR")]
        public String UretimAmbari { get; set; }

        /// <summary>
        /// Üretimde Seçilen Reçetenin Ana Ürün Miktarı
        /// </summary>
        [Column("MIKTAR")]
        public Nullable<Double> Miktar { get; set; }

        /// <summary>
        /// Üretimde Hesaplanan Malzeme Karşılama Toplamı Bilgisi
        /// </summary>
        [Column("MALTOP")]
        public Nullable<Double> MaliyetMalzemeToplam { get; set; }

        /// <summary>
        /// Üretimde Hesaplanan Masraflar Karşılama Toplamı Bilgisi
        /// </summary>
        [Column("MASTOP")]
        public Nullable<Double> MaliyetMasrafToplam { get; set; }

        /// <summary>
        /// Üretimde Hesaplanan Genel Toplam Bilgisi
        /// </summary>
        [Column("GENTOP")]
        public Nullable<Double> MaliyetGenelToplam { get; set; }

        /// <summary>
        /// Üretimde Hesaplanan/Belirtilen Ek Maliyet Değeri Bilgisi
        /// </summary>
        [Obsolete("Bu alan ek maliyet tutarı için kullanılıyordu. Ek maliyet tutarı ayrı bir alanda (EkMaliyetToplam) tutuluyor. Bu alanın ileride kullanımının bırakılması planlanıyor.")]
        [Column("UTOP")]
        public Nullable<Double> EkMaliyet { get; set; }

        /// <summary>
        /// Üretimin Referans Verdiği Sipariş Numarası
        /// </summary>
        [MaxLength(25)]
        [Column("SIPNO")]
        public String SiparisNo { get; set; }

        /// <summary>
        /// Üretimin Referans Verdiği Cari Hesap Kodu
        /// </summary>
        [MaxLength(25)]
        [Column("CRKOD")]
        public String CariKod { get; set; }

        /// <summary>
        /// Üretimin Referans Verdiği Cari Hesap Ünvanı
        /// </summary>
        [MaxLength(150)]
        [Column("UNVAN")]
        public String CariUnvan { get; set; }

        /// <summary>
        /// Üretimden Çıkan SARF fişinin Bilgilerinin tutulacağı özel kod
        /// STOK_FISLERI - SATIR TUTARI SAYAC
        /// </summary>
        [MaxLength(10)]
        [Column("SOZKOD")]
        public String SarfFisiOzelKodu { get; set; }

        /// <summary>
        /// Üretimden Çıkan FİRE fişinin Bilgilerinin tutulacağı özel kod
        /// STOK_FISLERI - SATIR TUTARI SAYAC
        /// </summary>
        [MaxLength(10)]
        [Column("FOZKOD")]
        public String FireFisiOzelKodu { get; set; }

        /// <summary>
        /// Üretimden Üretim'e Giriş fişinin Bilgilerinin tutulacağı özel kod
        /// STOK_FISLERI - SATIR TUTARI SAYAC
        /// </summary>
        [MaxLength(10)]
        [Column("UOZKOD")]
        public String UretimdenGirisFisiOzelKodu { get; set; }
        
        /// <summary>
        /// Üretimden MUHSABEBE fişinin Bilgilerinin tutulacağı özel kod
        /// STOK_FISLERI - SATIR TUTARI SAYAC
        /// </summary>
        [MaxLength(10)]
        [Column("MOZKOD")]
        public String MuhasebeFisiOzelKodu { get; set; }

        /// <summary>
        /// Üretimden Çıkan SARF fişi yetki kodu
        /// </summary>
        [MaxLength(10)]
        [Column("SYKOD")]
        public String SarfFisiYetkiKodu { get; set; }

        /// <summary>
        /// Üretimden Çıkan FİRE fişi yetki kodu
        /// </summary>
        [MaxLength(10)]
        [Column("FYKOD")]
        public String FireFisiYetkiKodu { get; set; }

        /// <summary>
        /// Üretimden Üretim'e Giriş fişi yetki kodu
        /// </summary>
        [MaxLength(10)]
        [Column("UYKOD")]
        public String UretimdenGirisFisiYetkiKodu { get; set; }

        /// <summary>
        /// Üretimden MUHASEBE fişi yetki kodu
        /// </summary>
        [MaxLength(10)]
        [Column("MYKOD")]
        public String MuhasebeFisiYetkiKodu { get; set; }

        /// <summary>
        /// Hammadde'nin Üretiminin takip edebilmesi için benzersiz bir numara oluşturup KKYS'ye belge izleme numarası olarak kayıt edilmesi için kullanılıyor.
        /// </summary>
        [MaxLength(20)]
        [Column("DIZNO")]
        public String DokumanIzlemeNo { get; set; }

        // EK VERGI TUTAR HESAPLANSIN
        /// <summary>
        /// Hammadde Ek Vergi Parametre Bilgisini alan
        /// 0 - Hesaplanmasın
        /// 1 - Hesaplansın
        /// </summary>
        [Column("EVTH")]
        public Int16 EkVergiTutariHesaplansin { get; set; }

        //LOGO FIS OLUSTURULSUN MU

        /// <summary>
        /// Hammadde ERP Fiş İşlendi Bilgisi
        /// 0 - İşlenmemiş
        /// 1 - İşlenmiş
        /// 2 - VELNONIX dışarıda bir ERP Firmasıyla çalışan kullanıcılar için sarf malzemelerini muhasebeleştirirken yapılan fişin Gelir-Gider tipinde işlendiğini belirtmek için kullanılan seçenek. Özellikle müşteri bir "meta" malzeme gönderiyorsa, bunu muhasebede maliyet olarak muhasebeleştirmek yerine, Gelir-Gider tipinde bir fiş kesip maliyeti gidere yükleyip Gelir-Gider tipini çalıştırmak gerekiyor.
        /// 3 - Harici ERP Firmasıyla Fiş oluştururken belirtilen Özkod ile Yoklama yapıldıktan sonra bulunursa farklı bir Fiş Kesim metodu kullanmak için tasarlanan yeni seçenek
        /// </summary>
        [Column("LFIS")]
        public Int16 ERPFisiIslendi { get; set; }

        /// <summary>
        /// A.O.'lardan hangileri bu rapor ile gruplanarak çalıştırılacak... 
        /// GRNO null olabilir fakat Code-first ile entity'nin gösterilirken Required olması gerektiği için eklenmiştir.
        /// </summary>
        [Required]
        [MaxLength(500)]
        [Column("GRNO")]
        public String GrupNo { get; set; }

        /// <summary>
        /// Sarf Fişinin Muhasebe Karşı Hesabı olarak ERP'ye gönderilecek hesap referansı
        /// </summary>
        [Column("MKHREF")]
        public Nullable<Int32> MuhasebeKarsiHesapId { get; set; }

        /// <summary>
        /// Sarf fişinin Muhasebe Karşı Hesabı Kodu
        /// </summary>
        [MaxLength(25)]
        [Column("MKHKOD")]
        public String MuhasebeKarsiHesapKodu { get; set; }

        /// <summary>
        /// Sarf fişinin Muhasebe Karşı Hesabı Açıklaması
        /// </summary>
        [MaxLength(100)]
        [Column("MKHACK")]
        public String MuhasebeKarsiHesapAciklamasi { get; set; }

        /// <summary>
        /// UYNT alanı
        /// </summary>
        [Column("UYNT")]
        public Nullable<Int16> UYNT { get; set; }

        /// <summary>
        /// Proje Kodunu alan PRJ alanı
        /// </summary>
        [MaxLength(101)]
        [Column("PRJ")]
        public String ProjeKodu { get; set; }

        /// <summary>
        /// Fabrika referans bilgisini alan FBR alanı
        /// </summary>
        [MaxLength(150)]
        [Column("FBR")]
        public String Fabrika { get; set; }

        /// <summary>
        /// Teklif Numarasını alan TEKLIFKOD alanı
        /// </summary>
        [MaxLength(50)]
        [Column("TEKLIFKOD")]
        public String TeklifNo { get; set; }

        /// <summary>
        /// Toplam Maliyet Tutarının Dolar Cinsinden Karşılığını alan USDTOP alanı
        /// </summary>
        [Column("USDTOP")]
        public Nullable<Double> MaliyetToplamDoviz { get; set; }

        /// <summary>
        /// Toplam Maliyet tutarının Euro Cinsinden Karşılığını alan EURTOP alanı
        /// </summary>
        [Column("EURTOP")]
        public Nullable<Double> MaliyetToplamEURO { get; set; }

        /// <summary>
        /// Üretim paribirimini alan alan
        /// </summary>
        [Column("PRTIP")]
        public Nullable<Int16> ParaBirimiTur { get; set; }

        /// <summary>
        /// Üretim dövizini alan Index alanı
        /// </summary>
        [Column("DTUR")]
        public Nullable<Int16> DovizTuru { get; set; }

        /// <summary>
        /// Üretim esnasında çalışılan doviz kurunu alan INDEX alanı
        /// </summary>
        [Column("DKUR")]
        public Nullable<Double> DovizKuru { get; set; }

        /// <summary>
        /// Ambar fiş kesim bilgisini alan
        /// 0 - Kesilmeyecek
        /// 1 - Kesilecek
        /// </summary>
        [Column("AMBFIS")]
        public Nullable<Int16> AMBFIS { get; set; }

        /// <summary>
        /// Teklif Birimi'nin ProjeId'sini alan alan
        /// </summary>
        [Column("TEKLIFREF")]
        public Nullable<Int32> TeklifId { get; set; }

        /// <summary>
        /// Fire Hariç Sarfların Toplam Miktarını alan
        /// </summary>
        [Column("SARFMIK")]
        public Nullable<Double> SarfToplamMiktari { get; set; }

        /// <summary>
        /// Ek maliyet toplam tutarı bilgisini alan
        /// </summary>
        [Column("EKTOP")]
        public Nullable<Double> EkMaliyetToplam { get; set; }

        /// <summary>
        /// İlgili Üretimde kullanılan Reçetenin üretim tarihindeki tarih aralığındaki Mamul Versiyonu
        /// </summary>
        [Column("MALREF")]
        public Nullable<Int16> MALREF { get; set; }

        /// <summary>
        /// Özel Kod 1 Alanı.
        /// SolretorKullanici tablosunda bu filtrelemeyi destekleyecek alan oluşturuldukça
        /// Bu özelliğin çalıştırılabilmesi için gerekli alanlar entity class'ına eklenmeli.
        /// </summary>
        [MaxLength(50)]
        [Column("OZKOD1")]
        public String OzelKod1 { get; set; }

        /// <summary>
        /// Özel Kod 2 Alanı
        /// SolretorKullanici tablosunda bu filtrelemeyi destekleyecek alan oluşturuldukça
        /// Bu özelliğin çalıştırılabilmesi için gerekli alanlar entity class'ına eklenmeli.
        /// </summary>
        [MaxLength(50)]
        [Column("OZKOD2")]
        public String OzelKod2 { get; set; }

        /// <summary>
        /// Özel Kod 3 Alanı.
        /// SolretorKullanici tablosunda bu filtrelemeyi destekleyecek alan oluşturuldukça
        /// Bu özelliğin çalıştırılabilmesi için gerekli alanlar entity class'ına eklenmeli.
        /// </summary>
        [MaxLength(50)]
        [Column("OZKOD3")]
        public String OzelKod3 { get; set; }

        /// <summary>
        /// Çıkış kontrol birimini alan alan
        /// 1 - Ağırlık (Varsayılan)
        /// 2 - Adet
        /// 3 - KG / Ağırlık Kontrol
        /// 4 - Metre
        /// </summary>
        [Column("KONTROLBIRIMI")]
        public UretimKontrolBirimi CikisKontrolBirimi { get; set; }

        /// <summary>
        /// Üretimi Kendi Projesine Bağlamak için StokSiparisleri veritabanı üzerinde gerekli alanlara denk gelen referansları tutan alan
        /// </summary>
        [Column("RSTSIPREF")]
        public Nullable<Int32> SOLRETORProjeId { get; set; }

        /// <summary>
        /// Üretimin statüsünü gösteren, SOLRETORStatu tablosu index'ini tutan alan
        /// </summary>
        [Column("STATU")]
        public Nullable<Int32> StatuId { get; set; }

        /// <summary>
        /// Üretim miktar hesaplama birimini tutan alan
        /// </summary>
        [Column("MIKTAR_HESAP_BIRIMI")]
        public MamulMiktarHesaplamaBirimi MiktarHesaplamaBirimi { get; set; }

        /// <summary>
        /// Ek Açıklamanın tutulduğu alan
        /// </summary>
        [MaxLength(250)]
        [Column("EKACK")]
        public String EkAciklama { get; set; }

        /// <summary>
        /// Önceki veriler(ardiyeler, hareketler, sarf, fire) varsa değiştirilmiş semanın veritabanı tutulur.
        /// </summary>
        [MaxLength(50)]
        [Column("DOSYAVT")]
        public String DosyaVeritabani { get; set; }

        /// <summary>
        /// Depo Kontrol Alanı
        /// </summary>
        [Column("DEPOKONTROL")]
        public Int16 DepoKontrol { get; set; }

        /// <summary>
        /// Etiket Tasarım Referans Alanı
        /// </summary>
        [MaxLength(200)]
        [Column("ETIKET_TASARIM_ID")]
        public String EtiketTasarimReferanslari { get; set; }

        /// <summary>
        /// KK Formu Referans Alanı
        /// </summary>
        [MaxLength(200)]
        [Column("KKFORMID")]
        public String KaliteKontrolFormReferanslari { get; set; }

        /// <summary>
        /// Etiket Açıklama Satırları
        /// </summary>
        [Column("ETIKET_ACK")]
        public String EtiketAciklamaSatirlari { get; set; }

        /// <summary>
        /// Tarif
        /// </summary>
        [MaxLength(8000)]
        [Column("TARIF")]
        public String Tarif { get; set; }

        /// <summary>
        /// Üretim Planlama Durumu
        /// </summary>
        [Column("PDRM")]
        public Nullable<UretimPlanlamaDurumu> PlanlamaDurumu { get; set; }

        /// <summary>
        /// Üretim Türü Properties
        /// </summary>
        [Column("URETIMTURU")]
        public Nullable<VarsayilanUretimTuru> UretimTuru { get; set; }

        /// <summary>
        /// Mamul Sarf Hesaplama Türü 
        /// </summary>
        [Column("MAMULSARFHESAP")]
        public Nullable<Int32> MamulSarfHesaplamaTuru { get; set; }

        /// <summary>
        /// Müşteri Sipariş Numarası
        /// </summary>
        [MaxLength(50)]
        [Column("MUSSIPNO")]
        public String MusteriSiparisNumarasi { get; set; }

        /// <summary>
        /// Ana Üretim Referansı
        /// </summary>
        [Column("ANAURETIMID")]
        public Nullable<Int32> UstUretimId { get; set; }

        /// <summary>
        /// Self-reference to the parent production order carried by UstUretimId. A child points up
        /// to its parent and the parent may itself have a parent, so code that walks this chain
        /// upward has to stop at a null UstUretim. The constructor does not create it; it stays
        /// null until it is assigned or loaded.
        /// </summary>
        public Uretim UstUretim { get; set; }

        /// <summary>
        /// Ana Üretim Numarası
        /// </summary>
        [MaxLength(25)]
        [Column("ANAURETIMNO")]
        public String AnaUretimNo { get; set; }
        
        /// <summary>
        /// Ardiyedeki Hareketlerin bu kaydın özelinde neden Ardiyeye taşındığını gösterir özel kod tutulacak.
        /// Örnek olara FORM üzerinde e-posta gönderirken bu hareket özel koder 'MAIL GÖNDERİMİ'' olarak kaydedilir ve
        /// Mail'in kaynağındaki(FORM'daki) Ardiyede bulunan hareket bu kodu taşır.
        /// ERP'De(burada bir sorun görünmüyor) bu kod Ardiye hareketindeki'(ÖZELKOD-4) alanına yazılacak.
        /// </summary>
        [MaxLength(100)]
        [Column("HRKTOZELKOD")]
        public String HareketOzelKodu { get; set; }

        /// <summary>
        /// Üretimin değiştirilmesini _SOLRETORSaveTestGetir yordamında engelleyen alan
        /// </summary>
        [Column("DEGISTIR_KAYDET_ZORLA")]
        public Nullable<Boolean> DEGISTIR_KAYDET_ZORLA { get; set; }

        /// <summary>
        /// Kalite Kontrolün Durumu
        /// </summary>
        [Column("KALITEKONTROL")]
        public Nullable<Int16> KaliteKontrolZorunlulugu { get; set; }

        /// <summary>
        /// Kalite Kontrol Sonucu
        /// </summary>
        [Column("KALITEKONTROLSONUC")]
        public UretimKaliteKontrolSonucu KaliteKontrolSonuc { get; set; }

        /// <summary>
        /// İhracat Yapılıyor mu?
        /// </summary>
        [Column("IHRACATVARMI")]
        public Nullable<Boolean> IhracatYapiliyorMu { get; set; }

        /// <summary>
        /// İhracat Açıklaması Tutan alan
        /// </summary>
        [MaxLength(50)]
        [Column("IHRACATACK")]
        public String IhracatAciklamasi { get; set; }

        /// <summary>
        /// Malzemelerin mevcut miktarından ne kadarının üretime(WIP stoklara) rezerve edileceğini belirten alan.
        /// </summary>
        [Column("REZERVDURUM")]
        public Int16 RezerveDurumu { get; set; }

        /// <summary>
        /// Reçetenin onayını tutan BIT alan
        /// </summary>
        [Column("RECETEONAY")]
        public Boolean ReceteOnayi { get; set; }

        /// <summary>
        /// Mamul Sarf Hesaplama Yönünü tutan alan
        /// </summary>
        [Column("MAMULSARFHESAPSEC")]
        public MamulSarfHesaplamaYonu MamulSarfHesaplamaYonu { get; set; }

        /// <summary>
        /// Üretimden Giriş/Çıkış Esitlik Durumunu tutan alan
        /// </summary>
        [Column("UretimdenGirisCikisEsitlikDurum")]
        public UretimdenGirisCikisEsitlikDurumu UretimdenGirisCikisEsitlikDurumu { get; set; }

        /// <summary>
        /// Reçetenin altındaki tarif tanımlarını tutan alan
        /// </summary>
        [Column("TARIFID")]
        public Int32 TarifId { get; set; }

        /// <summary>
        /// Üretim İzleme No
        /// </summary>
        [MaxLength(21)]
        [Column("UretimIzlemeNo")]
        public String UretimIzlemeNo { get; set; }

        /// <summary>
        /// Üretim Dönem Numarası
        /// </summary>
        [Column("DonemNo")]
        public Int16 DonemNo { get; set; }

        /// <summary>
        /// Üretim Mamul Masraf Merkezi ID
        /// </summary>
        [Column("MamulMasrafMerkeziId")]
        public Int32 MamulMasrafMerkeziId { get; set; }

        /// <summary>
        /// Üretim Sarf Masraf Merkezi ID
        /// </summary>
        [Column("SarfMasrafMerkeziId")]
        public Int32 SarfMasrafMerkeziId { get; set; }

        /// <summary>
        /// Üretim Muhasebe Masraf Merkezi ID
        /// </summary>
        [Column("MuhasebeMasrafMerkeziId")]
        public Int32 MuhasebeMasrafMerkeziId { get; set; }

        /// <summary>
        /// Üretim Sıralama Numaraı
        /// </summary>
        [Column("SiralamaNo")]
        public Int32 SiralamaNo { get; set; }

        /// <summary>
        /// Navigation for StatuId. It is null when StatuId is null and is never created by the
        /// constructor, so callers must check it before reading through it.
        /// </summary>
        public Statu Statu { get; set; }

        /// <summary>
        /// Navigation for SOLRETORProjeId, with the same rule: it is null whenever that id is null
        /// and is not set by the constructor.
        /// </summary>
        public SOLRETORProje SOLRETORProje { get; set; }

        /// <summary>
        /// The product lines of this order. The list is created empty in the constructor, so a new
        /// instance can be iterated or added to without a null check. Loading or assigning the
        /// property can still replace the list.
        /// </summary>
        public List<UretimMamul> Mamuller { get; set; }

        /// <summary>
        /// The consumption lines of this order. As with Mamuller, the constructor starts it empty
        /// rather than null.
        /// </summary>
        public List<UretimSarf> Sarflar { get; set; }

        /// <summary>
        /// Üretime ait İş Emirleri.
        /// </summary>
        public List<IsEmri> IsEmirleri { get; set; }

        /// <summary>
        /// Üretimin Hareketleri
        /// </summary>
        public List<UretimHareketi> Hareketler { get; set; }

        /// <summary>
        /// Altın Döküm Sektöründe Kullanılmakta!
        /// Seri Lot Numaraları Ilgili Üretimde Takip Edilmeli İse Kullanılacak Class.
        /// </summary>
        public List<UretimSeriLot> UretimSeriLotlar { get; set; }

        /// <summary>
        /// Every string property that the constructor sets starts as String.Empty instead of null.
        /// Code that reads a fresh instance can call string methods on these without null checks,
        /// and GrupNo, marked Required, passes validation on a new object. Strings not listed here
        /// (FirmaNo, ReceteId, SarfFisiOzelKodu's neighbours excepted, ProjeKodu's neighbours
        /// excepted) such as FirmaNo and ReceteId still start as null. Numeric, date and enum
        /// fields keep their default values.
        /// </summary>
        public Uretim()
        {
            UretimNo = String.Empty;
            BelgeNo = String.Empty;
            UretimAciklamasi = String.Empty;
            UretimAciklamasi2 = String.Empty;
            UretimAciklamasi3 = String.Empty;
            UretimAciklamasi4 = String.Empty;
            // The obsolete start and end time strings are still initialised so that they are never
            // null, even though BaslangicTarihi and BitisTarihi are the fields meant to carry the
            // time of day.
            BaslangicSaati = String.Empty;
            BitisSaati = String.Empty;
            ReceteKodu = String.Empty;
            ReceteAciklamasi = String.Empty;
            RMKOD = String.Empty;
            RMACK = String.Empty;
            MBIRIM = String.Empty;
            RMREF = String.Empty;
            Isyeri = String.Empty;
            SarfFireAmbari = String.Empty;
            UretimAmbari = String.Empty;
            SiparisNo = String.Empty;
            CariKod = String.Empty;
            CariUnvan = String.Empty;
            SarfFisiOzelKodu = String.Empty;
            FireFisiOzelKodu = String.Empty;
            UretimdenGirisFisiOzelKodu = String.Empty;
            MuhasebeFisiOzelKodu = String.Empty;
            SarfFisiYetkiKodu = String.Empty;
            FireFisiYetkiKodu = String.Empty;
            UretimdenGirisFisiYetkiKodu = String.Empty;
            MuhasebeFisiYetkiKodu = String.Empty;
            DokumanIzlemeNo = String.Empty;
            GrupNo = String.Empty;
            MuhasebeKarsiHesapKodu = String.Empty;
            MuhasebeKarsiHesapAciklamasi = String.Empty;
            ProjeKodu = String.Empty;
            Fabrika = String.Empty;
            TeklifNo = String.Empty;
            OzelKod1 = String.Empty;
            OzelKod2 = String.Empty;
            OzelKod3 = String.Empty;
            EkAciklama = String.Empty;
            DosyaVeritabani = String.Empty;
            EtiketTasarimReferanslari = String.Empty;
            KaliteKontrolFormReferanslari = String.Empty;
            EtiketAciklamaSatirlari = String.Empty;
            Tarif = String.Empty;
            MusteriSiparisNumarasi = String.Empty;
            AnaUretimNo = String.Empty;
            HareketOzelKodu = String.Empty;
            IhracatAciklamasi = String.Empty;
            UretimIzlemeNo = String.Empty;

            // UretimTuru is nullable, but a new instance starts as StandartUretim, so null only
            // appears when it is set explicitly or read back that way from storage.
            UretimTuru = VarsayilanUretimTuru.StandartUretim;
            Mamuller = new List<UretimMamul>();
            Sarflar = new List<UretimSarf>();
            IsEmirleri = new List<IsEmri>();
            Hareketler = new List<UretimHareketi>();
            UretimSeriLotlar = new List<UretimSeriLot>();
        }

        /// <summary>
        /// Firma No property'si bilgisinin short bir tipe convert edip return yapan metot.
        /// FirmaNo String olarak mapliyor.
        /// </summary>
        /// <returns></returns>
        public Int16 FirmaNoAl()
        {
            // Int16.Parse throws ArgumentNullException when FirmaNo is null, which is its state on
            // a fresh instance because the constructor does not initialise it. It throws
            // FormatException for an empty or non-numeric string and OverflowException for values
            // outside -32768..32767. For example, "5" returns 5, while "40000" throws even though
            // it fits within the 10-character limit. The exceptions reach the caller unchanged.
            return Int16.Parse(this.FirmaNo);
        }
    }
}
