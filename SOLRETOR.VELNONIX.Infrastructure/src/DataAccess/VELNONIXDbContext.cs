/*
 * Defines the Entity Framework Core session for the application. It is a DbContext that exposes
 * one DbSet per mapped type, sets up the composite keys and foreign-key relationships that
 * conventions do not infer, and offers two helpers that inspect and clear the change tracker. Each
 * instance applies a shared command timeout and turns off automatic change detection, lazy loading
 * and query tracking. As a result, loaded entities arrive detached, and edits reach SaveChanges
 * only when the caller attaches, updates or marks them explicitly. ThrowIfChangeTrackerNotEmpty
 * refuses to go on while anything is tracked, and UntrackAllEntities empties the tracker so that
 * guard passes again.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.VELNONIX.ApplicationCore;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess
{
    public class VELNONIXDbContext : DbContext
    {
        

        /// <summary>
        /// Command timeout in seconds, passed to Database.SetCommandTimeout by the constructor. As
        /// a mutable static it is shared by every context in the process and read only at
        /// construction. A new value therefore applies only to contexts created afterwards, while
        /// existing instances keep the timeout they started with. For example, setting it to 120
        /// before a context is created gives that context's commands two minutes before the
        /// provider aborts them.
        /// </summary>
        public static int Timeout = 30;

        /// <summary>
        /// Each set is an expression-bodied property that calls Set&lt;T&gt;() on every access
        /// instead of holding a field. EF Core still discovers entity types from these DbSet
        /// properties when it builds the model, so removing one can drop its type from the model
        /// unless a navigation from another mapped type still reaches it.
        /// </summary>
        public DbSet<AuditLog> AuditLogs => Set<AuditLog>();
        /// <summary>
        /// Bolum has no key or relationship configuration in OnModelCreating, so its key and
        /// foreign keys come from EF conventions on the model class.
        /// </summary>
        public DbSet<Bolum> Bolumler => Set<Bolum>();
        /// <summary>
        /// BolumOperator is keyed by the pair (BolumId, OperatorNo), so an operator can appear
        /// under many Bolum rows but only once under each; inserting the same pair twice violates
        /// the primary key.
        /// </summary>
        public DbSet<BolumOperator> BolumOperatorler => Set<BolumOperator>();
        public DbSet<CALISMAALANI> CALISMAALANI => Set<CALISMAALANI>();
        public DbSet<CALISMAALANIFIRMADONEM> CALISMAALANIFIRMADONEM => Set<CALISMAALANIFIRMADONEM>();
        public DbSet<CalismaSaati> CalismaSaatleri => Set<CalismaSaati>();
        public DbSet<CikisKontrolFormGirisi> CikisKontrolFormGirisleri => Set<CikisKontrolFormGirisi>();
        public DbSet<CikisKontrolFormGirisiSevk> CikisKontrolFormGirisiSevkleri => Set<CikisKontrolFormGirisiSevk>();
        public DbSet<CikisKontrolFormu> CikisKontrolFormlari => Set<CikisKontrolFormu>();
        public DbSet<DebugLog> DebugLogs => Set<DebugLog>();
        public DbSet<Dosya> Dosyalar => Set<Dosya>();
        public DbSet<DOSYAVT> DOSYAVT => Set<DOSYAVT>();
        public DbSet<Ekipman> Ekipmanlar => Set<Ekipman>();
        public DbSet<EkipmanHareketi> EkipmanHareketleri => Set<EkipmanHareketi>();
        public DbSet<EkipmanTakim> EkipmanTakimlari => Set<EkipmanTakim>();
        public DbSet<ERPAyariLogo> ERPAyarlariLogo => Set<ERPAyariLogo>();
        public DbSet<FATDETAY> FATDETAY => Set<FATDETAY>();
        public DbSet<FATFIS> FATFIS => Set<FATFIS>();
        public DbSet<FATIND> FATIND => Set<FATIND>();
        public DbSet<FATSERILOT> FATSERILOT => Set<FATSERILOT>();
        public DbSet<FATURAURETIM> FATURAURETIM => Set<FATURAURETIM>();
        public DbSet<FILTRE> FILTRE => Set<FILTRE>();
        public DbSet<FISNO> FISNO => Set<FISNO>();
        public DbSet<GridViewList> GridViewList => Set<GridViewList>();
        public DbSet<GRUP> GRUP => Set<GRUP>();
        public DbSet<HareketOzelKodu> HareketOzelKodlari => Set<HareketOzelKodu>();
        public DbSet<HariciVeriTanim> HariciVeriTanimlari => Set<HariciVeriTanim>();
        public DbSet<IsEmri> IsEmirleri => Set<IsEmri>();
        public DbSet<IsEmriDurumHareketi> IsEmriDurumHareketleri => Set<IsEmriDurumHareketi>();
        public DbSet<IsEmriHareketGerekcesi> IsEmriHareketGerekceleri => Set<IsEmriHareketGerekcesi>();
        public DbSet<IsEmriHareketGerekceSecenegi> IsEmriHareketGerekceSecenekleri => Set<IsEmriHareketGerekceSecenegi>();
        public DbSet<IsEmriMakine> IsEmriMakineler => Set<IsEmriMakine>();
        public DbSet<IsEmriMakineEkipman> IsEmriMakineEkipmanlar => Set<IsEmriMakineEkipman>();
        public DbSet<IsEmriMakineTakim> IsEmriMakineTakimlar => Set<IsEmriMakineTakim>();
        public DbSet<IsEmriMalzemeHareketi> IsEmriMalzemeHareketleri => Set<IsEmriMalzemeHareketi>();
        public DbSet<Istasyon> Istasyonlar => Set<Istasyon>();
        public DbSet<IstasyonHareket> IstasyonHareket => Set<IstasyonHareket>();
        public DbSet<IstasyonMakine> IstasyonMakineler => Set<IstasyonMakine>();
        public DbSet<IstasyonOperator> IstasyonOperatorler => Set<IstasyonOperator>();
        /// <summary>
        /// ISTTARTI is keyed by (IstasyonId, TeraziId), allowing one row for each station and scale
        /// pairing.
        /// </summary>
        public DbSet<ISTTARTI> ISTTARTI => Set<ISTTARTI>();
        public DbSet<ISTYETKI> ISTYETKI => Set<ISTYETKI>();
        public DbSet<KareBarkodSablon> KareBarkodSablonlar => Set<KareBarkodSablon>();
        public DbSet<SablonVeNumaralar> SablonVeNumaralar => Set<SablonVeNumaralar>();
        public DbSet<SablonVeNumaralarDetay> SablonVeNumaralarDetaylari => Set<SablonVeNumaralarDetay>();
        public DbSet<KontrolFormGrubu> KontrolFormGruplari => Set<KontrolFormGrubu>();
        public DbSet<Kullanici> Kullanicilar => Set<Kullanici>();
        /// <summary>
        /// KullaniciAyar is keyed by (KullaniciId, ParametreAdi), so each user holds at most one
        /// row per parameter name. Storing a changed value means updating that row, not adding
        /// another.
        /// </summary>
        public DbSet<KullaniciAyar> KullaniciAyarlari => Set<KullaniciAyar>();
        /// <summary>
        /// The property name differs from the entity type; the set is keyed by (KullaniciId,
        /// IstasyonId) in OnModelCreating.
        /// </summary>
        public DbSet<KullaniciIstasyon> KULLANICIISTASYON => Set<KullaniciIstasyon>();
        /// <summary>
        /// The permission sets use two key shapes. KaliteKontrol, Teklif and Ozellik pair
        /// KullaniciId with YetkiOzelKodId. Uretim, Mamul, Sarf and Siparis pair it with
        /// AlanYetkiId and also carry a navigation to AlanYetki.
        /// </summary>
        public DbSet<KullaniciYetkiKaliteKontrol> KullaniciYetkiKaliteKontrol => Set<KullaniciYetkiKaliteKontrol>();
        public DbSet<KullaniciOperasyon> KullaniciOperasyon => Set<KullaniciOperasyon>();
        public DbSet<KullaniciYetkiOzellik> KullaniciYetkiOzellik => Set<KullaniciYetkiOzellik>();
        public DbSet<KullaniciYetkiTeklif> KullaniciYetkiTeklif => Set<KullaniciYetkiTeklif>();
        public DbSet<KullaniciYetkiUretim> KullaniciYetkiUretim => Set<KullaniciYetkiUretim>();
        public DbSet<KullaniciYetkiMamul> KullaniciYetkiMamul => Set<KullaniciYetkiMamul>();
        public DbSet<KullaniciYetkiSarf> KullaniciYetkiSarf => Set<KullaniciYetkiSarf>();
        public DbSet<KullaniciYetkiSiparis> KullaniciYetkiSiparis => Set<KullaniciYetkiSiparis>();
        public DbSet<LFNO> LFNO => Set<LFNO>();
        public DbSet<LFREF> LFREF => Set<LFREF>();
        public DbSet<MakineEkipmanIslemFisi> MakineEkipmanIslemFisleri => Set<MakineEkipmanIslemFisi>();
        public DbSet<Makine> Makineler => Set<Makine>();
        public DbSet<MakineEkipman> MakineEkipmanlar => Set<MakineEkipman>();
        public DbSet<MakineEkipmanIstekFisi> MakineEkipmanIstekFisleri => Set<MakineEkipmanIstekFisi>();
        public DbSet<MakineEkipmanYonetimAyar> MakineEkipmanYonetimAyarlar => Set<MakineEkipmanYonetimAyar>();
        public DbSet<MakineHareketi> MakineHareketleri => Set<MakineHareketi>();
        public DbSet<MakineGrubu> MakineGruplari => Set<MakineGrubu>();
        public DbSet<MakineMakineGrubu> MakineMakineGruplari => Set<MakineMakineGrubu>();
        public DbSet<MakineTuru> MakineTurleri => Set<MakineTuru>();
        public DbSet<MakineMakineTuru> MakineMakineTurleri => Set<MakineMakineTuru>();
        public DbSet<MaliyetDagitimFisi> MaliyetDagitimFisleri => Set<MaliyetDagitimFisi>();
        public DbSet<MaliyetDagitimFisiDetay> MaliyetDagitimFisDetaylari => Set<MaliyetDagitimFisiDetay>();
        public DbSet<MaliyetDagitimUretimMamul> MaliyetDagitimUretimMamuller => Set<MaliyetDagitimUretimMamul>();
        public DbSet<MaliyetDagitimUretimMamulMasraf> MaliyetDagitimUretimMamulMasraflar => Set<MaliyetDagitimUretimMamulMasraf>();
        public DbSet<Masraf> Masraflar => Set<Masraf>();
        public DbSet<MasrafBirim> MasrafBirimleri => Set<MasrafBirim>();
        public DbSet<MasrafGrubu> MasrafGruplari => Set<MasrafGrubu>();
        public DbSet<MasrafFisi> MasrafFisleri => Set<MasrafFisi>();
        public DbSet<MasrafFisiDetay> MasrafFisiDetaylari => Set<MasrafFisiDetay>();
        public DbSet<MasrafFisiDetayMuhasebeFisSatiri> MasrafFisiDetayMuhasebeFisSatiriDb => Set<MasrafFisiDetayMuhasebeFisSatiri>();
        public DbSet<MasrafMuhasebeHesabi> MasrafMuhasebeHesaplari => Set<MasrafMuhasebeHesabi>();
        /// <summary>
        /// OzellikDegerKayitlari extends the (Modul, Tur, KayitId) key used by OzellikSetiKayitlari
        /// with OzellikId. For a given triple there is at most one set row, plus at most one value
        /// row for each distinct OzellikId.
        /// </summary>
        public DbSet<OzellikDegerKayitlari> OzellikDegerKayitlari => Set<OzellikDegerKayitlari>();
        public DbSet<OzellikSetiKayitlari> OzellikSetiKayitlari => Set<OzellikSetiKayitlari>();
        public DbSet<Olcu> Olculer => Set<Olcu>();
        public DbSet<OLCUDEGER> OLCUDEGER => Set<OLCUDEGER>();
        public DbSet<OlcuSecenek> OlcuSecenekler => Set<OlcuSecenek>();
        public DbSet<Operasyon> Operasyonlar => Set<Operasyon>();
        public DbSet<OperasyonOperator> OperasyonOperatorler => Set<OperasyonOperator>();
        public DbSet<OperasyonIstasyon> OperasyonIstasyonlar => Set<OperasyonIstasyon>();
        public DbSet<OperasyonRetGerekce> OperasyonRetGerekceler => Set<OperasyonRetGerekce>();
        public DbSet<OperasyonRetGerekceSecenek> OperasyonRetGerekceSecenekler => Set<OperasyonRetGerekceSecenek>();
        public DbSet<Operator> Operatorler => Set<Operator>();
        public DbSet<OperatorIzin> OperatorIzinleri => Set<OperatorIzin>();
        public DbSet<OperatorSecim> OperatorlerSecim => Set<OperatorSecim>();
        public DbSet<OPRSOPERATORSECIM> OPRSOPERATORSECIM => Set<OPRSOPERATORSECIM>();
        public DbSet<OzelKod> OzelKodlar => Set<OzelKod>();
        public DbSet<OzellestirmeAyari> OzellestirmeAyarlari => Set<OzellestirmeAyari>();
        public DbSet<Ozellik> Ozellikler => Set<Ozellik>();
        public DbSet<YetkiOzelKod> YetkiOzelKodlar => Set<YetkiOzelKod>();
        public DbSet<OzellikSecenegi> OzellikSecenekleri => Set<OzellikSecenegi>();
        public DbSet<OzellikSet> OzellikSetleri => Set<OzellikSet>();
        public DbSet<OzellikSetOzelligi> OzellikSetOzellikleri => Set<OzellikSetOzelligi>();
        public DbSet<Paket> Paketler => Set<Paket>();
        public DbSet<PaketIcerik> PaketIcerikleri => Set<PaketIcerik>();
        /// <summary>
        /// PlanlananUretim is the principal for both PlanlananUretimMamul and PlanlananUretimSarf.
        /// Each child carries PlanlananUretimId and a back-reference configured in OnModelCreating.
        /// </summary>
        public DbSet<PlanlananUretim> PlanlananUretim => Set<PlanlananUretim>();
        public DbSet<PlanlananUretimSarf> PlanlananUretimSarflar => Set<PlanlananUretimSarf>();
        public DbSet<PlanlananUretimMamul> PlanlananUretimMamul => Set<PlanlananUretimMamul>();
        public DbSet<ProsesKaliteKontrolFormu> ProsesKaliteKontrolFormlari => Set<ProsesKaliteKontrolFormu>();
        public DbSet<ProsesKaliteKontrolFormAlani> ProsesKaliteKontrolFormAlanlari => Set<ProsesKaliteKontrolFormAlani>();
        public DbSet<ProsesKaliteKontrolFormAlanSecenegi> ProsesKaliteKontrolFormAlanSecenekleri => Set<ProsesKaliteKontrolFormAlanSecenegi>();
        public DbSet<ProsesKaliteKontrolFormGirisi> ProsesKaliteKontrolFormGirisleri => Set<ProsesKaliteKontrolFormGirisi>();
        public DbSet<ProsesKaliteKontrolFormGirisiDeger> ProsesKaliteKontrolFormGirisiDegerleri => Set<ProsesKaliteKontrolFormGirisiDeger>();
        public DbSet<RaporTasarimi> RaporTasarimlari => Set<RaporTasarimi>();

        /// <summary>
        /// MamulBilesen owns its Barkodlar collection through MamulBilesenBarkod.MamulBilesenId.
        /// ReceteMamulBilesen and UretimMamulBilesen also reference it, each through an optional
        /// MamulBilesenId.
        /// </summary>
        public DbSet<MamulBilesen> MamulBilesenler => Set<MamulBilesen>();
        public DbSet<MamulBilesenBarkod> MamulBilesenBarkodlar => Set<MamulBilesenBarkod>();
        public DbSet<UretilenBilesenKayit> UretilenBilesenKayitlari => Set<UretilenBilesenKayit>();

        public DbSet<BarkodSablonu> BarkodSablonlari => Set<BarkodSablonu>();
        public DbSet<Recete> Receteler => Set<Recete>();
        public DbSet<ReceteMamul> ReceteMamuller => Set<ReceteMamul>();
        /// <summary>
        /// ReceteMamulBilesen links to a ReceteMamul and optionally to an UstBilesen and a
        /// MamulBilesen. None of these principals expose a collection back to it.
        /// </summary>
        public DbSet<ReceteMamulBilesen> ReceteMamulBilesenler => Set<ReceteMamulBilesen>();
        public DbSet<ReceteRotaPlani> ReceteRotaPlanlari => Set<ReceteRotaPlani>();
        public DbSet<ReceteRotaPlaniMakine> ReceteRotaPlaniMakineler => Set<ReceteRotaPlaniMakine>();
        public DbSet<ReceteRotaPlaniMakineEkipman> ReceteRotaPlaniMakineEkipmanlar => Set<ReceteRotaPlaniMakineEkipman>();
        public DbSet<ReceteSarf> ReceteSarflar => Set<ReceteSarf>();
        public DbSet<RENKKODLARI> RENKKODLARI => Set<RENKKODLARI>();
        /// <summary>
        /// The three ReportMamul sets share the same key shape (RaporTasarimiId, MamulId), so each
        /// report design lists a given MamulId at most once per table.
        /// </summary>
        public DbSet<ReportMamul> ReportMamul => Set<ReportMamul>();
        public DbSet<ReportMamulEk1> ReportMamulEk1 => Set<ReportMamulEk1>();
        public DbSet<ReportMamulEk2> ReportMamulEk2 => Set<ReportMamulEk2>();

        public DbSet<RevizeIsEmriEkSarf> RevizeIsEmriEkSarflar => Set<RevizeIsEmriEkSarf>();
        public DbSet<Rota> Rotalar => Set<Rota>();
        public DbSet<RotaPlani> RotaPlanlari => Set<RotaPlani>();
        public DbSet<RotaPlaniMakine> RotaPlaniMakineler => Set<RotaPlaniMakine>();
        public DbSet<RotaPlaniMakineEkipman> RotaPlaniMakineEkipmanlar => Set<RotaPlaniMakineEkipman>();
        public DbSet<SOLRETORProje> SOLRETORProjeler => Set<SOLRETORProje>();
        public DbSet<SiparisUretim> SiparisUretimler => Set<SiparisUretim>();
        public DbSet<Statu> Statular => Set<Statu>();
        public DbSet<SistemAyar> SistemAyarlari => Set<SistemAyar>();
        public DbSet<TalepSiparisTakip> TalepSiparisTakip => Set<TalepSiparisTakip>();
        public DbSet<TanimliPaketV2> TanimliPaketV2 => Set<TanimliPaketV2>();
        public DbSet<TanimliPaketV2Baslik> TanimliPaketV2Baslik => Set<TanimliPaketV2Baslik>();
        public DbSet<TanimliPaketV2Icerik> TanimliPaketV2Icerik => Set<TanimliPaketV2Icerik>();
        public DbSet<TanimliPaketV2Olcu> TanimliPaketV2Olcu => Set<TanimliPaketV2Olcu>();

        public DbSet<Tarif> Tarifler => Set<Tarif>();
        public DbSet<TartiKoli> TartiKoliler => Set<TartiKoli>();
        public DbSet<TartiMamulTanim> TartiMamulTanimlar => Set<TartiMamulTanim>();
        /// <summary>
        /// TARTIMODULOZELLIKDEGER, TARTIMODULOZSET and TARTIOZELLIKDEGER are each keyed by the
        /// triple (MODUL, TUR, REF), one row per triple in each table.
        /// </summary>
        public DbSet<TARTIMODULOZELLIKDEGER> TARTIMODULOZELLIKDEGER => Set<TARTIMODULOZELLIKDEGER>();
        public DbSet<TARTIMODULOZSET> TARTIMODULOZSET => Set<TARTIMODULOZSET>();
        public DbSet<TartiOzellik> TartiOzellikler => Set<TartiOzellik>();
        public DbSet<TARTIOZELLIKDEGER> TARTIOZELLIKDEGER => Set<TARTIOZELLIKDEGER>();
        public DbSet<TARTIOZSECENEK> TARTIOZSECENEK => Set<TARTIOZSECENEK>();
        public DbSet<TartiOzellikSeti> TartiOzellikSetleri => Set<TartiOzellikSeti>();
        public DbSet<TartiOzellikSetiOzellik> TartiOzellikSetiOzellikler => Set<TartiOzellikSetiOzellik>();
        public DbSet<TartiSocketBilgi> TartiSocketBilgi => Set<TartiSocketBilgi>();
        public DbSet<TartiSonucKabul> TartiSonucKabuller => Set<TartiSonucKabul>();
        public DbSet<TatilGunu> TatilGunleri => Set<TatilGunu>();
        public DbSet<Takim> Takimlar => Set<Takim>();
        public DbSet<Teklif> Teklif => Set<Teklif>();
        public DbSet<TeklifAyar> TeklifAyarlari => Set<TeklifAyar>();
        public DbSet<TeklifSarf> TeklifSarf => Set<TeklifSarf>();
        public DbSet<TeklifDurum> TeklifDurumleri => Set<TeklifDurum>();
        public DbSet<TeklifKonfiguratorAyar> TeklifKonfiguratorAyar => Set<TeklifKonfiguratorAyar>();
        public DbSet<TeklifKonfiguratorUyumluluk> TeklifKonfiguratorUyumluluk => Set<TeklifKonfiguratorUyumluluk>();
        public DbSet<TeklifMamul> TeklifMamul => Set<TeklifMamul>();
        public DbSet<TREEKEYS> TREEKEYS => Set<TREEKEYS>();
        public DbSet<Uretim> Uretimler => Set<Uretim>();
        public DbSet<URETIMFIS> URETIMFIS => Set<URETIMFIS>();
        /// <summary>
        /// UretimFisSatir rows belong to an URETIMFIS through a required UretimFisId, so a row
        /// cannot be saved without its parent.
        /// </summary>
        public DbSet<UretimFisSatir> UretimFisSatir => Set<UretimFisSatir>();
        public DbSet<UretimHareketi> UretimHareketleri => Set<UretimHareketi>();
        public DbSet<UretimMamul> UretimMamuller => Set<UretimMamul>();
        /// <summary>
        /// UretimMamulBilesen has a required link to UretimMamul and optional links to
        /// ReceteMamulBilesen, an UstBilesen and MamulBilesen. Components produced without a recipe
        /// row, parent or component definition can leave those keys null.
        /// </summary>
        public DbSet<UretimMamulBilesen> UretimMamulBilesenler => Set<UretimMamulBilesen>();
        public DbSet<UretimSarf> UretimSarflar => Set<UretimSarf>();
        public DbSet<UretimSeriLot> UretimSeriLotlar => Set<UretimSeriLot>();
        /// <summary>
        /// SeriLotPlanlanan always points to an Uretim and may also point to an UretimMamul, an
        /// UretimSarf, both, or neither, because those two keys are optional.
        /// </summary>
        public DbSet<SeriLotPlanlanan> SeriLotPlanlananlar => Set<SeriLotPlanlanan>();
        public DbSet<KabulSevk> KabulSevkler => Set<KabulSevk>();
        public DbSet<EtiketYazdirma> EtiketYazdirmalar => Set<EtiketYazdirma>();
        public DbSet<CalismaTakvimiGunu> CalismaTakvimiGunleri => Set<CalismaTakvimiGunu>();
        public DbSet<CalismaAraligi> CalismaAraliklari => Set<CalismaAraligi>();
        /// <summary>
        /// The GenelVardiya and OzelVardiya join sets below are keyed by the shift id paired with
        /// CalismaAraligiId, IstasyonId or OperatorNo, so a station or operator is assigned to a
        /// given shift at most once.
        /// </summary>
        public DbSet<GenelVardiya> GenelVardiyalar => Set<GenelVardiya>();
        public DbSet<GenelVardiyaCalismaSaati> GenelVardiyaCalismaSaatleri => Set<GenelVardiyaCalismaSaati>();
        public DbSet<GenelVardiyaCalismaAraligi> GenelVardiyaCalismaAraliklari => Set<GenelVardiyaCalismaAraligi>();
        public DbSet<GenelVardiyaIstasyon> GenelVardiyaIstasyonlar => Set<GenelVardiyaIstasyon>();
        public DbSet<GenelVardiyaOperator> GenelVardiyaOperatorler => Set<GenelVardiyaOperator>();
        public DbSet<OzelVardiya> OzelVardiyalar => Set<OzelVardiya>();
        public DbSet<OzelVardiyaIstasyon> OzelVardiyaIstasyonlar => Set<OzelVardiyaIstasyon>();
        public DbSet<OzelVardiyaOperator> OzelVardiyaOperatorler => Set<OzelVardiyaOperator>();
        public DbSet<ResmiTatil> ResmiTatiller => Set<ResmiTatil>();

        public DbSet<IsEmriPlanlamaGrup> IsEmriPlanlamaGruplar => Set<IsEmriPlanlamaGrup>();
        public DbSet<IsEmriPlanlamaParca> IsEmriPlanlamaParcalar => Set<IsEmriPlanlamaParca>();

        public DbSet<VardiyaOperatorHareketi> VardiyaOperatorHareketi => Set<VardiyaOperatorHareketi>();


        public DbSet<Versiyon> Versiyonlar => Set<Versiyon>();
        public DbSet<Webhook> Webhooks => Set<Webhook>();
        public DbSet<WebhookTask> WebhookTasks => Set<WebhookTask>();

        public DbSet<ERPYetki> ERPYetki => Set<ERPYetki>();
        public DbSet<URETIMEMRI_REZERV> URETIMEMRI_REZERV => Set<URETIMEMRI_REZERV>();
        public DbSet<YM_URETIM> YM_URETIM => Set<YM_URETIM>();
        
        
        public DbSet<PaketlemeBirimCevrimTanim> PaketlemeBirimCevrimTanim => Set<PaketlemeBirimCevrimTanim>();

        public DbSet<VaryantliMalzemeTanim> VaryantliMalzemeTanim => Set<VaryantliMalzemeTanim>();

        public DbSet<Devir> Devir => Set<Devir>();

        public DbSet<SarfOperasyonTanim> SarfOperasyonTanim => Set<SarfOperasyonTanim>();

        /// <summary>
        /// UrunAgaciDTO comes from the ApplicationCore.DTO namespace yet is exposed as a set like
        /// the entity types. OnModelCreating gives it no key, so its mapping relies on conventions
        /// or attributes on the class.
        /// </summary>
        public DbSet<UrunAgaciDTO> UrunAgaciDTO => Set<UrunAgaciDTO>();

        /// <summary>
        /// AlanYetki is the principal that the Uretim, Mamul, Sarf and Siparis permission rows
        /// point to through AlanYetkiId.
        /// </summary>
        public DbSet<AlanYetki> AlanYetki => Set<AlanYetki>();

        /// <summary>
        /// Options, including provider and connection, come entirely from the caller. The
        /// constructor only adjusts per-instance behaviour after the base class has taken them.
        /// </summary>
        public VELNONIXDbContext(DbContextOptions<VELNONIXDbContext> options)
             : base(options)
        {
            // Applies the static timeout at construction time, so changing Timeout later does not
            // affect this instance.
            Database.SetCommandTimeout(Timeout);
            // With detection off, SaveChanges does not scan tracked entities for property edits.
            // An entity attached and then modified stays Unchanged and is not written unless
            // Update is called, its state is set, or ChangeTracker.DetectChanges runs first.
            ChangeTracker.AutoDetectChangesEnabled = false; //performance improvement
            // Navigation properties stay null unless they are loaded with Include or explicit
            // loading. Code reading a navigation without loading it sees null rather than
            // triggering a query.
            ChangeTracker.LazyLoadingEnabled = false;
            // Queries return detached instances by default. Two queries for the same row give two
            // separate objects, and editing either does nothing until it is attached or passed to
            // Update; AsTracking on a query overrides this per query.
            ChangeTracker.QueryTrackingBehavior = QueryTrackingBehavior.NoTracking;
        }

        /// <summary>
        /// Runs when EF builds the model. The model is cached for the context type and reused by
        /// later instances rather than rebuilt for each one.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // Each HasKey with an anonymous type makes a composite primary key whose column order
            // follows the listed properties. These entities have no single key property that
            // conventions would pick up.
            modelBuilder.Entity<BolumOperator>().HasKey(x => new { x.BolumId, x.OperatorNo });
            modelBuilder.Entity<EkipmanTakim>().HasKey(x => new { x.EkipmanId, x.TakimId });
            modelBuilder.Entity<IstasyonMakine>().HasKey(x => new { x.IstasyonId, x.MakineId });
            modelBuilder.Entity<IstasyonOperator>().HasKey(x => new { x.IstasyonId, x.OperatorNo });
            modelBuilder.Entity<ISTTARTI>().HasKey(x => new { x.IstasyonId, x.TeraziId });
            modelBuilder.Entity<TartiOzellikSetiOzellik>().HasKey(x => new { x.OzellikSetId, x.OzellikId });
            // These three tables share the (MODUL, TUR, REF) key, so one triple addresses matching
            // rows across all of them.
            modelBuilder.Entity<TARTIOZELLIKDEGER>().HasKey(x => new { x.MODUL, x.TUR, x.REF });
            modelBuilder.Entity<TARTIMODULOZSET>().HasKey(x => new { x.MODUL, x.TUR, x.REF });
            modelBuilder.Entity<TARTIMODULOZELLIKDEGER>().HasKey(x => new { x.MODUL, x.TUR, x.REF });
            modelBuilder.Entity<GenelVardiyaCalismaAraligi>().HasKey(x => new { x.GenelVardiyaId, x.CalismaAraligiId });
            modelBuilder.Entity<GenelVardiyaIstasyon>().HasKey(x => new { x.GenelVardiyaId, x.IstasyonId });
            modelBuilder.Entity<GenelVardiyaOperator>().HasKey(x => new { x.GenelVardiyaId, x.OperatorNo });
            modelBuilder.Entity<OzelVardiyaIstasyon>().HasKey(x => new { x.OzelVardiyaId, x.IstasyonId });
            modelBuilder.Entity<OzelVardiyaOperator>().HasKey(x => new { x.OzelVardiyaId, x.OperatorNo });
            modelBuilder.Entity<OperasyonOperator>().HasKey(x => new { x.OperasyonId, x.OperatorNo });
            modelBuilder.Entity<OperasyonIstasyon>().HasKey(x => new { x.OperasyonId, x.IstasyonId });
            modelBuilder.Entity<OzellikSetOzelligi>().HasKey(x => new { x.OzellikSetId, x.OzellikId });
            // The pair (KullaniciId, ParametreAdi) makes a setting unique per user and parameter
            // name.
            modelBuilder.Entity<KullaniciAyar>().HasKey(x => new { x.KullaniciId, x.ParametreAdi });
            modelBuilder.Entity<KullaniciYetkiKaliteKontrol>().HasKey(x => new { x.KullaniciId, x.YetkiOzelKodId });
            modelBuilder.Entity<KullaniciYetkiTeklif>().HasKey(x => new { x.KullaniciId, x.YetkiOzelKodId });
            modelBuilder.Entity<KullaniciYetkiUretim>().HasKey(x => new { x.KullaniciId, x.AlanYetkiId });
            // OzellikSetiKayitlari keys on three columns and OzellikDegerKayitlari on the same
            // three plus OzellikId. For example, record (Modul, Tur, 7) has one set row and one
            // value row for each property id.
            modelBuilder.Entity<OzellikSetiKayitlari>().HasKey(x => new { x.Modul, x.Tur, x.KayitId });
            modelBuilder.Entity<OzellikDegerKayitlari>().HasKey(x => new { x.Modul, x.Tur, x.KayitId, x.OzellikId });
            modelBuilder.Entity<MakineEkipman>().HasKey(x => new { x.MakineId, x.EkipmanId });
            modelBuilder.Entity<KullaniciYetkiSiparis>().HasKey(x => new { x.KullaniciId, x.AlanYetkiId });
            modelBuilder.Entity<KullaniciYetkiSarf>().HasKey(x => new { x.KullaniciId, x.AlanYetkiId });
            modelBuilder.Entity<KullaniciYetkiOzellik>().HasKey(x => new { x.KullaniciId, x.YetkiOzelKodId });
            modelBuilder.Entity<KullaniciOperasyon>().HasKey(x => new { x.KullaniciId, x.OperasyonId });
            modelBuilder.Entity<KullaniciYetkiMamul>().HasKey(x => new { x.KullaniciId, x.AlanYetkiId });
            modelBuilder.Entity<KullaniciIstasyon>().HasKey(x => new { x.KullaniciId, x.IstasyonId });
            modelBuilder.Entity<MakineMakineGrubu>().HasKey(x => new { x.MakineId, x.MakineGrubuId });
            modelBuilder.Entity<MakineMakineTuru>().HasKey(x => new { x.MakineId, x.MakineTuruId });
            // ReportMamul, ReportMamulEk1 and ReportMamulEk2 use identical keys, so the same
            // (RaporTasarimiId, MamulId) pair can exist in each table independently.
            modelBuilder.Entity<ReportMamul>().HasKey(x => new { x.RaporTasarimiId, x.MamulId });
            modelBuilder.Entity<ReportMamulEk1>().HasKey(x => new { x.RaporTasarimiId, x.MamulId });
            modelBuilder.Entity<ReportMamulEk2>().HasKey(x => new { x.RaporTasarimiId, x.MamulId });




            // WithMany() without an argument gives AlanYetki no collection back to these rows, so
            // the link is navigable only from the permission row. AlanYetkiId is also part of each
            // composite key, so it cannot be null.
            modelBuilder.Entity<KullaniciYetkiUretim>().HasOne(x => x.AlanYetki).WithMany().HasForeignKey(x => x.AlanYetkiId);
            modelBuilder.Entity<KullaniciYetkiMamul>().HasOne(x => x.AlanYetki).WithMany().HasForeignKey(x => x.AlanYetkiId);
            modelBuilder.Entity<KullaniciYetkiSarf>().HasOne(x => x.AlanYetki).WithMany().HasForeignKey(x => x.AlanYetkiId);
            modelBuilder.Entity<KullaniciYetkiSiparis>().HasOne(x => x.AlanYetki).WithMany().HasForeignKey(x => x.AlanYetkiId);

            // IsRequired makes UretimFisId mandatory on every row. By EF Core's convention, a
            // required relationship uses cascade delete, so deleting a URETIMFIS through EF also
            // removes the rows it tracks.
            modelBuilder.Entity<URETIMFIS>().HasMany(x => x.Satirlar).WithOne(x => x.UretimFis).HasForeignKey(x => x.UretimFisId).IsRequired();
            // Configuring both navigations lets Include(p => p.Mamuller) or Include(p =>
            // p.Sarflar) fill the collection and set each child's PlanlananUretim reference in the
            // same query.
            modelBuilder.Entity<PlanlananUretim>().HasMany(p => p.Mamuller).WithOne(m => m.PlanlananUretim).HasForeignKey(m => m.PlanlananUretimId);
            modelBuilder.Entity<PlanlananUretim>().HasMany(p => p.Sarflar).WithOne(s => s.PlanlananUretim).HasForeignKey(s => s.PlanlananUretimId);

            // ReceteMamulId has no IsRequired call, so whether it may be null follows the
            // property's CLR type.
            modelBuilder.Entity<ReceteMamulBilesen>().HasOne(x => x.ReceteMamul).WithMany().HasForeignKey(x => x.ReceteMamulId);
            // IsRequired(false) allows a null UstBilesenId, so a component row can exist with no
            // parent component.
            modelBuilder.Entity<ReceteMamulBilesen>().HasOne(x => x.UstBilesen).WithMany().HasForeignKey(x => x.UstBilesenId).IsRequired(false);


            // The recipe, parent and component-definition links below are all optional. Only the
            // UretimMamul link follows the default set by the FK property's type.
            modelBuilder.Entity<UretimMamulBilesen>().HasOne(x => x.UretimMamul).WithMany().HasForeignKey(x => x.UretimMamulId);
            modelBuilder.Entity<UretimMamulBilesen>().HasOne(x => x.ReceteMamulBilesen).WithMany().HasForeignKey(x => x.ReceteMamulBilesenId).IsRequired(false);
            modelBuilder.Entity<UretimMamulBilesen>().HasOne(x => x.UstBilesen).WithMany().HasForeignKey(x => x.UstBilesenId).IsRequired(false);

            // General SR Listesi FK'ları
            modelBuilder.Entity<SeriLotPlanlanan>().HasOne(x => x.Uretim).WithMany().HasForeignKey(x => x.UretimId);
            // UretimMamulId and UretimSarfId are optional independently, so rows can refer to a
            // produced item, a consumed item, or only the Uretim itself.
            modelBuilder.Entity<SeriLotPlanlanan>().HasOne(x => x.UretimMamul).WithMany().HasForeignKey(x => x.UretimMamulId).IsRequired(false);
            modelBuilder.Entity<SeriLotPlanlanan>().HasOne(x => x.UretimSarf).WithMany().HasForeignKey(x => x.UretimSarfId).IsRequired(false);


            // The barcode rows point back to their MamulBilesen, and the principal exposes them as
            // Barkodlar, so Include(x => x.Barkodlar) loads them together.
            modelBuilder.Entity<MamulBilesen>().HasMany(x => x.Barkodlar).WithOne(x => x.MamulBilesen).HasForeignKey(x => x.MamulBilesenId);
            // Both bilesen tables may leave MamulBilesenId null; MamulBilesen exposes no
            // collection of these rows.
            modelBuilder.Entity<ReceteMamulBilesen>().HasOne(x => x.MamulBilesen).WithMany().HasForeignKey(x => x.MamulBilesenId).IsRequired(false);
            modelBuilder.Entity<UretimMamulBilesen>().HasOne(x => x.MamulBilesen).WithMany().HasForeignKey(x => x.MamulBilesenId).IsRequired(false);
        }

        /// <summary>
        /// Throws VELNONIXException when any entry is tracked in a state other than Detached. This
        /// includes Unchanged, not only pending edits. Since queries are no-tracking, entries come
        /// from Add, Attach, Update, Remove or AsTracking queries. After SaveChanges, saved entries
        /// become Unchanged and stay tracked, so this guard still throws until UntrackAllEntities
        /// runs.
        /// </summary>
        public void ThrowIfChangeTrackerNotEmpty()
        {
            // With automatic change detection off, Entries() reports states as last set explicitly
            // and does not first scan for property edits.
            if (ChangeTracker.Entries().Any(x => x.State != EntityState.Detached))
            {
                throw new VELNONIXException("İşleme devam etmek kaydedilmemiş verilerin kaybolmasına sebep olacaktır");
            }
        }

        /// <summary>
        /// EF track ı acık kaydı nesneleri undetach eder
        /// </summary>
        public void UntrackAllEntities()
        {
            //https://docs.microsoft.com/en-us/ef/core/querying/tracking#manually-moving-or-modifying-tracked-instances
            foreach (var e in ChangeTracker.Entries().ToList())
            {
                // The loop walks a ToList snapshot because detaching an entry removes it from the
                // tracker's collection, which would change the sequence being enumerated.
                if (e.State != EntityState.Detached)
                {
                    // Detaching discards any pending Added, Modified or Deleted state, so a later
                    // SaveChanges writes nothing for these objects. The objects keep their
                    // in-memory values and can be attached again.
                    e.State = EntityState.Detached;
                }
            }
        }
    }
}
