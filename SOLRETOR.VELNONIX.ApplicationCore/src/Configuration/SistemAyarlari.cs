/*
 * Stores the application's editable system parameters as one flat object of public virtual
 * properties. Each property carries Order, Category, Display, Description and DefaultValue
 * metadata that a reflection-based editor or settings store can read. The Category strings split
 * the properties into twelve numbered groups, Display.GroupName nests a few of them further, and
 * Order gives a sort key that mostly rises down the class. DefaultValue is metadata only: a new
 * instance takes its starting values from the property initializers where present, and otherwise
 * from the type default (false, 0, the enum's zero member, DateTime.MinValue). The only behaviour
 * beyond storage is the workplace setter, which empties both warehouse defaults whenever the
 * workplace changes, so the order in which those three properties are assigned matters.
 */
using System;
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Configuration;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using SOLRETOR.VELNONIX.ApplicationCore.Configuration;

namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{
    /// <summary>
    /// Every property is virtual, so a subclass can replace any accessor. The workplace setter
    /// assigns the two warehouse properties through those virtual setters, so an override of them
    /// runs when the workplace changes. Range and other DataAnnotations attributes are enforced
    /// only when a caller runs validation; the auto-property setters store whatever they are given.
    /// </summary>
    public class SistemAyarlari
    {
        /// <summary>
        /// Pairs with the seconds limit declared next: the limit sets how far server and client
        /// clocks may drift, and this flag decides whether going past it blocks use. Its Order of
        /// 21 is larger than the limit's 14, so a list sorted by Order shows the limit first even
        /// though this flag is declared first. No initializer is needed, because false is both the
        /// bool default and the declared DefaultValue.
        /// </summary>
        [Order(21)]
        [Category("1 - Sistem Parametreleri")]
        [Display(Name ="Maksimum Sunucu ile Kullanıcı Zaman Farkını Aşarsa R-MES'i kullanmaya izin verme")]
        [Description("Sunucu ile kullanıcı arasındaki maksimum zaman farkı aşılırsa R-MES kullanılamaz")]
        [DefaultValue(false)]
        public virtual bool MaksimumSunucuKullaniciZamanFarkiAsimindaKullanimaIzinVerme { get; set; }

        /// <summary>
        /// Limit in seconds, 30 on a new instance through the initializer, which matches the
        /// DefaultValue. No Range attribute applies, so zero or negative values can be stored.
        /// Whether exceeding the limit blocks anything depends on the flag above.
        /// </summary>
        [Order(14)]
        [Category("1 - Sistem Parametreleri")]
        [Display(Name = "Maksimum Sunucu ile Kullanıcı Zaman Farkı (saniye)")]
        [Description("Sunucu ile kullanıcı arasındaki maksimum zaman farkı")]
        [DefaultValue(30)]
        public virtual int MaksimumSunucuKullaniciZamanFarkiSaniye { get; set; } = 30;

        /// <summary>
        /// Timeout in seconds. The default of 300 is five minutes, and the Range upper bound of
        /// 999999 is about 11.6 days (999999 / 86400). The lower bound of 30 rejects a value such
        /// as 10, but only when DataAnnotations validation runs; a direct assignment keeps any int.
        /// </summary>
        [Order(28)]
        [Category("1 - Sistem Parametreleri")]
        [Display(Name = "Sql Server Bağlantı Zaman Aşımı Süresi (Saniye)")]
        [DefaultValue(300)]
        [Range(30, 999999)]
        public virtual int SqlServerBaglantiZamanasimSuresi { get; set; } = 300;

        /// <summary>
        /// A count of records, not a size. Per its description, records above this count are
        /// deleted when the program opens, so 620000 stored records against the default 500000
        /// leave 120000 over the limit. No Range applies, so zero and negative values are storable.
        /// </summary>
        [Order(35)]
        [Category("1 - Sistem Parametreleri")]
        [Display(Name = "Log Kayıt Limiti")]
        [Description("Program açılışında bu limitin üstünde kalan log kayıtları silinir")]
        [DefaultValue(500000)]
        public virtual int LogKayitLimiti { get; set; } = 500000;

        /// <summary>
        /// No initializer, so a new instance starts at the enum's zero member. That equals the
        /// declared Kaydetme default only if Kaydetme has the value zero.
        /// </summary>
        [Order(42)]
        [Category("1 - Sistem Parametreleri")]
        [Display(Name = "Log Kayıt Türü")]
        [DefaultValue(LogKayitTuru.Kaydetme)]
        public virtual LogKayitTuru LogKayitTuru { get; set; }

        /// <summary>
        /// Per its description, entries below this level are not recorded, so raising the level
        /// drops more entries. The DEBUG default is metadata only; the starting value is the enum's
        /// zero member.
        /// </summary>
        [Order(48)]
        [Category("1 - Sistem Parametreleri")]
        [Display(Name = "Minimum Log Seviyesi")]
        [Description("Bu seviyenin altındaki loglar kaydedilmez")]
        [DefaultValue(LogLevel.DEBUG)]
        public virtual LogLevel MinimumLogSeviyesi { get; set; }

        /// <summary>
        /// Digit count for finished-product quantities, 2 on a new instance. The empty Description
        /// gives editors blank help text. No Range applies.
        /// </summary>
        [Order(55)]
        [Category("2 - Çalışma Parametreleri")]
        [Display(Name = "Miktar Hane Sayısı Mamul")]
        [Description("")]
        [DefaultValue(2)]
        public virtual int MiktarHaneSayisiMamul { get; set; } = 2;

        /// <summary>
        /// Works like the finished-product digit count but applies to consumption quantities. The
        /// two counts are independent, so setting one to 3 leaves the other at 2.
        /// </summary>
        [Order(62)]
        [Category("2 - Çalışma Parametreleri")]
        [Display(Name = "Miktar Hane Sayısı Sarf")]
        [Description("")]
        [DefaultValue(2)]
        public virtual int MiktarHaneSayisiSarf { get; set; } = 2;

        /// <summary>
        /// Digit count for the fractional money part, 2 by default. Like the quantity digit counts,
        /// it carries no Range.
        /// </summary>
        [Order(69)]
        [Category("2 - Çalışma Parametreleri")]
        [Display(Name = "Kuruş Hane Sayısı")]
        [DefaultValue(2)]
        public virtual int KurusHaneSayisi { get; set; } = 2;

        /// <summary>
        /// Per its description, this choice sets the date limit for the cost movements read from
        /// Logo. The initializer repeats the DefaultValue member, so a fresh instance and an editor
        /// reset agree. That agreement does not hold automatically for enum properties without an
        /// initializer.
        /// </summary>
        [Order(75)]
        [Category("2 - Çalışma Parametreleri")]
        [Display(Name = "Maliyet Hesaplama Tarihi")]
        [Description("Logo'dan alınan maliyet hareketlerinin tarih olarak limitini belirtir.")]
        [DefaultValue(MaliyetHesaplamaTarihi.UretimBitisTarihi)]
        public virtual MaliyetHesaplamaTarihi MaliyetHesaplamaTarihi { get; set; } = MaliyetHesaplamaTarihi.UretimBitisTarihi;

        /// <summary>
        /// Production currency, USD through the initializer. MaliyetDovizi's description refers to
        /// it: under the production-currency option, each line takes this currency.
        /// </summary>
        [Order(82)]
        [Category("2 - Çalışma Parametreleri")]
        [Display(Name = "Üretim Döviz Türü")]
        [DefaultValue(DovizTuru.USD)]
        public virtual DovizTuru UretimDovizTuru { get; set; } = DovizTuru.USD;

        /// <summary>
        /// Exchange-rate field selector. No initializer, so the starting value is the enum's zero
        /// member, and Tur1 is default metadata only.
        /// </summary>
        [Order(88)]
        [Category("2 - Çalışma Parametreleri")]
        [Display(Name = "Döviz Kuru Alanı")]
        [DefaultValue(DovizKuruAlani.Tur1)]
        public virtual DovizKuruAlani DovizKuruAlani { get; set; }

        [Order(94)]
        [Category("2 - Çalışma Parametreleri")]
        [Display(Name = "Para Birimi (Satırlar)")]
        [DefaultValue(ParaBirimiSatirlar.YerelParaBirimi)]
        public virtual ParaBirimiSatirlar ParaBirimiSatirlar { get; set; }

        /// <summary>
        /// Chooses which date the exchange rate is taken for. The initializer sets the same member
        /// that DefaultValue names.
        /// </summary>
        [Order(100)]
        [Category("2 - Çalışma Parametreleri")]
        [Display(Name = "Döviz Kuru Tarihi")]
        [DefaultValue(DovizKuruTarihi.GununTarihi)]
        public virtual DovizKuruTarihi DovizKuruTarihi { get; set; } = DovizKuruTarihi.GununTarihi;

        /// <summary>
        /// Its description defines two modes. With a USD production currency and a EUR cost, lines
        /// would read USD under UretimDovizi and EUR under the cost-currency mode. No initializer,
        /// so the starting value is the enum's zero member.
        /// </summary>
        [Order(106)]
        [Category("2 - Çalışma Parametreleri")]
        [Display(Name = "Maliyet Dövizi")]
        [Description("Üretim Dövizi: Satır döviz türü parametrede seçilen döviz türü olarak ayarlanır.\nMaliyet Dövizi: Satır döviz türü ilgili maliyetin döviz türü olarak ayarlanır.")]
        [DefaultValue(MaliyetDovizi.UretimDovizi)]
        public virtual MaliyetDovizi MaliyetDovizi { get; set; }

        /// <summary>
        /// Per its description, when on, editing a consumption quantity recalculates the finished
        /// quantities in the same unit. Finished lines in other units are not recalculated.
        /// </summary>
        [Order(113)]
        [Category("2 - Çalışma Parametreleri")]
        [Display(Name = "Sarftan Mamul Miktari Hesapla")]
        [Description("Sarf miktarı değiştirildiğinde aynı birimdeki mamul miktarları yeniden hesaplanır")]
        [DefaultValue(false)]
        public virtual bool SarftanMamulMiktariHesapla { get; set; }

        /// <summary>
        /// The type is written with its full namespace, so it binds to the Models type whatever
        /// else is imported. A property sharing its type's name is allowed in C#, and many
        /// properties here do so without qualification.
        /// </summary>
        [Order(120)]
        [Category("2 - Çalışma Parametreleri")]
        [Display(Name = "Sarf Maliyet Türü")]
        [DefaultValue(SOLRETOR.VELNONIX.ApplicationCore.Models.SarfMaliyetTuru.ManuelMaliyetlendirme)]
        public virtual SOLRETOR.VELNONIX.ApplicationCore.Models.SarfMaliyetTuru SarfMaliyetTuru { get; set; }

        /// <summary>
        /// Backing field for the workplace default. It starts as empty text rather than null, so
        /// the getter returns empty on a new instance even though the property has no DefaultValue
        /// attribute.
        /// </summary>
        private string _varsayilanIsyeri = string.Empty;
        /// <summary>
        /// Default workplace. The two warehouse defaults that follow depend on it and are emptied
        /// whenever it changes.
        /// </summary>
        [Order(126)]
        [Category("2 - Çalışma Parametreleri")]
        [Display(Name = "Varsayılan İşyeri")]
        [Description("Varsayılan olarak seçilecek olan işyeridir")]
        public virtual string VarsayilanIsyeri
        {
            get
            {
                return _varsayilanIsyeri;
            }
            set
            {
                // String inequality is ordinal and case-sensitive. Assigning the same text leaves
                // the warehouses untouched, while changing "a" to "A" counts as a change and
                // clears them. Assigning null while the field holds empty text also counts as a
                // change, and null is then stored and returned.
                if (_varsayilanIsyeri != value)
                {
                    // The field is updated before the warehouses are cleared, so a warehouse
                    // setter override that reads the workplace sees the new value.
                    _varsayilanIsyeri = value;
                    // Both warehouse defaults are emptied, not only one, so each must be chosen
                    // again after a workplace change. Assignment order matters for loaders: on a
                    // new instance, setting VarsayilanSarfFireAmbari to "X" and then
                    // VarsayilanIsyeri to "1" leaves the warehouse empty. Doing it in the reverse
                    // order keeps "X".
                    VarsayilanUretimdenGirisAmbari = string.Empty;
                    VarsayilanSarfFireAmbari = string.Empty;
                }
            }
        }


        /// <summary>
        /// Depends on VarsayilanIsyeri, because any workplace change empties it, so assign it after
        /// the workplace. Per its description, it supplies the default for production, recipe and
        /// quote screens.
        /// </summary>
        [Order(144)]
        [Category("2 - Çalışma Parametreleri")]
        [Display(Name = "Varsayılan Üretimden Giriş Ambarı")]
        [Description("Üretim, Reçete ve Teklifte Varsayılan Üretimden Giriş Ambarı Bilgisi")]
        [DefaultValue("")]
        public virtual string VarsayilanUretimdenGirisAmbari { get; set; } = string.Empty;

        /// <summary>
        /// Same dependency on the workplace as the entry warehouse: a workplace change empties it
        /// too, so restoring saved settings must set the workplace first.
        /// </summary>
        [Order(151)]
        [Category("2 - Çalışma Parametreleri")]
        [Display(Name = "Varsayılan Sarf/Fire Ambarı")]
        [Description("Üretim, Reçete ve Teklifte Varsayılan Sarf/Fire Ambarı Bilgisi")]
        [DefaultValue("")]
        public virtual string VarsayilanSarfFireAmbari { get; set; } = string.Empty;

        /// <summary>
        /// Count of extra finished-product lines, 1 by default. When validation runs, the Range of
        /// 1 to 10 rejects both 0 and 11; a direct assignment is not checked.
        /// </summary>
        [Order(158)]
        [Category("2 - Çalışma Parametreleri")]
        [Display(Name = "Ek Mamul Satır Adedi")]
        [DefaultValue(1)]
        [Range(1, 10)]
        public virtual int EkMamulSatirAdedi { get; set; } = 1;


        /// <summary>
        /// No initializer, so the starting value is the enum's zero member, and the Hesaplansin
        /// default is metadata only.
        /// </summary>
        [Order(166)]
        [Category("2 - Çalışma Parametreleri")]
        [Display(Name = "Üretim Emri Değiştirildiğinde Maliyetler Yeniden Hesaplansın")]
        [DefaultValue(UretimEmriDegistirmedeMaliyetHesaplamaDurumu.Hesaplansin)]
        public virtual UretimEmriDegistirmedeMaliyetHesaplamaDurumu UretimEmriDegistirmedeMaliyetHesaplamaDurumu { get; set; }

        [Order(172)]
        [Category("2 - Çalışma Parametreleri")]
        [Display(Name = "Mamul maliyetlerinde değişiklik yapılabilsin")]
        [DefaultValue(MamulBirimToplamMaaliyetDurum.Hayir)]
        public virtual MamulBirimToplamMaaliyetDurum MamulBirimToplamMaaliyetDurum { get; set; }

        [Order(178)]
        [Category("2 - Çalışma Parametreleri")]
        [Display(Name = "Maliyetlerde Ambarları Dikkate Al")]
        [DefaultValue(false)]
        public virtual bool MaliyetlerdeAmbarlariDikkateAl { get; set; }

        /// <summary>
        /// Negative flag: true excludes extra finished products when the average cost is spread
        /// over lines, so the default false includes them.
        /// </summary>
        [Order(184)]
        [Category("2 - Çalışma Parametreleri")]
        [Display(Name = "Ortalama Maliyet Satırlara Dağıtılırken Ek Mamül Dahil Edilmesin")]
        [Description("Mamul Maliyetlendirmede Ortalama Maliyet Satırlara Dağıtılırken Ek Mamül Dahil Edilmesin.")]
        [DefaultValue(false)]
        public virtual bool MamulOrtalamaMaliyetDagitEkMamulDahilEtme { get; set; }

        /// <summary>
        /// The short type limits the value to -32768..32767. Per its description, Logo price cards
        /// are looked up by this value, and the sequence number that follows is described the same
        /// way; both start at 0.
        /// </summary>
        [Order(191)]
        [Category("2 - Çalışma Parametreleri")]
        [Display(Name = "Tanımlı Fiyat Kartı Öncelik No")]
        [Description("Logo'dan 'Tanımlı Alış/Satış Fiyat' kartları aranırken bu değere sahip fiyat kartları ile işlem yapılır.")]
        [DefaultValue(0)]
        public virtual short TanimliFiyatKartiOncelikNo { get; set; }

        /// <summary>
        /// Same short range and zero start as the priority number above. DefaultValue(0) is given
        /// as an int literal for this short property.
        /// </summary>
        [Order(198)]
        [Category("2 - Çalışma Parametreleri")]
        [Display(Name = "Tanımlı Fiyat Kartı Sıra No")]
        [Description("Logo'dan 'Tanımlı Alış/Satış Fiyat' kartları aranırken bu değere sahip fiyat kartları ile işlem yapılır.")]
        [DefaultValue(0)]
        public virtual short TanimliFiyatKartiSiraNo { get; set; }

        /// <summary>
        /// The two export-definition choices that follow keep their own initialised defaults
        /// whatever this flag holds; nothing in this class links them to it.
        /// </summary>
        [Order(205)]
        [Category("2 - Çalışma Parametreleri")]
        [Display(Name = "İhracat Üretimi Yapılacak Mı?")]
        [DefaultValue(false)]
        public virtual bool IhracatUretimiYapilacakMi { get; set; }

        /// <summary>
        /// Initialised to UretimNo, matching its DefaultValue. It is independent of the export row
        /// definition below, which has its own default.
        /// </summary>
        [Order(211)]
        [Category("2 - Çalışma Parametreleri")]
        [Display(Name = "İhracat Üretim Tanımı")]
        [DefaultValue(IhracatUretimTanim.UretimNo)]
        public virtual IhracatUretimTanim IhracatUretimTanim { get; set; } = IhracatUretimTanim.UretimNo;

        [Order(217)]
        [Category("2 - Çalışma Parametreleri")]
        [Display(Name = "İhracat Üretim Satır Tanımı")]
        [DefaultValue(IhracatUretimSatirTanim.HareketOzelKod1)]
        public virtual IhracatUretimSatirTanim IhracatUretimSatirTanim { get; set; } = IhracatUretimSatirTanim.HareketOzelKod1;

        [Order(223)]
        [Category("2 - Çalışma Parametreleri")]
        [Display(Name = "Üretim Çıkış İzleme Numarası")]
        [DefaultValue(UretimCikisIzleme.Bos)]
        public virtual UretimCikisIzleme UretimCikisIzleme { get; set; }

        /// <summary>
        /// The initializer sets Hayir, matching DefaultValue. Per its description, when enabled,
        /// the extra-product cost price can be changed both before and after saving.
        /// </summary>
        [Order(229)]
        [Category("2 - Çalışma Parametreleri")]
        [Display(Name = "Üretimde Ek Mamul Maliyeti Fiyatı Değişimi Manuel Yapılsın Mı")]
        [Description("Üretimde ek mamul maliyeti fiyatı değişimi manuel değiştirmesi kayıt sonrası ve öncesi değiştirebilir.")]
        [DefaultValue(EKMAMULDEGISTIRME.Hayir)]
        public virtual EKMAMULDEGISTIRME EkMamulDegistirme { get; set; } = EKMAMULDEGISTIRME.Hayir;


        /// <summary>
        /// Initialised to Baslatsin. Per its description, it governs whether orders still in
        /// planning status can be started, stopped, cancelled or parked.
        /// </summary>
        [Order(236)]
        [Category("2 - Çalışma Parametreleri")]
        [Display(Name = "Planlanıyor Durumundaki Üretim Emri")]
        [Description("Planlanıyor durumunda olan üretim emirlerinin üretim emrinin Başlatılabilmesi,,durudurlulması,iptal edilmesi ve park edilmesi.")]
        [DefaultValue(UretimEmirleriPlanlamaDurum.Baslatsin)]
        public virtual UretimEmirleriPlanlamaDurum UretimEmirleriPlanlamaDurumu { get; set; } = UretimEmirleriPlanlamaDurum.Baslatsin;

        /// <summary>
        /// Off by default, so per its description, a product or consumption code already on the
        /// lines cannot be added again until this is turned on.
        /// </summary>
        [Order(243)]
        [Category("2 - Çalışma Parametreleri")]
        [Display(Name = "Aynı Kodlu Malzemeler Tekrar Eklenebilsin")]
        [Description("Aynı Kodlu Mamul ya da Sarf Malzemelerinin Satırlara Tekrardan Eklenebilmesi.")]
        [DefaultValue(false)]
        public virtual bool AyniKodluMalzemeTekrarEklenebilsin { get; set; } = false;

        /// <summary>
        /// Per its description, paging stays on while this is false, at 100 records per page. 250
        /// materials would then span three pages (100, 100, 50), and setting it true lists all 250
        /// at once.
        /// </summary>
        [Order(250)]
        [Category("2 - Çalışma Parametreleri")]
        [Display(Name = "Malzeme Seçim Ekranında Sayfalamayı Kapat")]
        [Description("Açık olduğunda malzeme seçim ekranında tüm malzemeler listelenir. Kapalı olduğunda sayfalama (100 kayıt) kullanılır.")]
        [DefaultValue(false)]
        public virtual bool MalzemeSecimSayfalamayiKapat { get; set; } = false;

        [Order(257)]
        [Category("2 - Çalışma Parametreleri")]
        [Display(Name = "Sevk Yapıldığında Süreç Başlatılsın")]
        [DefaultValue(false)]
        public virtual bool SevkYapidigindaSurecBaslasin { get; set; } = false;

        [Order(263)]
        [Category("2 - Çalışma Parametreleri")]
        [Display(Name = "Uygulamada Mesajlaşma Modeli Aktif Durumu")]
        [DefaultValue(false)]
        public virtual bool MesajDurumuAktif { get; set; } = false;

        /// <summary>
        /// Base date for the production entry expiry date, initialised to GununTarihi. The month
        /// and day offsets that follow are the other inputs named in their descriptions.
        /// </summary>
        [Order(269)]
        [Category("2 - Çalışma Parametreleri")]
        [Display(Name = "Üretimden Giriş Malzeme Son Tüketim Tarihi Referans Tarihi")]
        [DefaultValue(UretimdenGirisMalzemeSonTuketimTarihiReferansTarihi.GununTarihi)]
        public virtual UretimdenGirisMalzemeSonTuketimTarihiReferansTarihi UretimdenGirisMalzemeSonTuketimTarihiReferansTarihi { get; set; } = UretimdenGirisMalzemeSonTuketimTarihiReferansTarihi.GununTarihi;

        /// <summary>
        /// Month part of a shelf life; the day part follows. Both are 0 by default and carry no
        /// Range, so negative values can be stored. Per the description of
        /// SeriLotSonKullanmaSuresiHesapTarihi, such values are added to the chosen base date, so 6
        /// months and 10 days add both offsets.
        /// </summary>
        [Order(275)]
        [Category("2 - Çalışma Parametreleri")]
        [Display(Name = "Malzeme Son Kullanma Süresi (Ay)")]
        [Description("Üretimden giriş yapılırken veya seri/lot üretildiğinde son kullanma tarihi hesaplamak için kullanılır")]
        [DefaultValue(0)]
        public virtual int MalzemeSonTuketimTarihiAy { get; set; } = 0;

        /// <summary>
        /// Day part paired with the month part above. Its description is identical, so the two are
        /// read together when an expiry date is computed.
        /// </summary>
        [Order(282)]
        [Category("2 - Çalışma Parametreleri")]
        [Display(Name = "Malzeme Son Kullanma Süresi (Gün)")]
        [Description("Üretimden giriş yapılırken veya seri/lot üretildiğinde son kullanma tarihi hesaplamak için kullanılır")]
        [DefaultValue(0)]
        public virtual int MalzemeSonTuketimTarihiGun { get; set; } = 0;

        /// <summary>
        /// Negative flag: true stops the product tree from opening for semi-finished items that
        /// have their own recipe, so the default false lets them be produced as well.
        /// </summary>
        [Order(289)]
        [Category("2 - Çalışma Parametreleri")]
        [Display(Name = "Reçeteden Üretim Oluştururken Üretilebilecek Yarımamullerin Ürün Ağacı Oluşturulmasın")]
        [Description("Reçeteden Üretim Yapıldığında Yarımamullerin Reçetesi Bulunması Durumunda Yarımamullerin Üretilmemesi")]
        [DefaultValue(false)]
        public virtual bool RecetedenUretimdeUrunAgaciniAcma { get; set; }

        [Order(296)]
        [Category("2 - Çalışma Parametreleri")]
        [Display(Name = "Reçete Açıklama Alanı Varsayılan Değeri")]
        [Description("Reçete oluşturma aşamasında reçete açıklama alanının hangi malzeme alanından doldurulacağı")]
        [DefaultValue(VarsayilanReceteAciklamaAlani.Aciklama)]
        public virtual VarsayilanReceteAciklamaAlani VarsayilanReceteAciklamaAlani { get; set; } = VarsayilanReceteAciklamaAlani.Aciklama;

        /// <summary>
        /// No initializer, so the starting value is the enum's zero member; UretimNo is the
        /// declared default only.
        /// </summary>
        [Order(303)]
        [Category("3 - İzleme (Üretim izleme, Malzeme Seri / Lot) Parametreleri")]
        [Display(Name = "Üretim İzleme No Taslak")]
        [DefaultValue(UretimIzlemeNoTaslak.UretimNo)]
        public virtual UretimIzlemeNoTaslak UretimIzlemeNoTaslak { get; set; }

        /// <summary>
        /// Shares the ERPFisTarihi enum with the ERP slip date property in category 5 but starts at
        /// GununTarihi, whereas that property starts at BitisTarihi. A change to the enum affects
        /// both.
        /// </summary>
        [Order(309)]
        [Category("3 - İzleme (Üretim izleme, Malzeme Seri / Lot) Parametreleri")]
        [Display(Name = "Üretim İzleme No Oluşturma Tarihi")]
        [DefaultValue(ERPFisTarihi.GununTarihi)]
        public virtual ERPFisTarihi UretimIzlemeOlusturmaTarihi { get; set; } = ERPFisTarihi.GununTarihi;

        /// <summary>
        /// Per its description, this is the base date that the other shelf-life parameters are
        /// added to. It is initialised to TerminTarihi.
        /// </summary>
        [Order(315)]
        [Category("3 - İzleme (Üretim izleme, Malzeme Seri / Lot) Parametreleri")]
        [Display(Name = "Son Kullanma Süresi Hesaplama Tarihi")]
        [Description("Bu tarih üzerine diğer parametrelerde veriler değerler eklenerek son kullanma tarihi hesaplanır.")]
        [DefaultValue(SeriLotSonKullanmaSuresiHesapTarihi.TerminTarihi)]
        public virtual SeriLotSonKullanmaSuresiHesapTarihi SeriLotSonKullanmaSuresiHesapTarihi { get; set; } = SeriLotSonKullanmaSuresiHesapTarihi.TerminTarihi;

        /// <summary>
        /// Initialised to SonNumara, matching DefaultValue. The lot-uniqueness flags that follow
        /// decide where a number may repeat.
        /// </summary>
        [Order(322)]
        [Category("3 - İzleme (Üretim izleme, Malzeme Seri / Lot) Parametreleri")]
        [Display(Name = "Yeni Lot Numarası")]
        [DefaultValue(YeniLotNumarasi.SonNumara)]
        public virtual YeniLotNumarasi YeniLotNumarasi { get; set; } = YeniLotNumarasi.SonNumara;

        /// <summary>
        /// Covers the same lot number across different products. The flag for the same product is
        /// separate, so each case is switched on its own.
        /// </summary>
        [Order(328)]
        [Category("3 - İzleme (Üretim izleme, Malzeme Seri / Lot) Parametreleri")]
        [Display(Name = "Farklı Ürünlerde Aynı Lot Numarası Üretilebilir")]
        [DefaultValue(false)]
        public virtual bool FarkliUrunlerdeAyniLotNumarasiUretilebilir { get; set; } = false;

        /// <summary>
        /// Per its description, turning this on makes one rising number template serve all
        /// materials instead of each material keeping its own sequence.
        /// </summary>
        [Order(334)]
        [Category("3 - İzleme (Üretim izleme, Malzeme Seri / Lot) Parametreleri")]
        [Display(Name = "Farklı Ürünlerde Aynı Seri/Lot Numara Şablonunu Kullan")]
        [Description("Malzeme farketmeksizin artan numara şablonu kullanmayı sağlar")]
        [DefaultValue(false)]
        public virtual bool FarkliUrunlerdeAyniNumaraSablonunuKullan { get; set; }

        /// <summary>
        /// Per its description, turning this on removes the "already produced" warning for
        /// serial/lot numbers generated inside R-MES for the same product.
        /// </summary>
        [Order(341)]
        [Category("3 - İzleme (Üretim izleme, Malzeme Seri / Lot) Parametreleri")]
        [Display(Name = "Aynı Ürünlerde Aynı Lot Numarası Üretilebilir")]
        [Description("R-MES içerisinde üretilen seri/lot numaraları için zaten üretildi uyarısını kaldırır")]
        [DefaultValue(false)]
        public virtual bool AyniUrunlerdeAyniLotNumarasiUretilebilir { get; set; }

        [Order(348)]
        [Category("3 - İzleme (Üretim izleme, Malzeme Seri / Lot) Parametreleri")]
        [Display(Name = "Parçalı Üretim Fişi İçin Otomatik Lot Seçildiğinde Kalan Miktara Yeni Lot Numarası Ata")]
        [DefaultValue(false)]
        public virtual bool ParcaliUretimFisiIcinOtomaikLotSecildigindeKalanMiktaraYeniLotNumarasiAta { get; set; } = false;

        /// <summary>
        /// Per its display text, content quantity is increased as an integer when serial lots are
        /// used, so fractional content steps are not produced.
        /// </summary>
        [Order(354)]
        [Category("3 - İzleme (Üretim izleme, Malzeme Seri / Lot) Parametreleri")]
        [Display(Name = "Serili Lot Kullanımı ( İçerik Miktarı Tam Sayı Olarak Artırılır )")]
        [DefaultValue(false)]
        public virtual bool SeriliLotKullanimiSecildigindeIcerikMiktariTamsayi { get; set; } = false;

        [Order(360)]
        [Category("3 - İzleme (Üretim izleme, Malzeme Seri / Lot) Parametreleri")]
        [Display(Name = "Mamul Lot Numarasını Otomatik Oluştur")]
        [DefaultValue(false)]
        public virtual bool MamulLotNoOtomatikOlustur { get; set; }

        /// <summary>
        /// Template id for serial/lot barcodes. Per its description, 0 keeps the existing numbering
        /// behaviour and any other value picks a defined template. The SablonVeNumaralarParametre
        /// attribute ties the property to the SeriLot template kind.
        /// </summary>
        [Order(367)]
        [Category("3 - İzleme (Üretim izleme, Malzeme Seri / Lot) Parametreleri")]
        [Display(Name = "Seri/Lot Barkodu Varsayılan Şablon Tasarımı")]
        [Description("Varsayılan seçildiğinde mevcut seri/lot numarası oluşturma davranışı korunur. Tanımlı şablonlardan biri seçilebilir.")]
        [DefaultValue(0)]
        [SablonVeNumaralarParametre(SablonVeNumaralarTuru.SeriLot)]
        public virtual int VarsayilanSeriLotSablonTasarimi { get; set; } = 0;

        /// <summary>
        /// Same scheme as the serial/lot template, but for tracking numbers: 0 keeps the existing
        /// behaviour, and the attribute names the IzlemeNo kind.
        /// </summary>
        [Order(375)]
        [Category("3 - İzleme (Üretim izleme, Malzeme Seri / Lot) Parametreleri")]
        [Display(Name = "İzleme No Varsayılan Şablon Tasarımı")]
        [Description("Varsayılan seçildiğinde mevcut izleme no oluşturma davranışı korunur. Tanımlı şablonlardan biri seçilebilir.")]
        [DefaultValue(0)]
        [SablonVeNumaralarParametre(SablonVeNumaralarTuru.IzlemeNo)]
        public virtual int VarsayilanIzlemeNoSablonTasarimi { get; set; } = 0;

        /// <summary>
        /// Its Category is group 2, even though its Order of 383 falls among group 3 entries. A
        /// view that groups by category then sorts by Order shows it at the end of group 2. Per its
        /// description, 0 gives names in the form VRD-date-sequence.
        /// </summary>
        [Order(383)]
        [Category("2 - Çalışma Parametreleri")]
        [Display(Name = "Özel Vardiya Adı Varsayılan Şablon Tasarımı")]
        [Description("Özel vardiya adları elle girilmez, bu şablondan otomatik verilir. Varsayılan seçildiğinde VRD-yılAyGün-sıra biçimi kullanılır.")]
        [DefaultValue(0)]
        [SablonVeNumaralarParametre(SablonVeNumaralarTuru.OzelVardiya)]
        public virtual int VarsayilanOzelVardiyaSablonTasarimi { get; set; } = 0;

        /// <summary>
        /// Initialised to true to match DefaultValue. Per its description, it affects date and
        /// duration calculation on work order and production record screens only; special-shift
        /// selection on the planning screen ignores it.
        /// </summary>
        [Order(391)]
        [Category("2 - Çalışma Parametreleri")]
        [Display(Name = "İş Emri Tarih Hesabında Özel Vardiyalar Dahil Edilsin")]
        [Description("İş Emirleri ve Üretim Kayıt ekranlarındaki süre/tarih hesabında özel vardiyalar çalışma zamanı sayılır. Planlama ekranındaki özel vardiya seçimi bu ayardan bağımsızdır.")]
        [DefaultValue(true)]
        public virtual bool IsEmriTarihHesabindaOzelVardiyalarDahil { get; set; } = true;

        /// <summary>
        /// Per its description, lot quantities drive production quantities. In lean production from
        /// an order of 100, lots totalling 120 send the extra 20 to stock production, while lots
        /// totalling 80 reduce the order quantity to 80. Realised lots take precedence over planned
        /// lots per item.
        /// </summary>
        [Order(398)]
        [Category("3 - İzleme (Üretim izleme, Malzeme Seri / Lot) Parametreleri")]
        [Display(Name = "Planlama Üretim Miktarları Güncellensin")]
        [Description("Seri/lot kayıt ekranında lotlu mamullerin lot miktarlarına göre üretim mamul ve bağlı sarf miktarları güncellenir. Lotlu sarflarda sarf miktarı sarf lot toplamına, fire miktarı fire lot toplamına eşitlenir. Her kalemde gerçekleşen lot varsa gerçekleşen, yoksa planlanan lotlar esas alınır. Yalın (siparişten) üretimde lot sipariş miktarını aşarsa fazlalık stoğa üretime yazılır; lot daha azsa sipariş miktarı da azaltılır.")]
        [DefaultValue(false)]
        public virtual bool PlanlamaUretimMiktarlariGuncellensin { get; set; } = false;

        /// <summary>
        /// Per its description, accepting 25 of a lot-tracked product yields one lot with content
        /// 25 and count 1, while 25 of a serial-tracked product yields 25 serials of content 1.
        /// Each serial/lot is its own acceptance row, with at most 50 rows per acceptance.
        /// </summary>
        [Order(405)]
        [Category("3 - İzleme (Üretim izleme, Malzeme Seri / Lot) Parametreleri")]
        [Display(Name = "Üretim Gerçekleşmelerinde Otomatik Seri/Lot Oluşturulsun")]
        [Description("Seri/lot izlemeli mamulün son operasyon kabulünde Kabul düğmesine basıldığında seri/lot ekranı açılır. Lot numarasında girilen kabul miktarı lotun içerik miktarıdır, adet 1 gelir ve ekranda artırılabilir; miktar girilmezse içerik miktarı varsayılan içerik miktarı parametresinden gelir. Seri numarasında girilen miktar oluşacak seri adedidir, içerik her zaman 1'dir. Her seri/lot ayrı bir kabul satırıdır; tek kabulde en fazla 50 satır oluşturulur. Seri/lotlar planlanan tabloya yazılır ve kabul satırına bağlanır. Bu parametre açıkken (kapalıyken de kabul satırına elle seri/lot bağlanmışsa) mamul sevki kabul satırları seçilerek (parçalanmadan) yapılır ve seri/lotlar sevkte gerçekleşen tabloya aktarılır.")]
        [DefaultValue(false)]
        public virtual bool UretimGerceklesmelerindeOtomatikSeriLotOlustur { get; set; } = false;

        /// <summary>
        /// A double with Range 0.0000001..999999999, so validation rejects zero and negatives while
        /// 1 stays the default. Per its description, it applies only to lot-tracked products when
        /// no quantity is entered; serial-tracked items always use 1.
        /// </summary>
        [Order(412)]
        [Category("3 - İzleme (Üretim izleme, Malzeme Seri / Lot) Parametreleri")]
        [Display(Name = "Üretim Gerçekleşmelerinde Varsayılan Seri/Lot İçerik Miktarı")]
        [Description("Yalnızca lot numarası izlemeli mamullerde kullanılır: kabul ekranında miktar girilmeden Kabul düğmesine basıldığında seri/lot ekranına gelen içerik miktarı (her kabul satırının miktarı). Miktar girilmişse içerik miktarı girilen miktardır. Ekranda değiştirilebilir. Seri numarası izlemeli malzemelerde içerik miktarı her zaman 1'dir.")]
        [DefaultValue(1d)]
        [Range(0.0000001, 999999999)]
        public virtual double UretimGerceklesmelerindeVarsayilanSeriLotIcerikMiktari { get; set; } = 1;

        /// <summary>
        /// No initializer, so the starting value is the enum's zero member; Borc is metadata only.
        /// </summary>
        [Order(420)]
        [Category("4 - Masraf Parametreleri")]
        [Display(Name = "Masraf Kartı Muhasebe Fişi Tutar Türü")]
        [DefaultValue(MasrafKartiMuhasebeFisiTutarTuru.Borc)]
        public virtual MasrafKartiMuhasebeFisiTutarTuru MasrafKartiMuhasebeFisiTutarTuru { get; set; }

        [Order(426)]
        [Category("4 - Masraf Parametreleri")]
        [Display(Name = "Masraf İşleme Şekli")]
        [DefaultValue(MasrafIslemeSekli.SatirlaraDagitilsin)]
        public virtual MasrafIslemeSekli MasrafIslemeSekli { get; set; }

        /// <summary>
        /// Per its description, when on, expense lines (other than the markup line itself) also
        /// enter the markup calculation, so a markup computed over 1000 of material plus 200 of
        /// expense uses 1200 instead of 1000.
        /// </summary>
        [Order(432)]
        [Category("4 - Masraf Parametreleri")]
        [Display(Name = "Masrafları Markuba Dahil Et")]
        [Description("Markup tutarı hesaplanırken (markup harici) masraf satırları da hesaba dahil olur")]
        [DefaultValue(false)]
        public virtual bool MasraflariMarkubaDahilEt { get; set; }

        /// <summary>
        /// Initialised to BitisTarihi. The tracking-number date in category 3 uses the same enum
        /// with a different default.
        /// </summary>
        [Order(439)]
        [Category("5 - Üretim Emri Parametreleri")]
        [Display(Name = "ERP Fiş Tarihi")]
        [DefaultValue(ERPFisTarihi.BitisTarihi)]
        public virtual ERPFisTarihi ERPFisTarihi { get; set; } = ERPFisTarihi.BitisTarihi;

        /// <summary>
        /// Slip date used for partial production dispatch, initialised to SevkFisiTarihi to match
        /// DefaultValue.
        /// </summary>
        [Order(445)]
        [Category("5 - Üretim Emri Parametreleri")]
        [Display(Name = "ERP Parçalı Üretim Sevk Fişi Tarihi")]
        [DefaultValue(ERPSevkFisiTarihi.SevkFisiTarihi)]
        public virtual ERPSevkFisiTarihi ERPSevkFisiTarihi { get; set; } = ERPSevkFisiTarihi.SevkFisiTarihi;

        [Order(451)]
        [Category("5 - Üretim Emri Parametreleri")]
        [Display(Name = "Varsayılan Üretim Durumu")]
        [DefaultValue(VarsayilanUretimDurumu.Beklemede)]
        public virtual VarsayilanUretimDurumu VarsayilanUretimDurumu { get; set; }

        /// <summary>
        /// Separate from the plain default status above. Per its description, this one applies
        /// after slips are rolled back or after a warning or error message; both are enum zero
        /// members until set.
        /// </summary>
        [Order(457)]
        [Category("5 - Üretim Emri Parametreleri")]
        [Display(Name = "Fişler Geri Alındığında 'Varsayılan Üretim Durumu'")]
        [Description("Üretim Fişleri Geri Alındığında ya da Uyarı, Hata Mesajından Sonra 'Varsayılan Üretim Durumu'")]
        [DefaultValue(VarsayilanUretimGeriAlmaDurumu.Beklemede)]
        public virtual VarsayilanUretimGeriAlmaDurumu VarsayilanUretimGeriAlmaDurumu { get; set; }

        /// <summary>
        /// Per its description, this names which finished-line field drives recalculation of
        /// consumption quantities when the finished quantity changes.
        /// </summary>
        [Order(464)]
        [Category("5 - Üretim Emri Parametreleri")]
        [Display(Name = "Varsayılan Mamul Miktar Hesaplama Birimi")]
        [Description("Mamul miktarı değiştirildiğinde sarf miktarının güncelleneceği mamul satırı alanı.")]
        [DefaultValue(MamulMiktarHesaplamaBirimi.StokBirimi)]
        public virtual MamulMiktarHesaplamaBirimi VarsayilanMamulMiktarHesaplamaBirimi { get; set; }

        /// <summary>
        /// Per its description, zero-cost movements are skipped when costs are read from Logo, so
        /// movements costing 10, 0 and 5 contribute only 10 and 5 when this is on.
        /// </summary>
        [Order(471)]
        [Category("5 - Üretim Emri Parametreleri")]
        [Display(Name = "Maliyetsiz Hareketleri Yoksay")]
        [Description("Logo'dan maliyetler alınırken 0 maliyetli hareketler işleme alınmaz.")]
        [DefaultValue(false)]
        public virtual bool MaliyetsizHareketleriYoksay { get; set; }

        /// <summary>
        /// Off by default through the bool default. Its Description is empty, so editors show no
        /// help text for it.
        /// </summary>
        [Order(478)]
        [Category("5 - Üretim Emri Parametreleri")]
        [Display(Name = "Vardiya Planlama Zorunluluk Durumu")]
        [Description("")]
        [DefaultValue(false)]
        public virtual bool VardiyaZorunlulukDurumu { get; set; }

        /// <summary>
        /// Per its description, it separates productions already planned from those still to plan.
        /// It has no initializer, so the Planlaniyor default is metadata only.
        /// </summary>
        [Order(485)]
        [Category("5 - Üretim Emri Parametreleri")]
        [Display(Name = "Üretim Parametrelerini Planlama Varsayılan Durumu")]
        [Description("Planlanan üretimler ile planlanacak olan üretimleri ayırmak için kullanılır")]
        [DefaultValue(UretimPlanlamaDurumu.Planlaniyor)]
        public virtual UretimPlanlamaDurumu UretimPlanlamaDurumu { get; set; }

        [Order(492)]
        [Category("5 - Üretim Emri Parametreleri")]
        [Display(Name = "Üretim Tamamlandığında Tarih/Saat Güncelleme Sorma Durumu")]
        [Description("Üretim tamamlandığında tarih/saat güncelleme uyarısının parametreye bağlı olarak gösterilip gösterilmeyeceğinin belirlenmesidir")]
        [DefaultValue(UretimTamamlamadaTarihSaatDurumu.Sor)]
        public virtual UretimTamamlamadaTarihSaatDurumu UretimTamamlamadaTarihSaatDurumu { get; set; }

        [Order(499)]
        [Category("5 - Üretim Emri Parametreleri")]
        [Display(Name = "Varsayılan Üretim Türü")]
        [Description("Üretimin ne olarak üretileceğini belitmek için kullanılır")]
        [DefaultValue(VarsayilanUretimTuru.StandartUretim)]
        public virtual VarsayilanUretimTuru VarsayilanUretimTuru { get; set; }

        /// <summary>
        /// Per its description, when on, operators assigned to work orders are checked against
        /// shifts, and operator choice is limited to those set in the shift.
        /// </summary>
        [Order(506)]
        [Category("5 - Üretim Emri Parametreleri")]
        [Display(Name = "İş Emirlerinde Vardiya Kontrolü")]
        [Description("İş emirlerinde atanan operatörlerin vardiya kontrolü ile vardiyada da belirlenen operatörlerin seçimini sağlatır")]
        [DefaultValue(false)]
        public virtual bool IsEmirleriVardiyaKontrolu { get; set; }

        /// <summary>
        /// Covers starting a production; the flag that follows covers completing one. The two are
        /// independent, so negative stock can be allowed at start yet blocked at completion.
        /// </summary>
        [Order(513)]
        [Category("5 - Üretim Emri Parametreleri")]
        [Display(Name = "Eksi Bakiyeli Stok Varsa Üretim Başlamasın")]
        [DefaultValue(false)]
        public virtual bool EksiBakiyeliStokVarIseUretimBaslamasin { get; set; }

        [Order(519)]
        [Category("5 - Üretim Emri Parametreleri")]
        [Display(Name = "Eksi Bakiyeli Stok Varsa Üretim Tamamlanmasın")]
        [DefaultValue(false)]
        public virtual bool EksiBakiyeliStokVarIseUretimTamamlanmasin { get; set; }

        [Order(525)]
        [Category("5 - Üretim Emri Parametreleri")]
        [Display(Name = "Üretimden Giriş Miktarı, Üretim Miktarından Farklı ise Üretimin Tamamlanma Durumu")]
        [DefaultValue(UretimGirisMiktarlariUyusmuyorkenTamamlamaDurumu.GuncellenirseTamamlansin)]
        public virtual UretimGirisMiktarlariUyusmuyorkenTamamlamaDurumu UretimGirisMiktarlariUyusmuyorkenTamamlamaDurumu { get; set; }

        [Order(531)]
        [Category("5 - Üretim Emri Parametreleri")]
        [Display(Name = "Mamul, Sarf Hesaplama Türü")]
        [DefaultValue(MamulSarfHesaplamaTuru.Guncelle)]
        [Description("Mamul veya sarf satırlarında değişiklik halinde hesaplama davranışı")]
        public virtual MamulSarfHesaplamaTuru MamulSarfHesaplamaTuru { get; set; }

        /// <summary>
        /// Per its description, rows that need no production are hidden from the product tree list
        /// when this is true.
        /// </summary>
        [Order(538)]
        [Category("5 - Üretim Emri Parametreleri")]
        [Display(Name = "Üretilecek Yarı Mamuller Listesinde İhtiyaç Olmayanları Gösterme")]
        [Description("Ürün ağacı ekranında üretilmesine ihtiyaç olmayan satırlar gösterilmez")]
        [DefaultValue(false)]
        public virtual bool UretilecekYariMamullerListesindeIhtiyacOlmayanlariGosterme { get; set; }

        [Order(545)]
        [Category("5 - Üretim Emri Parametreleri")]
        [Display(Name = "Üretilecek Yarı Mamuller Listesi Üretim Miktarı")]
        [DefaultValue(UretilecekYariMamullerListesiUretimMiktari.SarfMiktari)]
        public virtual UretilecekYariMamullerListesiUretimMiktari UretilecekYariMamullerListesiUretimMiktari { get; set; }

        [Order(551)]
        [Category("5 - Üretim Emri Parametreleri")]
        [Display(Name = "Depo Kontrolü")]
        [DefaultValue(UretimDepoKontrolu.Yapilmayacak)]
        public virtual UretimDepoKontrolu UretimDepoKontrolu { get; set; }

        /// <summary>
        /// Unlike the depot-check mode above it, this selector has an initializer, so Tumu is the
        /// real starting value.
        /// </summary>
        [Order(557)]
        [Category("5 - Üretim Emri Parametreleri")]
        [Display(Name = "Depo Kontrol Malzeme Seçim Yöntemi")]
        [DefaultValue(UretimDepoKontrolMalzemeSecimYontemi.Tumu)]
        public virtual UretimDepoKontrolMalzemeSecimYontemi UretimDepoKontrolMalzemeSecimYontemi { get; set; } = UretimDepoKontrolMalzemeSecimYontemi.Tumu;

        [Order(563)]
        [Category("5 - Üretim Emri Parametreleri")]
        [Display(Name = "Üretim İstasyonlarda Görüntülenmesi Varsayılan Seçimi")]
        [Description("Yeni kayıt açılırken varsayılan seçimi belirtir")]
        [DefaultValue(UretimIstasyonlardaGoruntulenmesiVarsayilanSecimi.Goruntulenmesin)]
        public virtual UretimIstasyonlardaGoruntulenmesiVarsayilanSecimi UretimIstasyonlardaGoruntulenmesiVarsayilanSecimi { get; set; }

        /// <summary>
        /// Per its description, Tumu ignores planning status, while Planlaniyor and Planlandi each
        /// show only that status. It applies only to waiting work orders; started, stopped or
        /// parked ones are unaffected, and the separate visibility choice still applies.
        /// </summary>
        [Order(570)]
        [Category("5 - Üretim Emri Parametreleri")]
        [Display(Name = "İstasyon Üretim Görüntüleme Kapsamı")]
        [Description("İstasyon ekranlarında başlamamış (beklemede) iş emirlerinin planlama durumuna göre görüntülenmesini belirler. Tümü: planlama durumuna bakılmaz. Planlanıyor: yalnızca planlanıyor durumundaki iş emirleri görüntülenir. Planlandı: yalnızca planlandı durumundaki iş emirleri görüntülenir. İstasyonda görüntülenme seçimi (görüntülensin / görüntülenmesin / seçilen tarihten sonra) ayrıca uygulanmaya devam eder; başlamış, durdurulmuş veya parktaki iş emirleri bu parametreden etkilenmez.")]
        [DefaultValue(IstasyonUretimGoruntulemeKapsami.Tumu)]
        public virtual IstasyonUretimGoruntulemeKapsami IstasyonUretimGoruntulemeKapsami { get; set; } = IstasyonUretimGoruntulemeKapsami.Tumu;

        /// <summary>
        /// When on, per its description, the production start date becomes the operations' start
        /// date. The completion flag that follows does the same for the end date.
        /// </summary>
        [Order(577)]
        [Category("5 - Üretim Emri Parametreleri")]
        [Display(Name = "İlk Operasyon Başlatıldığında Üretim Emri Başlama Tarihini Güncelle")]
        [Description("Üretim başlama tarihi operasyonların başlama tarihi olur")]
        [DefaultValue(false)]
        public virtual bool IlkOperasyonBaslatildigindeUretimEmriBaslamaTarihiniGuncelle { get; set; } = false;

        [Order(584)]
        [Category("5 - Üretim Emri Parametreleri")]
        [Display(Name = "Son Operasyon Tamamlandığında Üretim Emri Bitiş Tarihini Güncelle")]
        [Description("Üretim bitiş tarihi son operasyonların bitiş tarihi olur")]
        [DefaultValue(false)]
        public virtual bool SonOperasyonTamamlandigindaUretimEmriBitisTarihiniGuncelle { get; set; } = false;

        [Order(591)]
        [Category("5 - Üretim Emri Parametreleri")]
        [Display(Name = "Üretim Kalite Kontrol Zorunluluk")]
        [Description("Üretim Kalite Kontrol Zorunluluk olur")]
        [DefaultValue(false)]
        public virtual bool UretimKaliteKontrolZorunluluk { get; set; } = false;

        /// <summary>
        /// Per its description, completing from the station screen also dispatches only when a
        /// dispatch quantity has been entered.
        /// </summary>
        [Order(598)]
        [Category("5 - Üretim Emri Parametreleri")]
        [Display(Name = "Istasyon Ekranından Operasyon Tamamla Emri Verildiğnde Sevk Tamamlansın Mı")]
        [Description("Istasyon Ekranından Operasyon Tamamla Emri Verildiğnde Sevk Eder Miktar Değeri Gerilmiş Olmalı")]
        [DefaultValue(IstasyonTamamlaVeSevkEt.Hayir)]
        public virtual IstasyonTamamlaVeSevkEt IstasyonTamamlaSevkEt { get; set; } = IstasyonTamamlaVeSevkEt.Hayir;

        /// <summary>
        /// Per its description, when the finished calculation unit differs from the stock unit
        /// during saving, the finished multiplier data is updated to that unit's quantities.
        /// </summary>
        [Order(605)]
        [Category("5 - Üretim Emri Parametreleri")]
        [Display(Name = "Üretim Mamul Miktar Hesaplama Birimi Farklı ise Mamul Çarpanlarını Güncelle")]
        [Description("Üretim Kayıt Aşamasında Mamul Hesaplama Birimi Stok Biriminden Farklı ise Mamul Çarpan Bilgilerini Hesaplama Biriminin Miktarlarına Günceller ")]
        [DefaultValue(false)]
        public virtual bool UretimMamulHesaplamaBirimiFarkliykenCarpanBilgileriniGuncelle { get; set; } = false;

        [Order(612)]
        [Category("6 - İş Emri Parametreleri")]
        [Display(Name = "İş Emri Tamamlama Kontrol Seviyesi")]
        [DefaultValue(IsEmriTamamlamaKontrolSeviye.KontrolEdilmeyecek)]
        public virtual IsEmriTamamlamaKontrolSeviye IsEmriTamamlamaKontrolSeviye { get; set; }

        /// <summary>
        /// Per its description, when on, an operation cannot be completed until the work order's
        /// planned quantity is reached, so 90 done of 100 planned keeps the operation open.
        /// </summary>
        [Order(618)]
        [Category("6 - İş Emri Parametreleri")]
        [Display(Name = "Planlanan İş Emri Tamamlanmadan Operasyon Tamamlanamaz")]
        [Description("Açık ise iş emrinin planlanan miktarı tamamlanmadan operasyon tamamlanamaz")]
        [DefaultValue(false)]
        public virtual bool PlanlanmisIsEmriTamamlanmadanOperasyonTamamlanamaz { get; set; }

        [Order(625)]
        [Category("6 - İş Emri Parametreleri")]
        [Display(Name = "İstasyon değişim işlemlerinde parola veya kart okuma ile Yapılsın Mı")]
        [Description("İstasyon değişim işlemlerinde parola veya kart okuma ile değişim")]
        [DefaultValue(IstasyonSifre.Hayir)]
        public virtual IstasyonSifre IstasyonSifre { get; set; } = IstasyonSifre.Hayir;

        [Order(632)]
        [Category("6 - İş Emri Parametreleri")]
        [Display(Name = "İstasyon Ekranında Süreci Bekleyenler Bölümünü Gizle")]
        [Description("İş istasyonlarında süreci bekleyenler bölümü gizlenir")]
        [DefaultValue(false)]
        public virtual bool IstasyonEkranindaSureciBekleyenlerBolumunuGizle { get; set; } = false;

        /// <summary>
        /// Per its description, each move to Planlandi stores a new plan revision. Turning it on
        /// creates no history for past plans, and turning it off deletes nothing already kept.
        /// </summary>
        [Order(639)]
        [Category("6 - İş Emri Parametreleri")]
        [Display(Name = "İş Emri Plan Geçmişini Sakla")]
        [Description("Evet ise iş emri Planlandı durumuna her geçtiğinde rota, operasyon, istasyon, makine, ekipman, miktar, süre ve tarih bilgileriyle yeni bir plan revizyonu saklanır. Açılması geçmişe dönük kayıt üretmez, kapatılması saklanmış geçmişi silmez; işlem ve alan değişikliği geçmişi bu parametreden etkilenmez.")]
        [DefaultValue(IsEmriPlanGecmisiSaklama.Hayir)]
        public virtual IsEmriPlanGecmisiSaklama IsEmriPlanGecmisiniSakla { get; set; } = IsEmriPlanGecmisiSaklama.Hayir;

        /// <summary>
        /// The machine field requirement is independent of the operator field requirement that
        /// follows; both start false.
        /// </summary>
        [Order(646)]
        [Category("7 - Üretim Gerçekleşme ve Sevk Parametreleri")]
        [Display(Name = "Sevk Bilgisi Girişinde Makine Alanını Zorunlu Yap")]
        [DefaultValue(false)]
        public virtual bool SevkBilgisiGirisindeMakineAlaniniZorunluYap { get; set; } = false;

        [Order(652)]
        [Category("7 - Üretim Gerçekleşme ve Sevk Parametreleri")]
        [Display(Name = "Sevk Bilgisi Girişinde Operatör Alanını Zorunlu Yap")]
        [DefaultValue(false)]
        public virtual bool SevkBilgisiGirisindeOperatorAlaniniZorunluYap { get; set; } = false;

        /// <summary>
        /// The three dispatch slip permissions for finished, consumption and scrap are separate
        /// flags, all initialised true. Turning one off leaves the other two unchanged.
        /// </summary>
        [Order(658)]
        [Category("7 - Üretim Gerçekleşme ve Sevk Parametreleri")]
        [Display(Name = "Mamul Sevk Üretim Fişi Oluşturulabilir")]
        [DefaultValue(true)]
        public virtual bool MamulSevkUretimFisiOlusturulabilir { get; set; } = true;

        [Order(664)]
        [Category("7 - Üretim Gerçekleşme ve Sevk Parametreleri")]
        [Display(Name = "Sarf Sevk Üretim Fişi Oluşturulabilir")]
        [DefaultValue(true)]
        public virtual bool SarfSevkUretimFisiOlusturulabilir { get; set; } = true;

        [Order(670)]
        [Category("7 - Üretim Gerçekleşme ve Sevk Parametreleri")]
        [Display(Name = "Fire Sevk Üretim Fişi Oluşturulabilir")]
        [DefaultValue(true)]
        public virtual bool FireSevkUretimFisiOlusturulabilir { get; set; } = true;

        /// <summary>
        /// Initialised true, matching DefaultValue. It governs editing of quantities on consumption
        /// and scrap dispatch slips only.
        /// </summary>
        [Order(676)]
        [Category("7 - Üretim Gerçekleşme ve Sevk Parametreleri")]
        [Display(Name = "Sarf ve Fire Sevk Üretim Fişi Miktar Düzenlenebilir")]
        [DefaultValue(true)]
        public virtual bool SarfVeFireSevkUretimFisiMiktarDuzenlenebilir { get; set; } = true;

        [Order(683)]
        [Category("7 - Üretim Gerçekleşme ve Sevk Parametreleri")]
        [Display(Name = "İşlem Gören Mamul Otomatik Etiket Yazdırsın Mı")]
        [Description("İşlem Gören Mamulun Otomatik Yazdırma Durumu")]
        [DefaultValue(SevkOtomatikYazdirma.Hayir)]
        public virtual SevkOtomatikYazdirma SevkOtomatikYazdirma { get; set; } = SevkOtomatikYazdirma.Hayir;

        /// <summary>
        /// No initializer, so the starting value is the enum's zero member. Per its display text,
        /// it governs dispatch and weighing transfer when the production quantity is exceeded.
        /// </summary>
        [Order(690)]
        [Category("7 - Üretim Gerçekleşme ve Sevk Parametreleri")]
        [Display(Name = "Üretim Miktarı Aşıldığında Üretim Sevk Ve Tartı Aktarma Durumu")]
        [Description("Üretim Miktarı Aşıldığında Üretim Sevk Ve Tartı Aktarma Durumu")]
        [DefaultValue(SevkKaydetAsimaSorusu.Sor)]
        public virtual SevkKaydetAsimaSorusu SevkKaydetAsimaSorusu { get; set; }

        /// <summary>
        /// Initialised to SadeceArtir, matching DefaultValue. It decides what scanning a production
        /// barcode does to the dispatch quantity.
        /// </summary>
        [Order(697)]
        [Category("7 - Üretim Gerçekleşme ve Sevk Parametreleri")]
        [Display(Name = "Üretim Sevkte Üretim Barkod ile Miktarı")]
        [Description("Üretim Sevkte Üretim Barkod ile Miktarı")]
        [DefaultValue(SevkBarKodIleArtirVeKaydet.SadeceArtir)]
        public virtual SevkBarKodIleArtirVeKaydet SevkBarKodIleArtirVeKaydet { get; set; } = SevkBarKodIleArtirVeKaydet.SadeceArtir;

        /// <summary>
        /// A double starting at 0. DefaultValue(0) is given as an int literal.
        /// </summary>
        [Order(704)]
        [Category("7 - Üretim Gerçekleşme ve Sevk Parametreleri")]
        [Display(Name = "Varsayılan Sevk Miktarı")]
        [DefaultValue(0)]
        public virtual double VarsayilanSevkMiktari { get; set; } = 0;

        /// <summary>
        /// The property name Barcodetype differs from its type BarcodeType only in case; C# is
        /// case-sensitive, so they are distinct names.
        /// </summary>
        [Order(710)]
        [Category("7 - Üretim Gerçekleşme ve Sevk Parametreleri")]
        [Display(Name = "Üretim Sevk Ve Tartı Birimli Barkod Logo Ondalıklı Sistemine Göre Çalışsın Mı ")]
        [Description("Üretim Sevk Birimli Barkod Logo Ondalıklı Sistemine Göre Çalışsın Mı")]
        [DefaultValue(BarcodeType.Hayir)]
        public virtual BarcodeType Barcodetype { get; set; } = BarcodeType.Hayir;


        /// <summary>
        /// Per its description, the five-digit quantity part for 25.59 is 00025 at 0 digits, 02559
        /// at 2 and 25590 at the default 3. At 4 and 5 the leading digits drop out to keep five
        /// digits: 55900 and 59000. Range 0..5 matches those cases.
        /// </summary>
        [Order(717)]
        [Category("7 - Üretim Gerçekleşme ve Sevk Parametreleri")]
        [Display(Name = "Birimli Barkod Ondalık Hane Sayısı")]
        [Description("Birimli barkodun 5 haneli miktar bölümünde kullanılacak ondalık hane sayısı. 'Logo Ondalıklı Sistemine Göre Çalışsın Mı' parametresi Hayır ise ya da Evet olup malzeme ve birim için Logo'da birimli barkod tanımı yoksa bu değer kullanılır. Örn. 25,59 için 0: 00025, 1: 00255, 2: 02559, 3: 25590, 4: 55900, 5: 59000")]
        [DefaultValue(3)]
        [Range(0, 5)]
        public virtual int BirimliBarkodOndalikHaneSayisi { get; set; } = 3;

        /// <summary>
        /// Initialised true, so a new instance requires route completion at production dispatch.
        /// </summary>
        [Order(725)]
        [Category("7 - Üretim Gerçekleşme ve Sevk Parametreleri")]
        [Display(Name = "Üretim Sevkte Rota Tamamlama Zorunluluğu (RTZ) ")]
        [DefaultValue(true)]
        public virtual bool UretimSevkteRotaTamamlamaZorunlulugu { get; set; } = true;

        [Order(731)]
        [Category("7 - Üretim Gerçekleşme ve Sevk Parametreleri")]
        [Display(Name = "Üretim Sevkte Seçili Malzeme Türü")]
        [Description("Üretim Sevkte İlk Olarak Hangi Türde Malzemelerin Görüntüleneceği Durumu")]
        [DefaultValue(SevkSeciliMalzemeTuru.Mamul)]
        public virtual SevkSeciliMalzemeTuru SevkSeciliMalzemeTuru { get; set; }

        [Order(738)]
        [Category("7 - Üretim Gerçekleşme ve Sevk Parametreleri")]
        [Display(Name = "Üretim Sevkte Revize Tadilat İş Emri Operasyon Seçimi")]
        [Description("Üretim Sevkte Revize Tadilat İş Emri Oluşturulurken Oluşacak İş Emrinin Hangi Operasyonda Açılacağını Belirler.(Ret Girilen Operasyon ya da Bir Önceki İstasyon)")]
        [DefaultValue(SevkRevizeIsEmriOperasyonSecimi.BirOncekiOperasyon)]
        public virtual SevkRevizeIsEmriOperasyonSecimi SevkRevizeTadilatIsEmriOperasyonSecim { get; set; }

        /// <summary>
        /// Per its description, dispatch is limited to the chosen type (finished, consumption or
        /// scrap), or to all of them under the Tumu default.
        /// </summary>
        [Order(745)]
        [Category("7 - Üretim Gerçekleşme ve Sevk Parametreleri")]
        [Display(Name = "Sevk Ederken Tür Seçimi")]
        [Description("Üretim Sevk Aşamasında Sadece Seçilen Türün(Mamul,Sarf ve Fire) ya da Varsayılan Olarak Tümünün Sevk Edilebilmesi Durumu")]
        [DefaultValue(SevkEderkenTurSecimi.Tumu)]
        public virtual SevkEderkenTurSecimi SevkEderkenTur { get; set; }

        /// <summary>
        /// Per its description, Yapilacak opens a quantity screen and leaves slip posting to the
        /// slips screen. Yapilmayacak creates the slip from computed quantities, posts Logo slips
        /// automatically and leaves the realisation screen.
        /// </summary>
        [Order(752)]
        [Category("7 - Üretim Gerçekleşme ve Sevk Parametreleri")]
        [Display(Name = "Sevk Süreçlerinde Giriş ve Çıkışlar")]
        [Description("Yapılacak: Sevk Et düğmesi miktar ekranını açar; mamul, sarf ve fire sevk miktarları kullanıcı tarafından girilir, oluşan sevk fişi Sevk Fişleri ekranından Logo'ya işlenir. Yapılmayacak: Sevk Et düğmesine basıldığında mamul, sarf ve fire için hesaplanan miktarlarla sevk fişi oluşturulur, Logo fişleri otomatik işlenir ve üretim gerçekleşme ekranından çıkılır.")]
        [DefaultValue(SevkSureclerindeGirisVeCikislar.Yapilacak)]
        public virtual SevkSureclerindeGirisVeCikislar SevkSureclerindeGirisVeCikislar { get; set; } = SevkSureclerindeGirisVeCikislar.Yapilacak;

        /// <summary>
        /// Per its description, accepting finished goods also creates consumption and scrap lines
        /// at the production order's ratios. For example, with a ratio of 2 consumption per
        /// finished unit, accepting 10 adds a line of 20.
        /// </summary>
        [Order(759)]
        [Category("7 - Üretim Gerçekleşme ve Sevk Parametreleri")]
        [Display(Name = "Üretim Sevkten Mamul Girişinde Sarflar Oluşsun")]
        [Description("Üretim Sevkten Mamul Kabul Girildiğinde Sarf,Tüketim ve Fire Türlerinden de Üretim Emrindeki Oranlarına Göre Sevkte Satırlarının Oluşması Durumu")]
        [DefaultValue(false)]
        public virtual bool UretimSevkteMamulGirisindeSarflarOlussun { get; set; } = false;

        /// <summary>
        /// No initializer, so the starting value is the enum's zero member; KaydetVeSevket is
        /// metadata only.
        /// </summary>
        [Order(766)]
        [Category("8 - Tartı Parametreleri")]
        [Display(Name = "Kabule Gönderilen Tartımlar Veri Tabanına İşlensin")]
        [Description("Kabule Gönderilen Tartı Verilerinin Veri Tabanına İşleme Durumu")]
        [DefaultValue(TartiVeriKayit.KaydetVeSevket)]
        public virtual TartiVeriKayit TartiVeriKayit { get; set; }

        [Order(774)]
        [Category("8 - Tartı Parametreleri")]
        [Display(Name = "Tartı İşlemi Gören Mamul Otomatik Etiket Yazdırsın Mı")]
        [Description("Tartı İşlemi Gören Mamulun Otomatik Yazdırma Durumu")]
        [DefaultValue(OtomatikYazdirma.Hayir)]
        public virtual OtomatikYazdirma OtomatikYazdirma { get; set; } = OtomatikYazdirma.Hayir;

        [Order(781)]
        [Category("8 - Tartı Parametreleri")]
        [Display(Name = "Tartım işleminde raf ömrü olmadan tartım yapma")]
        [DefaultValue(true)]
        public virtual bool TartiRafOmruOlmadanTartimYapma { get; set; } = true;

        /// <summary>
        /// Per its description, when on, the weight on the scale is recorded after a set number of
        /// seconds without user action.
        /// </summary>
        [Order(787)]
        [Category("8 - Tartı Parametreleri")]
        [Display(Name = "Tartım İşleminde Otomatik Tartım İşlemleri Gerçekleşsin Mi")]
        [Description("Tartı İşlemi Tartı Üzerinde Olan Ağırlık Bağlı Olan Saniyede İşlensin mi")]
        [DefaultValue(TartiOtomatikAgirlikIslemi.Hayir)]
        public virtual TartiOtomatikAgirlikIslemi TartiOtomatikAgirlikIslemi { get; set; } = TartiOtomatikAgirlikIslemi.Hayir;

        /// <summary>
        /// Per its description, leaving the weighing screen with unsaved weighings is blocked until
        /// an automatic dispatch runs, after which exit is allowed.
        /// </summary>
        [Order(794)]
        [Category("8 - Tartı Parametreleri")]
        [Display(Name = "Tartım İşleminde Çıkış Yapılırken Otomatik Sevk İşlemleri Gerçekleşsin")]
        [Description("Tartı işlemlerinde tartım kayıtları varsa; Kayıt yapılmdan çıkış engelenir otomatik sevk gereçekleştilir ve sonra çıkışa izin verilir.")]
        [DefaultValue(TartiKayitleriSevkZorunluk.Hayir)]
        public virtual TartiKayitleriSevkZorunluk TartiKayitleriSevkZorunluk { get; set; } = TartiKayitleriSevkZorunluk.Hayir;

        /// <summary>
        /// Per its description, a new weighing needs at least this change from the last one. After
        /// 12.30, a reading of 12.33 differs by 0.03 and does not count, while 12.36 differs by
        /// 0.06 and does. Double arithmetic can make a difference of exactly 0.05 fall slightly
        /// either side.
        /// </summary>
        [Order(801)]
        [Category("8 - Tartı Parametreleri")]
        [Display(Name = "Stabil Olduğunda Tartım İşlemi Tolerans Değeri")]
        [Description("Aynı değer için ard arda tartım yapmaması için tartım değerinde en az bu miktar kadar değişim olması beklenir")]
        [DefaultValue(0.05)]
        public virtual double TartiStabilTartimToleransDegeri { get; set; } = 0.05;

        /// <summary>
        /// No initializer, so the starting value is the enum's zero member. The
        /// SOLRETORWebSocketOkuma default is metadata only.
        /// </summary>
        [Order(808)]
        [Category("8 - Tartı Parametreleri")]
        [Display(Name = "Mamul Etiket işlemleri Hangi Yazıcı Sistem ile Çalışsın ")]
        [Description("Mamul Etiket Yazdırmak İçin Windows Standart Yazdı Yada DIGI Yazıcı Seçebilirsiniz")]
        [DefaultValue(YaciciCalismaSistemi.SOLRETORWebSocketOkuma)]
        public virtual YaciciCalismaSistemi YaciciCalismaSistemi { get; set; }



        /// <summary>
        /// Warehouse lists for MRP are plain strings, empty by default, and this class does not
        /// parse them. The four share a GroupName, so an editor honouring it shows them under one
        /// heading.
        /// </summary>
        [Order(815)]
        [Category("9 - MRP / MPR-II Üretim Kaynak Planlama Parametreleri")]
        [Display(Name = "MRP Hesaplanacak Mamul Ambarları", GroupName = "MRP Hesaplanacak Ambarlar (Mamul, Yarımamul, Sarf, Ambalaj)")]
        [Description("Malzeme ihtiyaç listesi hesaplanacak mamul ambarları")]
        [DefaultValue("")]
        public virtual string MRPHesaplanacakMamulAmbarlari { get; set; } = string.Empty;

        [Order(822)]
        [Category("9 - MRP / MPR-II Üretim Kaynak Planlama Parametreleri")]
        [Display(Name = "MRP Hesaplanacak Yarı Mamul Ambarları", GroupName = "MRP Hesaplanacak Ambarlar (Mamul, Yarımamul, Sarf, Ambalaj)")]
        [Description("Malzeme ihtiyaç listesi hesaplanacak yarı mamul ambarları")]
        [DefaultValue("")]
        public virtual string MRPHesaplanacakYariMamulAmbarlari { get; set; } = string.Empty;

        [Order(829)]
        [Category("9 - MRP / MPR-II Üretim Kaynak Planlama Parametreleri")]
        [Display(Name = "MRP Hesaplanacak Sarf Ambarları", GroupName = "MRP Hesaplanacak Ambarlar (Mamul, Yarımamul, Sarf, Ambalaj)")]
        [Description("Malzeme ihtiyaç listesi hesaplanacak sarf ambarları")]
        [DefaultValue("")]
        public virtual string MRPHesaplanacakSarfAmbarlari { get; set; } = string.Empty;

        [Order(836)]
        [Category("9 - MRP / MPR-II Üretim Kaynak Planlama Parametreleri")]
        [Display(Name = "MRP Hesaplanacak Ambalaj Ambarları", GroupName = "MRP Hesaplanacak Ambarlar (Mamul, Yarımamul, Sarf, Ambalaj)")]
        [Description("Malzeme ihtiyaç listesi hesaplanacak Ambalaj ambarları")]
        [DefaultValue("")]
        public virtual string MRPHesaplanacakAmbalajAmbarlari { get; set; } = string.Empty;

        /// <summary>
        /// Initialised to UretilenMiktar. It selects how the quantity to produce is computed for
        /// the material requirements list.
        /// </summary>
        [Order(843)]
        [Category("9 - MRP / MPR-II Üretim Kaynak Planlama Parametreleri")]
        [Display(Name = "Malzeme ihtiyaç listesi Üretilecek Miktar Hesaplama Seçeneği")]
        [Description("Malzeme ihtiyaç listesi Üretilecek Miktar Hesaplama Seçeneği")]
        [DefaultValue(MrpHesaplamaTuru.UretilenMiktar)]
        public virtual MrpHesaplamaTuru MrpHesaplamaTuru { get; set; } = MrpHesaplamaTuru.UretilenMiktar;

        /// <summary>
        /// Per its description, with the default, MRP also counts the needs of semi-finished items
        /// nested inside another semi-finished item, and goes on doing so down the tree.
        /// </summary>
        [Order(850)]
        [Category("9 - MRP / MPR-II Üretim Kaynak Planlama Parametreleri")]
        [Display(Name = "MRP Hazırlama Ön Değerleri")]
        [Description("Mrp Alınırken Yarımamulün İçerisinde Barınan Yarımamule Bağlı Diğer Yarımamüllerin de İhtiyaçlarının Hesaplanması İçin Ön Değer Parametredir")]
        [DefaultValue(MrpOnDegerAyar.UretilecekYarimamulIhtiyaclariDa)]
        public virtual MrpOnDegerAyar MrpOnDegerAyar { get; set; } = MrpOnDegerAyar.UretilecekYarimamulIhtiyaclariDa;

        /// <summary>
        /// Per its description, when the distribution form shows a negative depot quantity under
        /// the need-1 or need-2 options, that many units are added to stock. For example, -15 adds
        /// 15.
        /// </summary>
        [Order(857)]
        [Category("9 - MRP / MPR-II Üretim Kaynak Planlama Parametreleri")]
        [Display(Name = "MRP den Üretim Cari Dağıtım Formunda Eksik Ambar Miktarları Stoğa Aktarılsın")]
        [Description("MRP den Üretimde 'İhtiyaç 1' ve 'İhtiyaç 2' Hesaplaması Seçili iken Cari Dağıtım Formu Açıldığında Ambar Miktarlarında Eksi Miktar Bulunuyor ise Eksi Miktar Adedince Stoğa Ekleme Yapılması")]
        [DefaultValue(false)]
        public virtual bool MrpDagitimFormuEksiAmbarStogaEklensin { get; set; } = false;

        /// <summary>
        /// Uses the same enum as the quote-to-order status in category 12 but starts at Oneri,
        /// whereas that one starts at Sevkedilebilir.
        /// </summary>
        [Order(864)]
        [Category("9 - MRP / MPR-II Üretim Kaynak Planlama Parametreleri")]
        [Display(Name = "MRP'den Oluşturulan Logo Satınalma Siparişi Durumu")]
        [Description("İhtiyaç Listesi'nden oluşturulan satınalma siparişlerinin Logo'daki onay durumu. Öneri: satınalma birimi fiyat ve tedarikçiyi kontrol edip onaylar.")]
        [DefaultValue(LogoSatisSipDurumBilgi.Oneri)]
        public virtual LogoSatisSipDurumBilgi MrpSatinalmaSiparisDurumu { get; set; } = LogoSatisSipDurumBilgi.Oneri;

        [Order(871)]
        [Category("10 - Maliyet Muhasebesi ve Maliyetlendirme Parametreleri")]
        [Display(Name = "Maliyet Dağıtım Tutarları Üretimden Giriş Fişlerine Yansıtılsın")]
        [DefaultValue(true)]
        public virtual bool MaliyetDagitimTutarlariUretimdenGirisFislerineYansitilsin { get; set; } = true;

        /// <summary>
        /// No initializer, so the starting value is the enum's zero member. Mamul is metadata only,
        /// unlike the package type that follows, which is initialised.
        /// </summary>
        [Order(877)]
        [Category("11 - Paketleme Parametreleri")]
        [Display(Name = "Paketleme Bölümü")]
        [DefaultValue(TanimliPaketV2ReferansTuru.Mamul)]
        public virtual TanimliPaketV2ReferansTuru PaketlemePaketlemeBolumu { get; set; }

        [Order(883)]
        [Category("11 - Paketleme Parametreleri")]
        [Display(Name = "Paket Türü")]
        [DefaultValue(TanimliPaketV2VarsayilanPaketTuru.MamulPaketi)]
        public virtual TanimliPaketV2VarsayilanPaketTuru PaketlemePaketTuru { get; set; } = TanimliPaketV2VarsayilanPaketTuru.MamulPaketi;

        [Order(889)]
        [Category("11 - Paketleme Parametreleri")]
        [Display(Name = "İçerik Türü")]
        [DefaultValue(TanimliPaketV2VarsayilanIcerikTuru.Bos)]
        public virtual TanimliPaketV2VarsayilanIcerikTuru PaketlemeIcerikTur { get; set; }

        /// <summary>
        /// -1 is a sentinel meaning "use the material quantity", per the display text. Any other
        /// value is a literal count, and the int type cannot hold fractional package sizes.
        /// </summary>
        [Order(895)]
        [Category("11 - Paketleme Parametreleri")]
        [Display(Name = "Düzenlenen Paket Miktarı (-1: Malzeme Miktarı)")]
        [DefaultValue(-1)]
        public virtual int PaketlemeDuzenlenecekPaketMiktari { get; set; } = -1;

        /// <summary>
        /// Same -1 sentinel convention as the edited package quantity above, and also stored as an
        /// int.
        /// </summary>
        [Order(901)]
        [Category("11 - Paketleme Parametreleri")]
        [Display(Name = "Paket Malzeme Miktarı (-1: Malzeme Miktarı)")]
        [DefaultValue(-1)]
        public virtual int PaketlemePaketMalzemeMiktari { get; set; } = -1;

        /// <summary>
        /// Per its description, it picks how far package-driven production runs automatically from
        /// the recipe. No initializer, so the starting value is the enum's zero member.
        /// </summary>
        [Order(907)]
        [Category("11 - Paketleme Parametreleri")]
        [Display(Name = "Paketlemeden Üretim Oluşturulurken Varsayılan İşlem")]
        [Description("Paketlemeden Üretimlerde Reçeteden Üretimin Oluşturulup Hangi Aşamalarının Otomatik Yapılacağının Seçimi")]
        [DefaultValue(PaketlemeUretimIslemleri.UretimEmriOlustur)]
        public virtual PaketlemeUretimIslemleri PaketlemeIslem { get; set; }

        /// <summary>
        /// Per its description, while off the package production number is assigned. Turning it on
        /// copies the document number instead.
        /// </summary>
        [Order(914)]
        [Category("11 - Paketleme Parametreleri")]
        [Display(Name = "Paketlemeden Üretim Oluşturulurken Belge Numarası Kopyalansın")]
        [Description("Varsayılan Kapalıdır ve Paketlenecek Üretim Numarası Atanır.")]
        [DefaultValue(false)]
        public virtual bool PaketlemeUretimdeBelgeNoKopyalansin { get; set; }

        /// <summary>
        /// Initialised to FaturaMiktarinaGoreAyarla, matching DefaultValue. It decides how invoice
        /// quantities set production quantities.
        /// </summary>
        [Order(921)]
        [Category("12 - Talep Kaynak Parametreleri (Proje-Sipariş-Fatura)")]
        [Display(Name = "Fatura Üretim Miktarı Seçeneği")]
        [DefaultValue(FaturaUretimMiktariSecenegi.FaturaMiktarinaGoreAyarla)]
        public virtual FaturaUretimMiktariSecenegi FaturaUretimMiktariSecenegi { get; set; } = FaturaUretimMiktariSecenegi.FaturaMiktarinaGoreAyarla;

        [Order(927)]
        [Category("12 - Talep Kaynak Parametreleri (Proje-Sipariş-Fatura)")]
        [Display(Name = "Logo Sipariş Tarihini Üretim Kayıt Tarihi Olarak Ata")]
        [DefaultValue(false)]
        public virtual bool LogoSiparisTarihiniUretimKayitTarihiOlarakAta { get; set; }

        /// <summary>
        /// No initializer or DefaultValue, so it starts at DateTime.MinValue, as does the end date
        /// that follows. Nothing here enforces start ≤ end. Both share a GroupName for the default
        /// order date range.
        /// </summary>
        [Order(933)]
        [Category("12 - Talep Kaynak Parametreleri (Proje-Sipariş-Fatura)")]
        [Display(Name = "Başlama Tarihi Varsayılan", GroupName = "Sipariş Varsayılan Tarih Aralığı")]
        public virtual DateTime SiparisBaslamaTarihi { get; set; }

        [Order(938)]
        [Category("12 - Talep Kaynak Parametreleri (Proje-Sipariş-Fatura)")]
        [Display(Name = "Bitiş Tarihi Varsayılan", GroupName = "Sipariş Varsayılan Tarih Aralığı")]
        public virtual DateTime SiparisBitisTarihi { get; set; }

        [Order(943)]
        [Category("12 - Talep Kaynak Parametreleri (Proje-Sipariş-Fatura)")]
        [Display(Name = "Logo Sipariş Müşteri Numarası Proje Kodu Olarak Ayarla")]
        [DefaultValue(false)]
        public virtual bool LogoSiparisMusteriNoProjeKoduOlarakAyarla { get; set; } = false;

        /// <summary>
        /// Initialised true, so a new instance asks whether semi-finished items should also be
        /// created when a Logo order is created.
        /// </summary>
        [Order(949)]
        [Category("12 - Talep Kaynak Parametreleri (Proje-Sipariş-Fatura)")]
        [Display(Name = "Logo Sipariş Oluşturulduğunda Yarı Mamulleri De Oluşturmak İçin Sor")]
        [DefaultValue(true)]
        public virtual bool LogoSiparisYariMamulleriSor { get; set; } = true;

        /// <summary>
        /// Number template text, empty by default. Its format is not interpreted by this class.
        /// </summary>
        [Order(955)]
        [Category("12 - Talep Kaynak Parametreleri (Proje-Sipariş-Fatura)")]
        [Display(Name = "SOLRETOR Proje Numara Şablonu")]
        [DefaultValue("")]
        public virtual string SOLRETORProjeNumarasi { get; set; } = string.Empty;

        /// <summary>
        /// Initialised true. When Logo slips for a production are posted, the chosen Logo order's
        /// approval becomes Sevkedilebilir.
        /// </summary>
        [Order(961)]
        [Category("12 - Talep Kaynak Parametreleri (Proje-Sipariş-Fatura)")]
        [Display(Name = "Üretim Logo Fişleri İşlendiğinde Seçilen Logo Siparişi Onay Bilgisini Sevkedilebilir Yap")]
        [DefaultValue(true)]
        public virtual bool LogoSiparisDurumSevkedilebilir { get; set; } = true;

        [Order(967)]
        [Category("12 - Talep Kaynak Parametreleri (Proje-Sipariş-Fatura)")]
        [Display(Name = "Tekliften Logo Satış Siparişi Oluşturma Durum Bilgisi")]
        [DefaultValue(LogoSatisSipDurumBilgi.Sevkedilebilir)]
        public virtual LogoSatisSipDurumBilgi LogoSatisSipDurumBilgi { get; set; } = LogoSatisSipDurumBilgi.Sevkedilebilir;

        /// <summary>
        /// These two flags pick which Logo order statuses are listed. Both start true, and each is
        /// stored independently.
        /// </summary>
        [Order(973)]
        [Category("12 - Talep Kaynak Parametreleri (Proje-Sipariş-Fatura)")]
        [Display(Name = "Öneri", GroupName = "Logo Siparişlerinde Görüntülenecek Sipariş Durumları")]
        [DefaultValue(true)]
        public virtual bool GoruntulenecekSipDurumOneri { get; set; } = true;

        [Order(979)]
        [Category("12 - Talep Kaynak Parametreleri (Proje-Sipariş-Fatura)")]
        [Display(Name = "Sevkedilebilir", GroupName = "Logo Siparişlerinde Görüntülenecek Sipariş Durumları")]
        [DefaultValue(true)]
        public virtual bool GoruntulenecekSipDurumSevkedilebilir { get; set; } = true;

        /// <summary>
        /// Initialised true. It decides whether ERP reserved quantities are taken into account when
        /// quantities to produce are computed.
        /// </summary>
        [Order(985)]
        [Category("12 - Talep Kaynak Parametreleri (Proje-Sipariş-Fatura)")]
        [Display(Name = "Üretilecek Miktarlar Hesaplanırken Erp Rezerve Miktarları Dikkate Alınsın")]
        [DefaultValue(true)]
        public virtual bool ErpRezerveDikkateAlinsin { get; set; } = true;
    }
}
