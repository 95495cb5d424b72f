/*
 * Defines the numeric codes that the models use for status, type and module columns, as enums
 * backed by short (LDOCNUM_APPMODULE alone is backed by int). Where a Display attribute is
 * present, it gives the member its Turkish label. Alias members declared after a comment reuse an
 * earlier member's value, so the names used by different callers compile to the same number. No
 * alias carries a Display attribute. Because of the aliases, Enum.ToString or Enum.GetName on a
 * shared value may return any of its names, and GetNames and GetValues return one entry per name.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.Logo.Models
{
    /// <summary>
    /// The values have gaps (7 to 13, 15 to 19 and others) and there is no member for 0, so
    /// default(CLFLINE_TRCODE) and any skipped code print as a bare number. Each invoice name here
    /// is exactly 30 above its INVOICE_TRCODE counterpart, for example ToptanSatisFaturasi 38
    /// against 8, so casting between the two types changes the meaning.
    /// </summary>
    public enum CLFLINE_TRCODE : short
    {
        [Display(Name = "Nakit Tahsilatı")]
        NakitTahsilati = 1,
        [Display(Name = "Nakit Ödeme")]
        NakitOdeme = 2,
        [Display(Name = "Borç Dekontu")]
        BorcDekontu = 3,
        [Display(Name = "Alacak Dekontu")]
        AlacakDekontu = 4,
        [Display(Name = "Virman İşlemi")]
        VirmanIslemi = 5,
        [Display(Name = "Kur Farkı Fişi")]
        KurFarkiFisi = 6,
        [Display(Name = "Açılış Fişi")]
        AcilisFisi = 14,
        [Display(Name = "Gelen Havale")]
        GelenHavale = 20,
        [Display(Name = "Gönderilen Havale")]
        GonderilenHavale = 21,
        [Display(Name = "Banka Alınan Hizmet Faturası")]
        BankaAlinanHizmetFaturasi = 28,
        [Display(Name = "Satınalma Faturası")]
        SatinalmaFaturasi = 31,
        [Display(Name = "Perakende Satış İade Faturası")]
        PerakendeSatisIadeFaturasi = 32,
        [Display(Name = "Toptan Satış İade Faturası")]
        ToptanSatisIadeFaturasi = 33,
        [Display(Name = "Alınan Hizmet Faturası")]
        AlinanHizmetFaturasi = 34,
        [Display(Name = "Alınan Proforma Fatura")]
        AlinanProformaFatura = 35,
        [Display(Name = "Satınalma İade Faturası")]
        SatinalmaIadeFaturasi = 36,
        [Display(Name = "Perakende Satış Faturası")]
        PerakendeSatisFaturasi = 37,
        [Display(Name = "Toptan Satış Faturası")]
        ToptanSatisFaturasi = 38,
        [Display(Name = "Verilen Hizmet Faturası")]
        VerilenHizmetFaturasi = 39,
        [Display(Name = "Verilen Proforma Fatura")]
        VerilenProformaFatura = 40,
        [Display(Name = "Verilen Vade Farkı Faturası")]
        VerilenVadeFarkiFaturasi = 41,
        [Display(Name = "Alınan Vade Farkı Faturası")]
        AlinanVadeFarkiFaturasi = 42,
        [Display(Name = "Satınalma Fiyat Farkı Faturası")]
        SatinalmaFiyatFarkiFaturasi = 43,
        [Display(Name = "Satış Fiyat Farkı Faturası")]
        SatisFiyatFarkiFaturasi = 44,
        /// <summary>
        /// The spelling differs from INVOICE_TRCODE.MustahsilMakbuzu, but the +30 rule still holds:
        /// 26 there, 56 here.
        /// </summary>
        [Display(Name = "Müsthsil Makbuzu")]
        MusthsilMakbuzu = 56,
        [Display(Name = "Çek Girişi")]
        CekGirisi = 61,
        [Display(Name = "Senet Girişi")]
        SenetGirisi = 62,
        [Display(Name = "Çek Çıkış Cari Hesaba")]
        CekCikisCariHesaba = 63,
        [Display(Name = "Senet Çıkış Cari Hesaba")]
        SenetCikisCariHesaba = 64,
        [Display(Name = "Kredi Kartı Fişi")]
        KrediKartiFisi = 70,
        [Display(Name = "Kredi Kartı İade Fişi")]
        KrediKartiIadeFisi = 71,
        [Display(Name = "Firma Kredi Kartı Fişi")]
        FirmaKrediKartiFisi = 72,
        [Display(Name = "Firma Kredi Kartı İade Fişi")]
        FirmaKrediKartiIadeFisi = 73,
        // Other names used by the dispatch converters: retail and wholesale sales, their returns,
        // purchase and purchase return invoices.
        AlimFaturasi = PerakendeSatisFaturasi,
        SatisFaturasi = ToptanSatisFaturasi,
        Sales = PerakendeSatisIadeFaturasi,
        SalesReturned = ToptanSatisIadeFaturasi,
        /// <summary>
        /// These two aliases resolve to 31 and 36. A name lookup on 31 can therefore return
        /// SatinalmaFaturasi or PERAKENDE_SATIS_FATURASI, and only the first of these has a Display
        /// label.
        /// </summary>
        PERAKENDE_SATIS_FATURASI = SatinalmaFaturasi,
        Micar_ExportTransaction = SatinalmaIadeFaturasi
    }

    /// <summary>
    /// Has no Display attributes, so reading a DisplayAttribute for these members finds none.
    /// Default 0 is ToplamlarBazinda.
    /// </summary>
    public enum CLRNUMS_RISKCTRLTYPE : short
    {
        ToplamlarBazinda = 0,
        IslemlerBazinda = 1
    }

    /// <summary>
    /// The three values run from 0 to 2 in rising strictness, and default 0 is IslemeDevamEdilecek.
    /// </summary>
    public enum CLRNUMS_RISKOVER : short
    {
        IslemeDevamEdilecek = 0,
        KullaniciUyarilacak = 1,
        IslemDurdurulacak = 2
    }

    /// <summary>
    /// Uses 1, 3, 4 and 5, with no 2 and no 0. Malzeme and Cari have no Display label, while the
    /// two service codes do.
    /// </summary>
    public enum CRDACREF_TRCODE : short
    {
        Malzeme = 1,
        [Display(Name = "Alınan Hizmet")]
        AlinanHizmet = 3,
        [Display(Name = "Verilen Hizmet")]
        VerilenHizmet = 4,
        Cari = 5,
        // Other names used by callers in other parts for the same codes.
        StkDosyasi = Malzeme
    }

    /// <summary>
    /// The codes are not contiguous (0, 1, 20, 160). Any other stored number casts without error
    /// but has no name.
    /// </summary>
    public enum CURTYPE : short
    {
        [Display(Name = "Yerel Para Birimi")]
        YerelParaBirimi = 0,
        [Display(Name = "USD")]
        USD = 1,
        [Display(Name = "EUR")]
        EUR = 20,
        [Display(Name = "TRY")]
        TRY = 160,
        // Other names used by callers; Unknown is the explicit local currency code (TRY), which
        // callers treat like YerelParaBirimi.
        Yerel = YerelParaBirimi,
        /// <summary>
        /// Unknown is 160 and Yerel is 0, so Unknown == Yerel is false. A switch or comparison that
        /// means "local currency" has to handle 0 and 160 separately.
        /// </summary>
        Unknown = TRY,
        EURO = EUR,
        Euro = EUR
    }

    /// <summary>
    /// Runs from 0 to 4. The default value 0 is Oneri, so an unset status reads as a proposal.
    /// </summary>
    public enum DEMANDFICHE_STATUS : short
    {
        [Display(Name = "Öneri")]
        Oneri = 0,
        [Display(Name = "Onaylandı")]
        Onaylandi = 1,
        [Display(Name = "Karşılanıyor")]
        Karsilaniyor = 2,
        [Display(Name = "Karşılandı")]
        Karsilandi = 3,
        [Display(Name = "İptal")]
        Iptal = 4
    }

    /// <summary>
    /// The value 0 is the card payment, so an unset field reads as KrediKartiBankaKarti rather than
    /// Diger (4).
    /// </summary>
    public enum EARCHIVEDET_INTPAYMENTTYPE : short
    {
        [Display(Name = "Kredi Kartı / Banka Kartı")]
        KrediKartiBankaKarti = 0,
        [Display(Name = "EFT / Havale")]
        EFTHavale = 1,
        [Display(Name = "Kapıda Ödeme")]
        KapidaOdeme = 2,
        [Display(Name = "Ödeme Aracısı")]
        OdemeAracisi = 3,
        [Display(Name = "Diğer")]
        Diger = 4
    }

    /// <summary>
    /// There is no 0 member; default(EARCHIVEDET_SENDMOD) prints as "0".
    /// </summary>
    public enum EARCHIVEDET_SENDMOD : short
    {
        [Display(Name = "Kağıt")]
        Kagit = 1,
        [Display(Name = "Elektronik")]
        Elektronik = 2
    }

    /// <summary>
    /// The codes 0 to 6 are contiguous. Values 3 and 5 have the same labels as EINVOICESTATUS 15
    /// and 18, so the same label does not mean the same number across the two types.
    /// </summary>
    public enum EARCHIVESTATUS : short
    {
        [Display(Name = "E-Arşiv Faturası Oluşturulacak")]
        EArsivFaturasiOlusturulacak = 0,
        [Display(Name = "E-Arşiv Faturası Oluşturuldu")]
        EArsivFaturasiOlusturuldu = 1,
        [Display(Name = "Rapor Dosyasına Yazıldı")]
        RaporDosyasinaYazildi = 2,
        [Display(Name = "Sunucuya İletildi - İşlenmeyi Bekliyor")]
        SunucuyaIletildiIslenmeyiBekliyor = 3,
        [Display(Name = "GİB'e İletildi")]
        GIBeIletildi = 4,
        [Display(Name = "Sunucuda Hata Alındı")]
        SunucudaHataAlindi = 5,
        [Display(Name = "Sunucuda İmzalandı")]
        SunucudaImzalandi = 6
    }

    /// <summary>
    /// The codes 0 to 25 are contiguous with no aliases, so every value here has exactly one name
    /// and one label.
    /// </summary>
    public enum EINVOICESTATUS : short
    {
        [Display(Name = "GİB'e Gönderilecek")]
        GIBeGonderilecek = 0,
        [Display(Name = "Onaya Gönderildi")]
        OnayaGonderildi = 1,
        [Display(Name = "Onaylandı")]
        Onaylandi = 2,
        [Display(Name = "Paketlendi")]
        Paketlendi = 3,
        [Display(Name = "GİB'e Gönderildi")]
        GIBeGonderildi = 4,
        [Display(Name = "GİB'e Gönderilemedi")]
        GIBeGonderilemedi = 5,
        [Display(Name = "GİB'de İşlendi - Alıcıya İletilecek")]
        GIBdeIslendiAliciyaIletilecek = 6,
        [Display(Name = "GİB'de İşlenemedi")]
        GIBdeIslenemedi = 7,
        [Display(Name = "Alıcıya Gönderildi")]
        AliciyaGonderildi = 8,
        [Display(Name = "Alıcıya Gönderilemedi")]
        AliciyaGonderilemedi = 9,
        [Display(Name = "Alıcıda İşlendi - Başarıyla Tamamlandı")]
        AlicidaIslendiBasariylaTamamlandi = 10,
        [Display(Name = "Alıcıda İşlenemedi")]
        AlicidaIslenemedi = 11,
        [Display(Name = "Kabul Edildi")]
        KabulEdildi = 12,
        [Display(Name = "Reddedildi")]
        Reddedildi = 13,
        [Display(Name = "İade Edildi")]
        IadeEdildi = 14,
        [Display(Name = "Sunucuya İletildi - İşlenmeyi Bekliyor")]
        SunucuyaIletildiIslenmeyiBekliyor = 15,
        [Display(Name = "Sunucuda Mühürlendi")]
        SunucudaMuhurlendi = 16,
        [Display(Name = "Sunucuda Zarflandı")]
        SunucudaZarflandi = 17,
        [Display(Name = "Sunucuda Hata Alındı")]
        SunucudaHataAlindi = 18,
        [Display(Name = "Alındı")]
        Alindi = 19,
        [Display(Name = "Kabul Edildi - Yanıt Oluşturulmadı")]
        KabulEdildiYanitOlusturulmadi = 20,
        [Display(Name = "Reddedildi - Yanıt Oluşturulmadı")]
        ReddedildiYanitOlusturulmadi = 21,
        [Display(Name = "Sunucuya Gönderildi")]
        SunucuyaGonderildi = 22,
        [Display(Name = "Harici Yollardan İptal Edildi")]
        HariciYollardanIptalEdildi = 23,
        [Display(Name = "İrsaliye Yanıtı Alındı")]
        IrsaliyeYanitiAlindi = 24,
        [Display(Name = "Alındı - İrsaliye Yanıtı Oluşturuldu")]
        AlindiIrsaliyeYanitiOlusturuldu = 25
    }

    /// <summary>
    /// Runs from 1 to 10 with no 0 member.
    /// </summary>
    public enum EMFICHE_TRCODE : short
    {
        [Display(Name = "Açılış Fişi")]
        AcilisFisi = 1,
        [Display(Name = "Tahsil Fişi")]
        TahsilFisi = 2,
        [Display(Name = "Tediye Fişi")]
        TediyeFisi = 3,
        [Display(Name = "Mahsup Fişi")]
        MahsupFisi = 4,
        [Display(Name = "Özel Fiş")]
        OzelFis = 5,
        [Display(Name = "Kur Farkı Fişi")]
        KurFarkiFisi = 6,
        [Display(Name = "Kapanış Fişi")]
        KapanisFisi = 7,
        [Display(Name = "Enflasyon Muhasebesi Fişi")]
        EnflasyonMuhasebesiFisi = 8,
        [Display(Name = "Konsolidasyon Düzeltme Fişi")]
        KonsolidasyonDuzeltmeFisi = 9,
        [Display(Name = "TFRS Düzeltme Fişi")]
        TFRSDuzeltmeFisi = 10,
        // Other names used by the voucher converters, which all write journal (mahsup) vouchers.
        Mahsup = MahsupFisi,
        /// <summary>
        /// Value 4 has three names (MahsupFisi, Mahsup and MuhasebeMuavin), and ToString(4) may
        /// print any of them.
        /// </summary>
        MuhasebeMuavin = MahsupFisi
    }

    /// <summary>
    /// Default 0 is Artirilacak.
    /// </summary>
    public enum INVOICE_DECPRDIFF : short
    {
        [Display(Name = "Artırılacak")]
        Artirilacak = 0,
        [Display(Name = "Azaltılacak")]
        Azaltilacak = 1
    }

    /// <summary>
    /// Default 0 is KagitFatura, which shares its value with No and Null.
    /// </summary>
    public enum INVOICE_EINVOICE : short
    {
        [Display(Name = "Kağıt Fatura")]
        KagitFatura = 0,
        [Display(Name = "E-Fatura")]
        EFatura = 1,
        [Display(Name = "E-Arşiv")]
        EArsiv = 2,
        [Display(Name = "E-Arşiv (İnternet)")]
        EArsivInternet = 3,
        // Other names used by callers for the same codes.
        No = KagitFatura,
        Null = KagitFatura,
        EArsivFatura = EArsiv,
        AlmaFaturasi = EArsivInternet,
        CagriMerkezi = EArsivInternet,
        // Names used by the dispatch converters of other parts: e-invoice taxpayers get 1,
        // the others e-archive 2.
        EInvoice = EFatura,
        E_INVOICE = EFatura,
        E_FATURA_MUKELLEFI = EFatura,
        /// <summary>
        /// Value 1 carries six names (EFatura, EInvoice, E_INVOICE, E_FATURA_MUKELLEFI, Yes and
        /// Evet), and value 2 carries six as well, so parsing any of them gives the same number.
        /// Only EFatura and EArsiv have a Display label.
        /// </summary>
        Yes = EFatura,
        Evet = EFatura,
        EArchive = EArsiv,
        E_ARCHIVE = EArsiv,
        E_ARSIV_FATURA_MUKELLEFI = EArsiv,
        Hayir = EArsiv
    }

    /// <summary>
    /// Seciniz (0) is the default and carries a placeholder label; the real invoice types start at
    /// 1.
    /// </summary>
    public enum INVOICE_EINVOICETYP : short
    {
        [Display(Name = "Seçiniz")]
        Seciniz = 0,
        [Display(Name = "Özel Matrah")]
        OzelMatrah = 1,
        [Display(Name = "İstisna")]
        Istisna = 2,
        [Display(Name = "Araç Tescil")]
        AracTescil = 3,
        [Display(Name = "Tevkifat")]
        Tevkifat = 4,
        [Display(Name = "SGK")]
        SGK = 5
    }

    /// <summary>
    /// Only 1 and 2 are defined, with no 0. AMBAR__FISLERI here is 1, the same number it has in
    /// STFICHE_GRPCODE.
    /// </summary>
    public enum INVOICE_GRPCODE : short
    {
        [Display(Name = "Satın Alma Fatura")]
        SatinAlmaFaturasi = 1,
        [Display(Name = "Satış Fatura")]
        SatisFaturasi = 2,
        // Other names used by callers in other parts for the same codes.
        AMBAR__FISLERI = SatinAlmaFaturasi,
        Satinalmaiade = SatinAlmaFaturasi,
        FisKarti = SatisFaturasi,
        Sales = SatisFaturasi
    }

    public enum INVOICE_PROFILEID : short
    {
        [Display(Name = "Tanımsız")]
        Tanimsiz = 0,
        [Display(Name = "Temel Fatura")]
        TemelFatura = 1,
        [Display(Name = "Ticari Fatura")]
        TicariFatura = 2,
        // Other names used by callers for the unset profile.
        Null = Tanimsiz,
        /// <summary>
        /// Null and Seciniz both resolve to 0, which is also the default.
        /// </summary>
        Seciniz = Tanimsiz,
        // Other name used for the basic profile of an e-despatch detail.
        TEMEL_IRSALIYE = TemelFatura
    }

    /// <summary>
    /// The codes are 1 to 10, 13, 14 and 26. Each name also found in CLFLINE_TRCODE is 30 lower
    /// here (1→31, 13→43, 26→56). The 41 and 42 term-difference invoices have no code here.
    /// </summary>
    public enum INVOICE_TRCODE : short
    {
        [Display(Name = "Satınalma Faturası")]
        SatinalmaFaturasi = 1,
        [Display(Name = "Perakende Satış İade Faturası")]
        PerakendeSatisIadeFaturasi = 2,
        [Display(Name = "Toptan Satış İade Faturası")]
        ToptanSatisIadeFaturasi = 3,
        [Display(Name = "Alınan Hizmet Faturası")]
        AlinanHizmetFaturasi = 4,
        [Display(Name = "Alınan Proforma Fatura")]
        AlinanProformaFatura = 5,
        [Display(Name = "Satınalma İade Faturası")]
        SatinalmaIadeFaturasi = 6,
        [Display(Name = "Perakende Satış Faturası")]
        PerakendeSatisFaturasi = 7,
        [Display(Name = "Toptan Satış Faturası")]
        ToptanSatisFaturasi = 8,
        [Display(Name = "Verilen Hizmet Faturası")]
        VerilenHizmetFaturasi = 9,
        [Display(Name = "Verilen Proforma Fatura")]
        VerilenProformaFatura = 10,
        [Display(Name = "Satınalma Fiyat Farkı Faturası")]
        SatinalmaFiyatFarkiFaturasi = 13,
        [Display(Name = "Satış Fiyat Farkı Faturası")]
        SatisFiyatFarkiFaturasi = 14,
        [Display(Name = "Mustahsil Makbuzu")]
        MustahsilMakbuzu = 26,
        // Other names used by callers for the same codes: the given service invoice and its return
        // through the wholesale return invoice, and the two retail sales-side codes.
        HizmetFaturasi = VerilenHizmetFaturasi,
        HizmetİadeFaturasi = ToptanSatisIadeFaturasi,
        ToptanSatisPerakendeFaturasi = PerakendeSatisFaturasi,
        ToptanSatisLokalFaturasi = PerakendeSatisIadeFaturasi,
        // Names used by the dispatch converters: retail and wholesale sales, their returns,
        // purchase and purchase return invoices.
        AlimIadesiFaturasi = PerakendeSatisFaturasi,
        /// <summary>
        /// SatisFaturasi is 8 here and 38 in CLFLINE_TRCODE. The same holds for Sales (2 against
        /// 32) and SalesReturned (3 against 33).
        /// </summary>
        SatisFaturasi = ToptanSatisFaturasi,
        Sales = PerakendeSatisIadeFaturasi,
        SalesReturned = ToptanSatisIadeFaturasi,
        SATIN_ALMA_FATURASI = SatinalmaFaturasi,
        Satinalmaiade = SatinalmaIadeFaturasi
    }

    /// <summary>
    /// Default 0 is Tanimsiz, and no alias uses 0.
    /// </summary>
    public enum IOCODE : short
    {
        [Display(Name = "Tanımsız")]
        Tanimsiz = 0,
        [Display(Name = "Giriş")]
        Giris = 1,
        [Display(Name = "Ambardan Giriş")]
        AmbardanGiris = 2,
        [Display(Name = "Ambardan Çıkış")]
        AmbardanCikis = 3,
        [Display(Name = "Çıkış")]
        Cikis = 4,
        // Other names used by callers in other parts. Warehouse in/out (2, 3) do not count in the
        // stock statistics, hence the IstatistikDisi names.
        INCOMING = Giris,
        IOCODE_IN = Giris,
        Entry = Giris,
        WarehouseEntry = Giris,
        AmbarGiris = Giris,
        HepsiCikis = Cikis,
        Iocode = Cikis,
        Exit = Cikis,
        WarehouseExit = Cikis,
        AmbarCikis = Cikis,
        /// <summary>
        /// Both STFIO aliases resolve to 4, the same value as Cikis.
        /// </summary>
        STFIO_PROD_INPUT = Cikis,
        STFIO_COST_INPUT = Cikis,
        Gelir = AmbardanGiris,
        GirisIstatistikDisi = AmbardanGiris,
        Gider = AmbardanCikis,
        CikisIstatistikDisi = AmbardanCikis
    }

    /// <summary>
    /// The codes fall in three blocks (1–4, 10–13 and 20–21), and 0 is the default. The identifier
    /// TüketimMali contains ü and must be spelled that way in code and in parsed text.
    /// </summary>
    public enum ITEMS_CARDTYPE : short
    {
        [Display(Name = "")]
        Tanimsiz = 0,
        [Display(Name = "Ticari Mal")]
        TicariMal = 1,
        [Display(Name = "Karma Koli")]
        KarmaKoli = 2,
        [Display(Name = "Depozitolu Mal")]
        DepozitoluMal = 3,
        [Display(Name = "Sabit Kıymet")]
        SabitKiymet = 4,
        [Display(Name = "Hammadde")]
        Hammadde = 10,
        [Display(Name = "Yarımamul")]
        Yarimamul = 11,
        [Display(Name = "Mamul")]
        Mamul = 12,
        [Display(Name = "Tüketim Malı")]
        TüketimMali = 13,
        [Display(Name = "Genel Malzeme Sınıfı")]
        GenelMalzemeSinifi = 20,
        [Display(Name = "Tablolu Malzeme Sınıfı")]
        TabloluMalzemeSinifi = 21
    }

    /// <summary>
    /// Runs from day (0) to year (3), so default 0 is Gun.
    /// </summary>
    public enum ITEMS_SHELFDATE : short
    {
        [Display(Name = "Gün")]
        Gun = 0,
        [Display(Name = "Hafta")]
        Hafta = 1,
        [Display(Name = "Ay")]
        Ay = 2,
        [Display(Name = "Yıl")]
        Yil = 3
    }

    /// <summary>
    /// Codes 1 to 3 have the same numbers and names as SERILOTN_SLTYPE 1 to 3. Only this type
    /// defines 0 (no tracking).
    /// </summary>
    public enum ITEMS_TRACKTYPE : short
    {
        [Display(Name = "İzleme Yapılmıyor")]
        IzlemeYapilmiyor = 0,
        [Display(Name = "Lot Numarası")]
        LotNumarasi = 1,
        [Display(Name = "Seri Numarası")]
        SeriNumarasi = 2,
        [Display(Name = "Seri Grubu")]
        SeriGrubu = 3,
        // Other names used by callers in other parts for the same codes.
        Yok = IzlemeYapilmiyor,
        LotNoTakip = LotNumarasi,
        SeriNoTakip = SeriNumarasi,
        Serial = SeriNumarasi
    }

    /// <summary>
    /// This is the only enum in the file backed by int, so reading or writing it means converting
    /// to or from int rather than short. Codes 35 and 44 to 51 are the e-document modules.
    /// </summary>
    public enum LDOCNUM_APPMODULE : int
    {
        [Display(Name = "Satınalma (İrsaliye)")]
        SatinalmaIrsaliye = 3,
        [Display(Name = "Satınalma (Fatura)")]
        SatinalmaFatura = 4,
        [Display(Name = "Satış (İrsaliye)")]
        SatisIrsaliye = 6,
        [Display(Name = "Satış (Fatura)")]
        SatisFatura = 7,
        [Display(Name = "E-Fatura")]
        EFatura = 35,
        [Display(Name = "E-Arşiv Faturası")]
        EArsivFaturasi = 44,
        [Display(Name = "E-Arşiv (İnternet) Faturası")]
        EArsivInternetFaturasi = 45,
        [Display(Name = "E-İrsaliye")]
        EIrsaliye = 46,
        [Display(Name = "E-Müstahsil")]
        EMustahsil = 47,
        [Display(Name = "E-SMM")]
        ESMM = 48,
        [Display(Name = "E-Fatura (İhracat)")]
        EFaturaIhracat = 49,
        [Display(Name = "E-Arşiv Faturası (İhracat)")]
        EArsivFaturasiIhracat = 50,
        [Display(Name = "E-Arşiv (İnternet) Faturası (İhracat)")]
        EArsivInternetFaturasiIhracat = 51
    }

    /// <summary>
    /// Has no 0 member. The defined codes are 4 to 7, 10, 61 and 62.
    /// </summary>
    public enum MODULENR : short
    {
        [Display(Name = "Fatura")]
        Fatura = 4,
        [Display(Name = "Cari Hesap Fişi")]
        CariHesapFisi = 5,
        [Display(Name = "Çek/Senet Bordrosu")]
        CekSenetBordrosu = 6,
        [Display(Name = "Banka Fişi")]
        BankaFisi = 7,
        [Display(Name = "Kasa İşlemi")]
        KasaIslemleri = 10,
        [Display(Name = "Cari Hesaba Çek İadesi")]
        CariHesabaCekIadesi = 61,
        [Display(Name = "Cari Hesaba Senet İadesi")]
        CariHesabaSenetIadesi = 62,
        // Lines written by account slips (CLFICHE) carry the account slip module number.
        FISLER = CariHesapFisi,
        // Other names used by the dispatch converters for invoice account lines.
        INVOICE = Fatura,
        /// <summary>
        /// INVOICE and Invoice differ only by case and both resolve to 4, so a case-insensitive
        /// parse is unambiguous here.
        /// </summary>
        Invoice = Fatura,
        Modul4 = Fatura,
        St = Fatura
    }

    /// <summary>
    /// The codes are 1, 2 and 4, with no 0 and no 3, and the type has no Flags attribute, so a
    /// combined number such as 6 prints as "6".
    /// </summary>
    public enum ORFICHE_STATUS : short
    {
        [Display(Name = "Öneri")]
        Oneri = 1,
        [Display(Name = "Sevk Edilemez")]
        SevkEdilemez = 2,
        [Display(Name = "Sevk Edilebilir")]
        SevkEdilebilir = 4
    }

    /// <summary>
    /// Here 1 is the sales order and 2 the purchase order. That is the reverse of PRCLIST_PTYPE and
    /// INVOICE_GRPCODE, where 1 is purchase and 2 is sales.
    /// </summary>
    public enum ORFICHE_TRCODE : short
    {
        [Display(Name = "Satış Siparişi")]
        SatisSiparis = 1,
        [Display(Name = "Satınalma Siparişi")]
        SatinalmaSiparis = 2
    }

    /// <summary>
    /// Codes 0 to 8, then 10 and 11; there is no 9.
    /// </summary>
    public enum ORFLINE_LINETYPE : short
    {
        [Display(Name = "Malzeme")]
        Malzeme = 0,
        [Display(Name = "Promosyon")]
        Promosyon = 1,
        [Display(Name = "İndirim")]
        Indirim = 2,
        [Display(Name = "Masraf")]
        Masraf = 3,
        [Display(Name = "Hizmet")]
        Hizmet = 4,
        [Display(Name = "Depozito")]
        Depozito = 5,
        [Display(Name = "Karma Koli")]
        KarmaKoli = 6,
        [Display(Name = "Karma Koli Satırı")]
        KarmaKoliSatiri = 7,
        [Display(Name = "Sabit Kıymet")]
        SabitKiymet = 8,
        [Display(Name = "Malzeme Sınıfı")]
        MalzemeSinifi = 10,
        [Display(Name = "Fason")]
        Fason = 11,
        // Other names used by callers for the line types whose STOCKREF points to an item card
        // (the repository joins ITEMS for 0, 1, 5 and 6), in code order.
        Normal = Malzeme,
        PerakendeSalis = Promosyon,
        Maci = Depozito,
        IthalatSiparisi = KarmaKoli,
        /// <summary>
        /// This alias block resolves in turn to 0, 1, 5, 6 and 7.
        /// </summary>
        Gider = KarmaKoliSatiri,
        // Other names used by the order converters: discount lines, and expense lines that hang
        // on a material line.
        Iskonto = Indirim,
        /// <summary>
        /// All three discount aliases resolve to 2, and KosulAciklama to 3.
        /// </summary>
        IskontoYuzdeOrani = Indirim,
        IskontoNetServis = Indirim,
        KosulAciklama = Masraf
    }

    /// <summary>
    /// Runs from 2 to 7 with no 0 or 1, and has no Display attributes.
    /// </summary>
    public enum PERDOC_INFOTYP : short
    {
        SatinalmaSiparisi = 2,
        SatinalmaIrsaliyesi = 3,
        SatinalmaFaturasi = 4,
        SatisSiparisi = 5,
        SatisIrsaliyesi = 6,
        SatisFaturasi = 7
    }

    /// <summary>
    /// Default 0 is Haric, so an unset flag reads as excluding VAT.
    /// </summary>
    public enum PRCLIST_INCVAT : short
    {
        [Display(Name = "Hariç")]
        Haric = 0,
        [Display(Name = "Dahil")]
        Dahil = 1
    }

    /// <summary>
    /// Has no 0 member; 1 is purchase and 2 is sales.
    /// </summary>
    public enum PRCLIST_PTYPE : short
    {
        [Display(Name = "Satın Alma")]
        SatinAlma = 1,
        [Display(Name = "Satış")]
        Satis = 2
    }

    /// <summary>
    /// Has no 0 member, so default(SERILOTN_SLTYPE) prints as "0". Codes 1 to 3 match
    /// ITEMS_TRACKTYPE.
    /// </summary>
    public enum SERILOTN_SLTYPE : short
    {
        [Display(Name = "Lot Numarası")]
        LotNumarasi = 1,
        [Display(Name = "Seri Numarası")]
        SeriNumarasi = 2,
        [Display(Name = "Seri Grubu")]
        SeriGrubu = 3,
        // Other names used by callers in other parts. YokKapandi marks serial numbers, which are
        // closed once their quantity reaches zero.
        Lot = LotNumarasi,
        SERILOTN_SLTYPE_LOT = LotNumarasi,
        SLTYP_INVLOT = LotNumarasi,
        Seri = SeriNumarasi,
        SeriNo = SeriNumarasi,
        SERILOTN_SLTYPE_SERI = SeriNumarasi,
        SLTYP_INVSERIAL = SeriNumarasi,
        SERIAL_NUMBER = SeriNumarasi,
        /// <summary>
        /// Value 2 now has seven names (SeriNumarasi, Seri, SeriNo, SERILOTN_SLTYPE_SERI,
        /// SLTYP_INVSERIAL, SERIAL_NUMBER and YokKapandi), so Enum.GetName(2) may return any of
        /// them.
        /// </summary>
        YokKapandi = SeriNumarasi
    }

    /// <summary>
    /// The codes are 1, 2, 4 and 10, with no Display attributes and no 0 member.
    /// </summary>
    public enum SPECODES_CODETYPE : short
    {
        OzelKod = 1,
        YetkiKodu = 2,
        MalzemeGrupKodu = 4,
        MalzemeFiyatKartiGrupKodu = 10
    }

    /// <summary>
    /// Runs from 1 to 3 with no 0 member.
    /// </summary>
    public enum STFICHE_GRPCODE : short
    {
        [Display(Name = "Satınalma İrsaliyesi")]
        SatinalmaIrsaliyesi = 1,
        [Display(Name = "Satış İrsaliyesi")]
        SatisIrsaliyesi = 2,
        [Display(Name = "Diğer Malzeme Fişi")]
        DigerMalzemeFisi = 3,
        // Other names used by the slip converters of other parts.
        AMBAR__FISLERI = SatinalmaIrsaliyesi,
        Satinalmairsaliyesi = SatinalmaIrsaliyesi,
        FisKarti = SatisIrsaliyesi,
        Sales = SatisIrsaliyesi,
        /// <summary>
        /// Value 3 has seven names counting DigerMalzemeFisi, and all of them parse to the same
        /// number.
        /// </summary>
        HAREKET = DigerMalzemeFisi,
        PerakendeSatisFisi = DigerMalzemeFisi,
        Sevk = DigerMalzemeFisi,
        UretimFisi = DigerMalzemeFisi,
        STFGROUP_PRODUCTION_INPUTPUT = DigerMalzemeFisi,
        STFICHE_GRPCODE_STOCK = DigerMalzemeFisi
    }

    /// <summary>
    /// Numbered 0 to 2 like INVOICE_PROFILEID, but 2 here is HalIrsaliye while 2 there is
    /// TicariFatura. TICARIFATURA here is 1, not 2.
    /// </summary>
    public enum STFICHE_PROFILEID : short
    {
        [Display(Name = "Tanımsız")]
        Tanimsiz = 0,
        [Display(Name = "Temel İrsaliye")]
        TemelIrsaliye = 1,
        [Display(Name = "Hal İrsaliye")]
        HalIrsaliye = 2,
        // Other name used for the profile of an e-despatch note.
        TICARIFATURA = TemelIrsaliye
    }
}
