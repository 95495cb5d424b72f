/*
 * Holds one user's settings for the warehouse terminal modules as a flat set of mutable
 * properties. Each property carries a Category group and a Display label, so a property editor can
 * group and caption it. The values are ERP user and warehouse numbers, nullable template ids,
 * design numbers, text filters, enum choices and bool switches. A bool defaults to false unless it
 * is initialised to true, nullable template ids start as null, and lists start empty. The two
 * methods read only Ambarlar, where an empty list means no warehouse restriction; the view and
 * approve warehouse lists are not consulted by them.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Configuration;

/// <summary>
/// Kullanıcı bazlı parametre ayarları
/// </summary>
public class KullaniciParametreleri
{
    /// <summary>
    /// Stored as a short with no initialiser, so a new instance holds 0 until the user's ERP number
    /// is assigned.
    /// </summary>
    [Category("Genel Parametreler")]
    [Display(Name = "ERP Kullanıcısı")]
    public short ERPKullaniciNo { get; set; }

    /// <summary>
    /// Initialised to true, so a new instance lets the serial/lot quantity be changed until this is
    /// set to false.
    /// </summary>
    [Category("Genel Parametreler")]
    [Display(Name = "Seri/Lot Üretilecek Miktarı Değiştirilebilir")]
    public bool SeriLotUretilecekMiktariDegistirebilir { get; set; } = true;

    /// <summary>
    /// Enum-typed with no initialiser, so a new instance holds the enum's zero value. The same
    /// holds for every later enum property that has no initialiser.
    /// </summary>
    [Category("Genel Parametreler")]
    [Display(Name = "Terminalde fiş listeleme türü")]
    public TerminalFisListelemeTuru TerminalFisListelemeTuru { get; set; }

    /// <summary>
    /// Chosen per user like the listing type above, and left at the enum's zero value unless set.
    /// </summary>
    [Category("Genel Parametreler")]
    [Display(Name = "Terminalde yeni fiş satırı ekleme yeri")]
    public TerminalYeniFisSatiriEklemeYeri TerminalYeniFisSatiriEklemeYeri { get; set; }

    /// <summary>
    /// Nullable, so null stays distinct from any template id. The e-invoice and e-archive template
    /// properties below use the same shape and also start as null.
    /// </summary>
    [Category("Genel Parametreler")]
    [Display(Name = "E-İrsaliye Şablonu")]
    public int? EIrsaliyeSablonu { get; set; }

    [Category("Genel Parametreler")]
    [Display(Name = "E-Fatura Şablonu")]
    public int? EFaturaSablonu { get; set; }

    [Category("Genel Parametreler")]
    [Display(Name = "E-Arşiv Fatura Şablonu")]
    public int? EArsivFaturaSablonu { get; set; }

    /// <summary>
    /// Warehouse numbers are shorts, matching the elements of Ambarlar and the argument of
    /// AmbarYetkisiVarMi, so a default warehouse can be passed there without conversion.
    /// </summary>
    [Category("Ambar Parametreleri")]
    [Display(Name = "Varsayılan Giriş Ambarı")]
    public short VarsayilanGirisAmbari { get; set; }
    /// <summary>
    /// Nothing in this class checks that this default, or the entry default above, appears in
    /// Ambarlar. A caller that needs that can pass the value to AmbarYetkisiVarMi.
    /// </summary>
    [Category("Ambar Parametreleri")]
    [Display(Name = "Varsayılan Çıkış Ambarı")]
    public short VarsayilanCikisAmbari { get; set; }

    /// <summary>
    /// This is the authorised warehouse list read by AmbarYetkisiVarMi and YetkiliAmbarlariAl. An
    /// empty list, which is the initial state, means no restriction rather than no access, so
    /// clearing it widens the user's rights. Duplicate numbers do not change membership tests, but
    /// YetkiliAmbarlariAl copies them as they are when it returns the whole list.
    /// </summary>
    [Category("Ambar Parametreleri")]
    [Display(Name = "Ambar Yetkisi")]
    public List<short> Ambarlar { get; set; } = [];

    /// <summary>
    /// Belirtilen ambara yetkisi olup olmadığını kontrol eder.
    /// Ambarlar boşsa (kısıtlama yoksa) true döner.
    /// </summary>
    public bool AmbarYetkisiVarMi(short ambarNo) => Ambarlar.Count == 0 || Ambarlar.Contains(ambarNo);

    /// <summary>
    /// İstenen ambarlardan kullanıcının yetkili olanlarını filtreler.
    /// <list type="bullet">
    /// <item><description>Kullanıcının ambar yetkisi yoksa (Ambarlar boş): tüm istenenler geçerli</description></item>
    /// <item><description>İstenen liste boşsa: tüm yetkili ambarlar dönülür</description></item>
    /// <item><description>Aksi halde: kesişim (istenen ∩ yetkili), istenen ∩ yetkili boşsa boş liste</description></item>
    /// </list>
    /// </summary>
    public List<short> YetkiliAmbarlariAl(List<short> istenenler)
    {
        // With an empty authorisation list every request passes, so the argument is returned as
        // given. The caller gets back its own list instance, not a copy, so mutating the result
        // also mutates the argument. For example, Ambarlar [] and istenenler [5, 7] gives the same
        // [5, 7] list.
        if (Ambarlar.Count == 0)
            return istenenler;

        // Under a restriction, an empty request is read as asking for everything the user may
        // access. The spread builds a new list, so callers cannot change Ambarlar through the
        // result. For example, Ambarlar [1, 3] and istenenler [] gives a new [1, 3].
        if (istenenler.Count == 0)
            return [.. Ambarlar];

        // Keeps only the requested numbers found in Ambarlar, in the request's order and with its
        // duplicates, using a linear List.Contains check per item. For example, Ambarlar [1, 3]
        // and istenenler [2, 3, 3, 1] gives [3, 3, 1]. If no request matches, as with istenenler
        // [2], the result is a new empty list.
        return [.. istenenler.Where(Ambarlar.Contains)];
    }

    /// <summary>
    /// This list is separate from Ambarlar, and neither method above reads it. Adding a number here
    /// therefore does not make AmbarYetkisiVarMi return true for it. It starts empty.
    /// </summary>
    [Category("Ambar Parametreleri")]
    [Display(Name = "Görüntülenebilir Ambarlar (Giriş)")]
    public List<short> AmbarlarGirisGoruntule { get; set; } = [];

    /// <summary>
    /// Exit-side counterpart of the entry view list above. It also starts empty and is also not
    /// read by the methods in this class.
    /// </summary>
    [Category("Ambar Parametreleri")]
    [Display(Name = "Görüntülenebilir Ambarlar (Çıkış)")]
    public List<short> AmbarlarCikisGoruntule { get; set; } = [];

    /// <summary>
    /// Entry approval list. Unlike Ambarlar, whose empty meaning is fixed by the two methods here,
    /// what an empty list means for this property is decided outside this class.
    /// </summary>
    [Category("Ambar Parametreleri")]
    [Display(Name = "Onaylanabilir Ambarlar (Giriş)")]
    public List<short> AmbarlarGirisOnayla { get; set; } = [];

    /// <summary>
    /// Exit approval list, initialised empty like the other three view and approve warehouse lists.
    /// </summary>
    [Category("Ambar Parametreleri")]
    [Display(Name = "Onaylanabilir Ambarlar (Çıkış)")]
    public List<short> AmbarlarCikisOnayla { get; set; } = [];

    /// <summary>
    /// Barcode template ids in this group are nullable ints, so null marks an unassigned template
    /// and stays distinct from 0. Each one starts as null.
    /// </summary>
    [Category("Barkod ve Rapor Şablonları")]
    [Display(Name = "Mal Çıkış Fişi Barkod Şablonu")]
    public int? MalCikisFisiBarkodSablonuId { get; set; }
    /// <summary>
    /// Nullable like the other template ids and null by default; it is set independently of the
    /// goods-exit template above.
    /// </summary>
    [Category("Barkod ve Rapor Şablonları")]
    [Display(Name = "Sevkiyat Bileşen Kontrol Barkod Şablonu")]
    public int? SevkiyatBilesenKontrolBarkodSablonuId { get; set; }
    /// <summary>
    /// Goods receipt barcode template id, null until assigned.
    /// </summary>
    [Category("Barkod ve Rapor Şablonları")]
    [Display(Name = "Mal Kabul Fişi Barkod Şablonu")]
    public int? MalKabulFisiBarkodSablonuId { get; set; }
    /// <summary>
    /// Warehouse transfer barcode template id, kept separate from the transfer design number
    /// further down.
    /// </summary>
    [Category("Barkod ve Rapor Şablonları")]
    [Display(Name = "Depo Transfer Fişi Barkod Şablonu")]
    public int? DepoTransferFisiBarkodSablonuId { get; set; }
    /// <summary>
    /// The preparation and loading stages of goods exit each carry their own template id, and both
    /// start as null.
    /// </summary>
    [Category("Barkod ve Rapor Şablonları")]
    [Display(Name = "Mal Çıkış Hazırlık Fişi Barkod Şablonu")]
    public int? MalCikisHazirlikFisiBarkodSablonuId { get; set; }
    [Category("Barkod ve Rapor Şablonları")]
    [Display(Name = "Mal Çıkış Yükleme Fişi Barkod Şablonu")]
    public int? MalCikisYuklemeFisiBarkodSablonuId { get; set; }
    /// <summary>
    /// Purchase return and sales return each have their own template id, and neither has an
    /// initialiser.
    /// </summary>
    [Category("Barkod ve Rapor Şablonları")]
    [Display(Name = "Satın Alma İade Fişi Barkod Şablonu")]
    public int? SatinAlmaIadeFisiBarkodSablonuId { get; set; }
    [Category("Barkod ve Rapor Şablonları")]
    [Display(Name = "Satış İade Fişi Barkod Şablonu")]
    public int? SatisIadeFisiBarkodSablonuId { get; set; }
    /// <summary>
    /// Counting template id, paired with the non-nullable counting design number further down.
    /// </summary>
    [Category("Barkod ve Rapor Şablonları")]
    [Display(Name = "Sayım Fişi Barkod Şablonu")]
    public int? SayimFisiBarkodSablonuId { get; set; }
    [Category("Barkod ve Rapor Şablonları")]
    [Display(Name = "Paketleme Fişi Barkod Şablonu")]
    public int? PaketlemeFisiBarkodSablonuId { get; set; }
    /// <summary>
    /// Last of the nullable template ids; the design numbers that follow are not nullable.
    /// </summary>
    [Category("Barkod ve Rapor Şablonları")]
    [Display(Name = "Stok Yönetimi Barkod Şablonu")]
    public int? StokYonetimBarkodSablonuId { get; set; }

    /// <summary>
    /// From here on the design settings are non-nullable ints, so an unset design reads as 0 rather
    /// than null, unlike the template ids above.
    /// </summary>
    [Category("Barkod ve Rapor Şablonları")]
    [Display(Name = "Depo Transferi Varsayılan Tasarım")]
    public int DepoTransferiFisiVarsayilanTasarim { get; set; }

    [Category("Barkod ve Rapor Şablonları")]
    [Display(Name = "Mal Kabul Fişi Varsayılan Tasarım")]
    public int MalKabulFisiVarsayilanTasarim { get; set; }

    /// <summary>
    /// Stored apart from the goods receipt design above, so the receipt document and its barcode
    /// can use different design numbers.
    /// </summary>
    [Category("Barkod ve Rapor Şablonları")]
    [Display(Name = "Mal Kabul Fişi Barkod Varsayılan Tasarım")]
    public int MalKabulFisiBarkodVarsayilanTasarim { get; set; }

    [Category("Barkod ve Rapor Şablonları")]
    [Display(Name = "Mal Çıkış Fişi Varsayılan Tasarım")]
    public int MalCikisFisiVarsayilanTasarim { get; set; }

    /// <summary>
    /// The shipment plan has three separate design numbers, one for each of the current account,
    /// material and order variants. All three are 0 until set.
    /// </summary>
    [Category("Barkod ve Rapor Şablonları")]
    [Display(Name = "Sevkiyat Planı Fişi Cari Varsayılan Tasarım")]
    public int SevkiyatPlaniFisiCariVarsayilanTasarim { get; set; }

    [Category("Barkod ve Rapor Şablonları")]
    [Display(Name = "Sevkiyat Planı Fişi Malzeme Varsayılan Tasarım")]
    public int SevkiyatPlaniFisiMalzemeVarsayilanTasarim { get; set; }

    [Category("Barkod ve Rapor Şablonları")]
    [Display(Name = "Sevkiyat Planı Fişi Sipariş Varsayılan Tasarım")]
    public int SevkiyatPlaniFisiSiparisVarsayilanTasarim { get; set; }

    /// <summary>
    /// The carton and pallet designs are separate ints, and both default to 0.
    /// </summary>
    [Category("Barkod ve Rapor Şablonları")]
    [Display(Name = "Koli Varsayılan Tasarım")]
    public int KoliVarsayilanTasarim { get; set; }

    [Category("Barkod ve Rapor Şablonları")]
    [Display(Name = "Palet Varsayılan Tasarım")]
    public int PaletVarsayilanTasarim { get; set; }

    [Category("Barkod ve Rapor Şablonları")]
    [Display(Name = "Sayım Fişi Tasarım")]
    public int SayimFisiVarsayilanTasarim { get; set; }

    /// <summary>
    /// The report design and the stock location design are distinct settings, even though both
    /// concern stock locations.
    /// </summary>
    [Category("Barkod ve Rapor Şablonları")]
    [Display(Name = "Malzeme Stok Yeri Raporu Tasarım")]
    public int MalzemeStokYeriRaporuVarsayilanTasarim { get; set; }

    [Category("Barkod ve Rapor Şablonları")]
    [Display(Name = "Stok Yeri Varsayılan Tasarım")]
    public int StokYeriVarsayilanTasarim { get; set; }

    [Category("Barkod ve Rapor Şablonları")]
    [Display(Name = "Malzeme Bileşeni Varsayılan Tasarım")]
    public int MalzemeBilesenVarsayilanTasarim { get; set; }

    [Category("Barkod ve Rapor Şablonları")]
    [Display(Name = "Stok Yönetimi Varsayılan Tasarım")]
    public int StokYonetimVarsayilanTasarim { get; set; }

    /// <summary>
    /// Last design number in this group; like the rest, it holds 0 on a new instance.
    /// </summary>
    [Category("Barkod ve Rapor Şablonları")]
    [Display(Name = "Malzeme Varsayılan Tasarım")]
    public int MalzemeVarsayilanTasarim { get; set; }

    /// <summary>
    /// Filter texts start as empty strings rather than null, so callers can read them without a
    /// null check. The exit side has five of them: code, title and three special codes.
    /// </summary>
    [Category("Filtre Parametreleri")]
    [Display(Name = "Çıkış Cari Filtre Kod")]
    public string CikisCariFiltreKod { get; set; } = string.Empty;

    [Category("Filtre Parametreleri")]
    [Display(Name = "Çıkış Cari Filtre Unvan")]
    public string CikisCariFiltreUnvan { get; set; } = string.Empty;

    [Category("Filtre Parametreleri")]
    [Display(Name = "Çıkış Cari Filtre Özel Kod")]
    public string CikisCariFiltreOzelKod { get; set; } = string.Empty;

    /// <summary>
    /// The second and third special-code filters are independent strings, and both start empty.
    /// </summary>
    [Category("Filtre Parametreleri")]
    [Display(Name = "Çıkış Cari Filtre Özel Kod 2")]
    public string CikisCariFiltreOzelKod2 { get; set; } = string.Empty;

    [Category("Filtre Parametreleri")]
    [Display(Name = "Çıkış Cari Filtre Özel Kod 3")]
    public string CikisCariFiltreOzelKod3 { get; set; } = string.Empty;

    /// <summary>
    /// The entry-side filters mirror the five exit-side ones, one for one, and also start empty.
    /// </summary>
    [Category("Filtre Parametreleri")]
    [Display(Name = "Giriş Cari Filtre Kod")]
    public string GirisCariFiltreKod { get; set; } = string.Empty;

    [Category("Filtre Parametreleri")]
    [Display(Name = "Giriş Cari Filtre Unvan")]
    public string GirisCariFiltreUnvan { get; set; } = string.Empty;

    [Category("Filtre Parametreleri")]
    [Display(Name = "Giriş Cari Filtre Özel Kod")]
    public string GirisCariFiltreOzelKod { get; set; } = string.Empty;

    [Category("Filtre Parametreleri")]
    [Display(Name = "Giriş Cari Filtre Özel Kod 2")]
    public string GirisCariFiltreOzelKod2 { get; set; } = string.Empty;

    [Category("Filtre Parametreleri")]
    [Display(Name = "Giriş Cari Filtre Özel Kod 3")]
    public string GirisCariFiltreOzelKod3 { get; set; } = string.Empty;

    #region DTF
    /// <summary>
    /// This is the only enum property here with an explicit initialiser, set to Kontrol. The other
    /// modules' default operation properties keep their enum's zero value.
    /// </summary>
    [Category("Depo Transfer Modülü")]
    [Display(Name = "Depo Transfer Fişi Varsayılan İşlem Türü")]
    public DepoTransferFisiIslem DepoTransferFisiVarsayilanIslemTuru { get; set; } = DepoTransferFisiIslem.Kontrol;

    /// <summary>
    /// Defaults to true, like every per-module quantity-edit switch in this class, so editing is
    /// allowed until it is turned off.
    /// </summary>
    [Category("Depo Transfer Modülü")]
    [Display(Name = "Depo Transfer Fiş Satırı Miktar Alanını Değiştirebilir")]
    public bool DepoTransferFisSatiriMiktarAlaniniDegistirebilir { get; set; } = true;

    /// <summary>
    /// The entry and exit approval rights for transfers are separate switches, and both default to
    /// true.
    /// </summary>
    [Category("Depo Transfer Modülü")]
    [Display(Name = "Depo Transfer Fişi Giriş Onaylayabilir")]
    public bool DepoTransferGirisOnaylayabilir { get; set; } = true;

    [Category("Depo Transfer Modülü")]
    [Display(Name = "Depo Transfer Fişi Çıkış Onaylayabilir")]
    public bool DepoTransferCikisOnaylayabilir { get; set; } = true;

    /// <summary>
    /// Defaults to false and is set independently of the two approval rights above.
    /// </summary>
    [Category("Depo Transfer Modülü")]
    [Display(Name = "Depo Transfer Fişi Onaylansın")]
    public bool DepoTransferFisiOnaylansin { get; set; }

    /// <summary>
    /// Off by default, so this switch does not restrict material entry to barcode scans unless it
    /// is set.
    /// </summary>
    [Category("Depo Transfer Modülü")]
    [Display(Name = "Sadece barkod ile Depo Transfer Fişine malzeme ekleyebilir")]
    public bool SadeceBarkodIleDepoTransferFisineMalzemeEkleyebilir { get; set; }

    /// <summary>
    /// Defaults to false, so this switch hides nothing on a new instance; each module below has its
    /// own copy.
    /// </summary>
    [Category("Depo Transfer Modülü")]
    [Display(Name = "Depo Transfer Fiş satırlarında sıfır miktarlı satırları gizle")]
    public bool DepoTransferFisSatirlarindaSifirMiktarliSatirlariGizle { get; set; }

    /// <summary>
    /// Defaults to false, so this switch does not convert new line units on a new instance.
    /// </summary>
    [Category("Depo Transfer Modülü")]
    [Display(Name = "Depo Transfer yeni satır birimini ana birime çevir")]
    public bool DepoTransferYeniSatirBiriminiAnaBirimeCevir { get; set; }

    /// <summary>
    /// Defaults to false. The name describes a restriction for the control operation, which stays
    /// off until this is set.
    /// </summary>
    [Category("Depo Transfer Modülü")]
    [Display(Name = "Depo Transfer planlamada olmayan malzeme kontrol işleminde eklenemez")]
    public bool DepoTransferPlanlamadaOlmayanMalzemeKontrolIslemindeEkleyemez { get; set; }

    /// <summary>
    /// The over-plan and under-plan limits are two separate bools, both false by default. The next
    /// property is the under-plan one.
    /// </summary>
    [Category("Depo Transfer Modülü")]
    [Display(Name = "Depo Transfer Fişi Planlama Miktarından Fazla Miktar Girişine İzin Verme")]
    public bool DepoTransferFisiPlanlamaMiktarindanFazlaMiktarGirisineIzinVerme { get; set; }

    [Category("Depo Transfer Modülü")]
    [Display(Name = "Depo Transfer Fişi Planlama Miktarından Az Miktar Girişine İzin Verme")]
    public bool DepoTransferFisiPlanlamaMiktarindanAzMiktarGirisineIzinVerme { get; set; }

    /// <summary>
    /// Defaults to false. The receipt, exit, preparation, loading, both return and counting modules
    /// each have their own switch of this kind.
    /// </summary>
    [Category("Depo Transfer Modülü")]
    [Display(Name = "Depo Transfer Fişi Barkod Okutulduktan Sonra Miktar Alanını 1 Olarak Ayarla")]
    public bool DepoTransferFisiBarkodOkutulduktanSonraMiktarAlanini1OlarakAyarla { get; set; }

    /// <summary>
    /// Enum with no initialiser. Each module has its own row view property of the same
    /// FisSatiriGorunumTuru type, so they can differ per module.
    /// </summary>
    [Category("Depo Transfer Modülü")]
    [Display(Name = "Depo Transferi Fiş Satırları Görünümü")]
    public FisSatiriGorunumTuru DepoTranferiFisSatirlariGorunumu { get; set; }
    #endregion

    #region MK
    /// <summary>
    /// Unlike the transfer module's operation type, this has no initialiser, so it starts at the
    /// enum's zero value.
    /// </summary>
    [Category("Mal Kabul Modülü")]
    [Display(Name = "Mal Kabul Fişi Varsayılan İşlem Türü")]
    public MalKabulFisiIslem MalKabulFisiVarsayilanIslemTuru { get; set; }

    [Category("Mal Kabul Modülü")]
    [Display(Name = "Mal Kabul Fiş Satırı Miktar Alanını Değiştirebilir")]
    public bool MalKabulFisSatiriMiktarAlaniniDegistirebilir { get; set; } = true;

    /// <summary>
    /// On by default, so prices and amounts are shown until this is switched off. The exit,
    /// preparation, loading, shipment plan and both return modules have the same kind of switch
    /// with the same default.
    /// </summary>
    [Category("Mal Kabul Modülü")]
    [Display(Name = "Mal Kabul Fişlerinde Fiyat ve Tutar Alanları Görüntülenebilir")]
    public bool MalKabulFislerindeFiyatVeTutarAlanlariGoruntuleyebilir { get; set; } = true;

    /// <summary>
    /// Defaults to false, so a new instance does not default to the detailed order list view.
    /// </summary>
    [Category("Mal Kabul Modülü")]
    [Display(Name = "Mal Kabul modülünde varsayılan Sipariş ekranı detaylı liste görüntüle")]
    public bool MalKabulSiparisSecEkranindaDetayListeGoruntule { get; set; }

    /// <summary>
    /// Off by default, so barcode-only entry on receipts applies only when this is set.
    /// </summary>
    [Category("Mal Kabul Modülü")]
    [Display(Name = "Sadece barkod ile Mal Kabul Fişine malzeme ekleyebilir")]
    public bool SadeceBarkodIleMalKabulFisineMalzemeEkleyebilir { get; set; }

    [Category("Mal Kabul Modülü")]
    [Display(Name = "Mal Kabul planlamada olmayan malzeme kontrol işleminde eklenemez")]
    public bool MalKabulPlanlamadaOlamayanMalzemeKontrolIslemindeEkleyemez { get; set; }

    /// <summary>
    /// Zero-quantity row hiding for receipts defaults to false, independently of the transfer
    /// module's switch.
    /// </summary>
    [Category("Mal Kabul Modülü")]
    [Display(Name = "Mal Kabul Fiş satırlarında sıfır miktarlı satırları gizle")]
    public bool MalKabulFisSatirlarindaSifirMiktarliSatirlariGizle { get; set; }

    [Category("Mal Kabul Modülü")]
    [Display(Name = "Mal Kabul yeni satır birimini ana birime çevir")]
    public bool MalKabulYeniSatirBiriminiAnaBirimeCevir { get; set; }

    /// <summary>
    /// This pair compares the entered quantity against the planned quantity. Both bools are false
    /// by default.
    /// </summary>
    [Category("Mal Kabul Modülü")]
    [Display(Name = "Mal Kabul Fişi Planlama Miktarından Fazla Miktar Girişine İzin Verme")]
    public bool MalKabulFisiPlanlamaMiktarindanFazlaMiktarGirisineIzinVerme { get; set; }

    [Category("Mal Kabul Modülü")]
    [Display(Name = "Mal Kabul Fişi Planlama Miktarından Az Miktar Girişine İzin Verme")]
    public bool MalKabulFisiPlanlamaMiktarindanAzMiktarGirisineIzinVerme { get; set; }

    /// <summary>
    /// Receipts also have a second pair, compared against the order quantity, that is separate from
    /// the plan pair above. Both are false by default.
    /// </summary>
    [Category("Mal Kabul Modülü")]
    [Display(Name = "Mal Kabul Fişi Sipariş Miktarından Fazla Miktar Girişine İzin Verme")]
    public bool MalKabulFisiSiparisMiktarindanFazlaPlanlamaMiktariGirisineIzinVerme { get; set; }

    [Category("Mal Kabul Modülü")]
    [Display(Name = "Mal Kabul Fişi Sipariş Miktarından Az Planlama Miktar Girişine İzin Verme")]
    public bool MalKabulFisiSiparisMiktarindanAzPlanlamaMiktariGirisineIzinVerme { get; set; }

    /// <summary>
    /// Defaults to false.
    /// </summary>
    [Category("Mal Kabul Modülü")]
    [Display(Name = "Mal Kabul Fişi Barkod Okutulduktan Sonra Miktar Alanını 1 Olarak Ayarla")]
    public bool MalKabulFisiBarkodOkutulduktanSonraMiktarAlanini1OlarakAyarla { get; set; }
    /// <summary>
    /// Row view for receipts, left at the enum's zero value unless set.
    /// </summary>
    [Category("Mal Kabul Modülü")]
    [Display(Name = "Mal Kabul Fiş Satırları Görünümü")]
    public FisSatiriGorunumTuru MalKabulFisSatirlariGorunumu { get; set; }
    #endregion

    #region MCF
    /// <summary>
    /// No initialiser, so the default exit operation is the enum's zero value.
    /// </summary>
    [Category("Mal Çıkış Modülü")]
    [Display(Name = "Mal Çıkış Fişi Varsayılan İşlem Türü")]
    public MalCikisFisiIslem MalCikisFisiVarsayilanIslemTuru { get; set; }

    /// <summary>
    /// Defaults to true, like the matching switch in the other modules.
    /// </summary>
    [Category("Mal Çıkış Modülü")]
    [Display(Name = "Mal Çıkış Fiş Satırı Miktar Alanını Değiştirebilir")]
    public bool MalCikisFisSatiriMiktarAlaniniDegistirebilir { get; set; } = true;

    [Category("Mal Çıkış Modülü")]
    [Display(Name = "Mal Çıkış Fişlerinde Fiyat ve Tutar Alanları Görüntülenebilir")]
    public bool MalCikisFislerindeFiyatVeTutarAlanlariGoruntulenebilir { get; set; } = true;

    /// <summary>
    /// Off by default, as in the receipt and shipment plan modules.
    /// </summary>
    [Category("Mal Çıkış Modülü")]
    [Display(Name = "Mal Çıkış modülünde varsayılan Sipariş ekranı detaylı liste görüntüle")]
    public bool MalCikisSiparisSecEkranindaDetayListeGoruntule { get; set; }

    [Category("Mal Çıkış Modülü")]
    [Display(Name = "Sadece barkod ile Mal Çıkış Fişine malzeme ekleyebilir")]
    public bool SadeceBarkodIleMalCikisFisineMalzemeEkleyebilir { get; set; }

    /// <summary>
    /// Defaults to false, so this control-operation restriction for exits is inactive on a new
    /// instance.
    /// </summary>
    [Category("Mal Çıkış Modülü")]
    [Display(Name = "Mal Çıkış planlamada olmayan malzeme kontrol işleminde eklenemez")]
    public bool MalCikisPlanlamadaOlamayanMalzemeKontrolIslemindeEkleyemez { get; set; }

    [Category("Mal Çıkış Modülü")]
    [Display(Name = "Mal Çıkış Fiş satırlarında sıfır miktarlı satırları gizle")]
    public bool MalCikisFisSatirlarindaSifirMiktarliSatirlariGizle { get; set; }

    [Category("Mal Çıkış Modülü")]
    [Display(Name = "Mal Çıkış yeni satır birimini ana birime çevir")]
    public bool MalCikisYeniSatirBiriminiAnaBirimeCevir { get; set; }

    /// <summary>
    /// The exit module has both the plan pair and the order pair of quantity limits, and all four
    /// are false by default.
    /// </summary>
    [Category("Mal Çıkış Modülü")]
    [Display(Name = "Mal Çıkış Fişi Planlama Miktarından Fazla Miktar Girişine İzin Verme")]
    public bool MalCikisFisiPlanlamaMiktarindanFazlaMiktarGirisineIzinVerme { get; set; }

    [Category("Mal Çıkış Modülü")]
    [Display(Name = "Mal Çıkış Fişi Planlama Miktarından Az Miktar Girişine İzin Verme")]
    public bool MalCikisFisiPlanlamaMiktarindanAzMiktarGirisineIzinVerme { get; set; }

    [Category("Mal Çıkış Modülü")]
    [Display(Name = "Mal Çıkış Fişi Sipariş Miktarından Fazla Planlama Miktar Girişine İzin Verme")]
    public bool MalCikisFisiSiparisMiktarindanFazlaPlanlamaMiktariGirisineIzinVerme { get; set; }

    [Category("Mal Çıkış Modülü")]
    [Display(Name = "Mal Çıkış Fişi Sipariş Miktarından Az Planlama Miktar Girişine İzin Verme")]
    public bool MalCikisFisiSiparisMiktarindanAzPlanlamaMiktariGirisineIzinVerme { get; set; }

    /// <summary>
    /// Defaults to false.
    /// </summary>
    [Category("Mal Çıkış Modülü")]
    [Display(Name = "Mal Çıkış Fişi Barkod Okutulduktan Sonra Miktar Alanını 1 Olarak Ayarla")]
    public bool MalCikisFisiBarkodOkutulduktanSonraMiktarAlanini1OlarakAyarla { get; set; }

    /// <summary>
    /// Row view for exits, an enum with no initialiser.
    /// </summary>
    [Category("Mal Çıkış Modülü")]
    [Display(Name = "Mal Çıkış Fiş Satırları Görünümü")]
    public FisSatiriGorunumTuru MalCikisFisSatirlariGorunumu { get; set; }
    #endregion

    #region MCHF
    /// <summary>
    /// The preparation module has no default operation type or barcode-only switch. Its
    /// quantity-edit right still defaults to true.
    /// </summary>
    [Category("Mal Çıkış Hazırlık Modülü")]
    [Display(Name = "Mal Çıkış Hazırlık Fiş Satırı Miktar Alanını Değiştirebilir")]
    public bool MalCikisHazirlikFisSatiriMiktarAlaniniDegistirebilir { get; set; } = true;

    [Category("Mal Çıkış Hazırlık Modülü")]
    [Display(Name = "Mal Çıkış Hazırlık Fişlerinde Fiyat ve Tutar Alanları Görüntülenebilir")]
    public bool MalCikisHazirlikFislerindeFiyatVeTutarAlanlariGoruntulenebilir { get; set; } = true;

    /// <summary>
    /// The over-plan and under-plan limits are separate bools. The under-plan one follows and
    /// defaults to false like this one.
    /// </summary>
    [Category("Mal Çıkış Hazırlık Modülü")]
    [Display(Name = "Mal Çıkış Hazırlık Fişi Planlama Miktarından Fazla Miktar Girişine İzin Verme")]
    public bool MalCikisHazirlikFisiPlanlamaMiktarindanFazlaMiktarGirisineIzinVerme { get; set; }

    [Category("Mal Çıkış Hazırlık Modülü")]
    [Display(Name = "Mal Çıkış Yükleme Fişi Planlama Miktarından Az Miktar Girişine İzin Verme")]
    public bool MalCikisHazirlikFisiPlanlamaMiktarindanAzMiktarGirisineIzinVerme { get; set; }

    /// <summary>
    /// Defaults to false.
    /// </summary>
    [Category("Mal Çıkış Hazırlık Modülü")]
    [Display(Name = "Mal Çıkış Hazırlık Fişi Barkod Okutulduktan Sonra Miktar Alanını 1 Olarak Ayarla")]
    public bool MalCikisHazirlikFisiBarkodOkutulduktanSonraMiktarAlanini1OlarakAyarla { get; set; }

    /// <summary>
    /// Row grouping for preparation. The loading module keeps its own property of the same
    /// FisSatirlariGruplamaTuru type, so the two can differ.
    /// </summary>
    [Category("Mal Çıkış Hazırlık Modülü")]
    [Display(Name = "Mal Çıkış Hazırlık Fiş Satırlarını Gruplama Türü")]
    public FisSatirlariGruplamaTuru MalCikisHazirlikFisGruplamaTuru { get; set; }

    /// <summary>
    /// Row view for preparation, at the enum's zero value unless set.
    /// </summary>
    [Category("Mal Çıkış Hazırlık Modülü")]
    [Display(Name = "Mal Çıkış Hazırlık Fiş Satırları Görünümü")]
    public FisSatiriGorunumTuru MalCikisHazirlikFisSatirlariGorunumu { get; set; }

    /// <summary>
    /// Off by default. The loading module and the packaging module each carry their own switch of
    /// this kind.
    /// </summary>
    [Category("Mal Çıkış Hazırlık Modülü")]
    [Display(Name = "Mal Çıkış Hazırlık Fişinde Koli Etiketi Yazdırıldıktan Sonra Koli Kapatılsın ve Yerine Yenisi Oluşturulup Seçilsin")]
    public bool MalCikisHazirlikKoliEtiketiYazdirilincaKapatVeYeniOlustur { get; set; }
    #endregion

    #region MCYF
    /// <summary>
    /// The loading module's quantity-edit right defaults to true, as in the other modules.
    /// </summary>
    [Category("Mal Çıkış Yükleme Modülü")]
    [Display(Name = "Mal Çıkış Yükleme Fiş Satırı Miktar Alanını Değiştirebilir")]
    public bool MalCikisYuklemeFisSatiriMiktarAlaniniDegistirebilir { get; set; } = true;

    [Category("Mal Çıkış Yükleme Modülü")]
    [Display(Name = "Mal Çıkış Yükleme Fişlerinde Fiyat ve Tutar Alanları Görüntülenebilir")]
    public bool MalCikisYuklemeFislerindeFiyatVeTutarAlanlariGoruntulenebilir { get; set; } = true;

    /// <summary>
    /// Over-plan limit for loading, false by default; the under-plan limit follows as a separate
    /// bool.
    /// </summary>
    [Category("Mal Çıkış Yükleme Modülü")]
    [Display(Name = "Mal Çıkış Yükleme Fişi Planlama Miktarından Fazla Miktar Girişine İzin Verme")]
    public bool MalCikisYuklemeFisiPlanlamaMiktarindanFazlaMiktarGirisineIzinVerme { get; set; }

    [Category("Mal Çıkış Yükleme Modülü")]
    [Display(Name = "Mal Çıkış Hazırlık Fişi Planlama Miktarından Az Miktar Girişine İzin Verme")]
    public bool MalCikisYuklemeFisiPlanlamaMiktarindanAzMiktarGirisineIzinVerme { get; set; }

    /// <summary>
    /// Defaults to false.
    /// </summary>
    [Category("Mal Çıkış Yükleme Modülü")]
    [Display(Name = "Mal Çıkış Yükleme Fişi Barkod Okutulduktan Sonra Miktar Alanını 1 Olarak Ayarla")]
    public bool MalCikisYuklemeFisiBarkodOkutulduktanSonraMiktarAlanini1OlarakAyarla { get; set; }

    /// <summary>
    /// Row grouping for loading, set independently of the preparation module's grouping.
    /// </summary>
    [Category("Mal Çıkış Yükleme Modülü")]
    [Display(Name = "Mal Çıkış Yükleme Fiş Satırlarını Gruplama Türü")]
    public FisSatirlariGruplamaTuru MalCikisYuklemeFisGruplamaTuru { get; set; }

    /// <summary>
    /// Row view for loading, an enum with no initialiser.
    /// </summary>
    [Category("Mal Çıkış Yükleme Modülü")]
    [Display(Name = "Mal Çıkış Yükleme Fiş Satırları Görünümü")]
    public FisSatiriGorunumTuru MalCikisYuklemeFisSatirlariGorunumu { get; set; }

    /// <summary>
    /// Defaults to false, so this allowance is not granted on a new instance.
    /// </summary>
    [Category("Mal Çıkış Yükleme Modülü")]
    [Display(Name = "Mal Çıkış Yükleme ERP Fiş İşle Sıfır Miktarlı Satırlara İzin Ver")]
    public bool MalCikisYuklemeERPFisIsleSifirMiktarliSatirlaraIzinVer { get; set; }

    /// <summary>
    /// Off by default and independent of the preparation module's matching switch.
    /// </summary>
    [Category("Mal Çıkış Yükleme Modülü")]
    [Display(Name = "Mal Çıkış Yükleme Fişinde Koli Etiketi Yazdırıldıktan Sonra Koli Kapatılsın ve Yerine Yenisi Oluşturulup Seçilsin")]
    public bool MalCikisYuklemeKoliEtiketiYazdirilincaKapatVeYeniOlustur { get; set; }
    #endregion

    #region SPF
    /// <summary>
    /// The shipment plan module has no plan-quantity pair, only the order-quantity pair below. Its
    /// quantity-edit right defaults to true.
    /// </summary>
    [Category("Sevkiyat Planı Modülü")]
    [Display(Name = "Sevkiyat Planı Fiş Satırı Miktar Alanını Değiştirebilir")]
    public bool SevkiyatPlaniFisSatiriMiktarAlaniniDegistirebilir { get; set; } = true;

    [Category("Sevkiyat Planı Modülü")]
    [Display(Name = "Sevkiyat Planı Fişlerinde Fiyat ve Tutar Alanları Görüntülenebilir")]
    public bool SevkiyatPlaniFislerindeFiyatVeTutarAlanlariGoruntulenebilir { get; set; } = true;

    /// <summary>
    /// Defaults to false.
    /// </summary>
    [Category("Sevkiyat Planı Modülü")]
    [Display(Name = "Sevkiyat Planı modülünde varsayılan Sipariş ekranı detaylı liste görüntüle")]
    public bool SevkiyatPlaniSiparisSecEkranindaDetayListeGoruntule { get; set; }

    /// <summary>
    /// Defaults to false.
    /// </summary>
    [Category("Sevkiyat Planı Modülü")]
    [Display(Name = "Sevkiyat Planı Fiş satırlarında sıfır miktarlı satırları gizle")]
    public bool SevkiyatPlaniFisSatirlarindaSifirMiktarliSatirlariGizle { get; set; }

    /// <summary>
    /// The order-quantity limits for the shipment plan are two bools, and both default to false.
    /// </summary>
    [Category("Sevkiyat Planı Modülü")]
    [Display(Name = "Sevkiyat Planı Fişi Sipariş Miktarından Fazla Planlama Miktar Girişine İzin Verme")]
    public bool SevkiyatPlaniFisiSiparisMiktarindanFazlaPlanlamaMiktariGirisineIzinVerme { get; set; }

    [Category("Sevkiyat Planı Modülü")]
    [Display(Name = "Sevkiyat Planı Fişi Sipariş Miktarından Az Planlama Miktar Girişine İzin Verme")]
    public bool SevkiyatPlaniFisiSiparisMiktarindanAzPlanlamaMiktariGirisineIzinVerme { get; set; }

    /// <summary>
    /// Row view for the shipment plan, at the enum's zero value unless set.
    /// </summary>
    [Category("Sevkiyat Planı Modülü")]
    [Display(Name = "Sevkiyat Planı Fiş Satırları Görünümü")]
    public FisSatiriGorunumTuru SevkiyatPlaniFisSatirlariGorunumu { get; set; }
    #endregion

    #region SAF
    /// <summary>
    /// The purchase return module has the broadest set of switches here. Its quantity-edit right
    /// defaults to true.
    /// </summary>
    [Category("Satın Alma İade Modülü")]
    [Display(Name = "Satın Alma İade Fiş Satırı Miktar Alanını Değiştirebilir")]
    public bool SatinAlmaIadeFisSatiriMiktarAlaniniDegistirebilir { get; set; } = true;

    /// <summary>
    /// Return document type enum with no initialiser. The sales return module has its own separate
    /// type property.
    /// </summary>
    [Category("Satın Alma İade Modülü")]
    [Display(Name = "Satın Alma İade Fiş Türü:")]
    public SatinAlmaIadeFisTuru SatinAlmaIadeFisTuru { get; set; }

    [Category("Satın Alma İade Modülü")]
    [Display(Name = "Satın Alma İade Fişlerinde Fiyat ve Tutar Alanları Görüntülenebilir")]
    public bool SatinAlmaIadeFislerindeFiyatVeTutarAlanlariGoruntulenebilir { get; set; } = true;

    /// <summary>
    /// The default operation type has no initialiser, so it is the enum's zero value.
    /// </summary>
    [Category("Satın Alma İade Modülü")]
    [Display(Name = "Satın Alma İade Fişi Varsayılan İşlem Türü")]
    public SatinAlmaIadeFisiIslem SatinAlmaIadeFisiVarsayilanIslemTuru { get; set; }

    /// <summary>
    /// Defaults to false, so a new instance does not default to the detailed waybill list view.
    /// </summary>
    [Category("Satın Alma İade Modülü")]
    [Display(Name = "Satın Alma İade modülünde varsayılan İrsaliye ekranı detaylı liste görüntüle")]
    public bool SatinAlmaIadeIrsaliyeSecEkranindaDetayListeGoruntule { get; set; }

    /// <summary>
    /// Off by default.
    /// </summary>
    [Category("Satın Alma İade Modülü")]
    [Display(Name = "Sadece barkod ile Satın Alma İade Fişine malzeme ekleyebilir")]
    public bool SadeceBarkodIleSatinAlmaIadeFisineMalzemeEkleyebilir { get; set; }

    [Category("Satın Alma İade Modülü")]
    [Display(Name = "Satın Alma İade planlamada olmayan malzeme kontrol işleminde eklenemez")]
    public bool SatinAlmaIadePlanlamadaOlamayanMalzemeKontrolIslemindeEkleyemez { get; set; }

    [Category("Satın Alma İade Modülü")]
    [Display(Name = "Satın Alma İade Fiş satırlarında sıfır miktarlı satırları gizle")]
    public bool SatinAlmaIadeFisSatirlarindaSifirMiktarliSatirlariGizle { get; set; }

    [Category("Satın Alma İade Modülü")]
    [Display(Name = "Satın Alma İade yeni satır birimini ana birime çevir")]
    public bool SatinAlmaIadeYeniSatirBiriminiAnaBirimeCevir { get; set; }

    /// <summary>
    /// Like receipts and exits, purchase returns carry both the plan pair and the order pair of
    /// quantity limits. All four are false by default.
    /// </summary>
    [Category("Satın Alma İade Modülü")]
    [Display(Name = "Satın Alma İade Fişi Planlama Miktarından Fazla Miktar Girişine İzin Verme")]
    public bool SatinAlmaIadeFisiPlanlamaMiktarindanFazlaMiktarGirisineIzinVerme { get; set; }

    [Category("Satın Alma İade Modülü")]
    [Display(Name = "Satın Alma İade Fişi Planlama Miktarından Az Miktar Girişine İzin Verme")]
    public bool SatinAlmaIadeFisiPlanlamaMiktarindanAzMiktarGirisineIzinVerme { get; set; }

    [Category("Satın Alma İade Modülü")]
    [Display(Name = "Satın Alma İade Fişi Sipariş Miktarından Fazla Planlama Miktar Girişine İzin Verme")]
    public bool SatinAlmaIadeFisiSiparisMiktarindanFazlaPlanlamaMiktariGirisineIzinVerme { get; set; }

    [Category("Satın Alma İade Modülü")]
    [Display(Name = "Satın Alma İade Fişi Sipariş Miktarından Az Planlama Miktar Girişine İzin Verme")]
    public bool SatinAlmaIadeFisiSiparisMiktarindanAzPlanlamaMiktariGirisineIzinVerme { get; set; }

    /// <summary>
    /// Defaults to false.
    /// </summary>
    [Category("Satın Alma İade Modülü")]
    [Display(Name = "Satın Alma İade Fişi Barkod Okutulduktan Sonra Miktar Alanını 1 Olarak Ayarla")]
    public bool SatinAlmaIadeFisiBarkodOkutulduktanSonraMiktarAlanini1OlarakAyarla { get; set; }

    /// <summary>
    /// Row view for purchase returns.
    /// </summary>
    [Category("Satın Alma İade Modülü")]
    [Display(Name = "Satın Alma İade Fiş Satırları Görünümü")]
    public FisSatiriGorunumTuru SatinAlmaIadeFisSatirlariGorunumu { get; set; }
    #endregion

    #region SIF
    /// <summary>
    /// The sales return module mirrors the purchase return one, starting with the quantity-edit
    /// right set to true.
    /// </summary>
    [Category("Satış İade Modülü")]
    [Display(Name = "Satış İade Fiş Satırı Miktar Alanını Değiştirebilir")]
    public bool SatisIadeFisSatiriMiktarAlaniniDegistirebilir { get; set; } = true;

    /// <summary>
    /// Enum with no initialiser, independent of the purchase return type above.
    /// </summary>
    [Category("Satış İade Modülü")]
    [Display(Name = "Satış İade Fiş Türü:")]
    public SatisIadeFisTuru SatisIadeFisTuru { get; set; }

    [Category("Satış İade Modülü")]
    [Display(Name = "Satış İade Fişlerinde Fiyat ve Tutar Alanları Görüntülenebilir")]
    public bool SatisIadeFislerindeFiyatVeTutarAlanlariGoruntuleyebilir { get; set; } = true;

    /// <summary>
    /// No initialiser, so the enum's zero value is the default.
    /// </summary>
    [Category("Satış İade Modülü")]
    [Display(Name = "Satış İade Fişi Varsayılan İşlem Türü")]
    public SatisIadeFisiIslem SatisIadeFisiVarsayilanIslemTuru { get; set; }

    [Category("Satış İade Modülü")]
    [Display(Name = "Satış İade modülünde varsayılan İrsaliye ekranı detaylı liste görüntüle")]
    public bool SatisIadeIrsaliyeSecEkranindaDetayListeGoruntule { get; set; }

    /// <summary>
    /// Off by default.
    /// </summary>
    [Category("Satış İade Modülü")]
    [Display(Name = "Sadece barkod ile Satış İade Fişine malzeme ekleyebilir")]
    public bool SadeceBarkodIleSatisIadeFisineMalzemeEkleyebilir { get; set; }

    [Category("Satış İade Modülü")]
    [Display(Name = "Satış İade planlamada olmayan malzeme kontrol işleminde eklenemez")]
    public bool SatisIadePlanlamadaOlamayanMalzemeKontrolIslemindeEkleyemez { get; set; }

    [Category("Satış İade Modülü")]
    [Display(Name = "Satış İade Fiş satırlarında sıfır miktarlı satırları gizle")]
    public bool SatisIadeFisSatirlarindaSifirMiktarliSatirlariGizle { get; set; }

    [Category("Satış İade Modülü")]
    [Display(Name = "Satış İade yeni satır birimini ana birime çevir")]
    public bool SatisIadeYeniSatirBiriminiAnaBirimeCevir { get; set; }

    /// <summary>
    /// The plan pair and the order pair of quantity limits for sales returns are four separate
    /// bools, all false by default.
    /// </summary>
    [Category("Satış İade Modülü")]
    [Display(Name = "Satış İade Fişi Planlama Miktarından Fazla Miktar Girişine İzin Verme")]
    public bool SatisIadeFisiPlanlamaMiktarindanFazlaMiktarGirisineIzinVerme { get; set; }

    [Category("Satış İade Modülü")]
    [Display(Name = "Satış İade Fişi Planlama Miktarından Az Miktar Girişine İzin Verme")]
    public bool SatisIadeFisiPlanlamaMiktarindanAzMiktarGirisineIzinVerme { get; set; }

    [Category("Satış İade Modülü")]
    [Display(Name = "Satış İade Fişi Sipariş Miktarından Fazla Miktar Girişine İzin Verme")]
    public bool SatisIadeFisiSiparisMiktarindanFazlaPlanlamaMiktariGirisineIzinVerme { get; set; }

    [Category("Satış İade Modülü")]
    [Display(Name = "Satış İade Fişi Sipariş Miktarından Az Planlama Miktar Girişine İzin Verme")]
    public bool SatisIadeFisiSiparisMiktarindanAzPlanlamaMiktariGirisineIzinVerme { get; set; }

    /// <summary>
    /// Defaults to false.
    /// </summary>
    [Category("Satış İade Modülü")]
    [Display(Name = "Satış İade Fişi Barkod Okutulduktan Sonra Miktar Alanını 1 Olarak Ayarla")]
    public bool SatisIadeFisiBarkodOkutulduktanSonraMiktarAlanini1OlarakAyarla { get; set; }

    /// <summary>
    /// Row view for sales returns, an enum with no initialiser.
    /// </summary>
    [Category("Satış İade Modülü")]
    [Display(Name = "Satış İade Fiş Satırları Görünümü")]
    public FisSatiriGorunumTuru SatisIadeFisSatirlariGorunumu { get; set; }
    #endregion

    #region SYF
    /// <summary>
    /// Counting has no price, plan or order settings. Its quantity-edit right still defaults to
    /// true.
    /// </summary>
    [Category("Sayım Fişi Modülü")]
    [Display(Name = "Sayım Fişi Satırı Miktar Alanını Değiştirebilir")]
    public bool SayimFisSatiriMiktarAlaniniDegistirebilir { get; set; } = true;

    /// <summary>
    /// Off by default.
    /// </summary>
    [Category("Sayım Fişi Modülü")]
    [Display(Name = "Sadece barkod ile Sayım Fişine malzeme ekleyebilir")]
    public bool SadeceBarkodIleSayimFisineMalzemeEkleyebilir { get; set; }

    [Category("Sayım Fişi Modülü")]
    [Display(Name = "Sayım Fişi satırlarında sıfır miktarlı satırları gizle")]
    public bool SayimFisSatirlarindaSifirMiktarliSatirlariGizle { get; set; }

    [Category("Sayım Fişi Modülü")]
    [Display(Name = "Sayım Fişi yeni satır birimini ana birime çevir")]
    public bool SayimFisiYeniSatirBiriminiAnaBirimeCevir { get; set; }

    /// <summary>
    /// Defaults to false, as in the other modules.
    /// </summary>
    [Category("Sayım Fişi Modülü")]
    [Display(Name = "Sayım Fişi Fişi Barkod Okutulduktan Sonra Miktar Alanını 1 Olarak Ayarla")]
    public bool SayimFisiBarkodOkutulduktanSonraMiktarAlanini1OlarakAyarla { get; set; }

    /// <summary>
    /// Row view for counting, at the enum's zero value unless set.
    /// </summary>
    [Category("Sayım Fişi Modülü")]
    [Display(Name = "Sayım Fişi Satırları Görünümü")]
    public FisSatiriGorunumTuru SayimFisSatirlariGorunumu { get; set; }
    #endregion

    #region PF
    /// <summary>
    /// Packaging has this one setting only, off by default and separate from the preparation and
    /// loading modules' switches.
    /// </summary>
    [Category("Paketleme Modülü")]
    [Display(Name = "Paketleme Fişinde Koli/Palet Etiketi Yazdırıldıktan Sonra Koli/Palet Kapatılsın ve Yerine Yenisi Oluşturulup Seçilsin")]
    public bool PaketlemeKoliPaletEtiketiYazdirilincaKapatVeYeniOlustur { get; set; }
    #endregion
}
