/*
 * Serves as the single entry point to one VELNONIXDbContext for the rest of the program.
 * Repository properties build a new repository around that shared context and logger factory on
 * every read. The transaction methods pass straight through to the context's Database facade.
 * SaveChanges first fills in PlanlamaDurumu on newly added IsEmri entities, then writes, then
 * calls UntrackAllEntities on the context. Settings are loaded once through a service context that
 * wraps this same instance, and GetDosyaDbContext builds a separate context for a named database
 * from the stored connection options. The usual order is to obtain repositories, optionally call
 * BeginTransaction, make changes, call SaveChanges, then CommitTransaction or RollbackTransaction,
 * and finally Dispose.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;
using Microsoft.Extensions.Logging;
using SOLRETOR.Logo;
using SOLRETOR.VELNONIX.ApplicationCore.Configuration;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using SOLRETOR.VELNONIX.Infrastructure.Repositories;
using SOLRETOR.VELNONIX.Infrastructure.Services;
using SOLRETOR.VELNONIX.IO;
using System;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure
{
    /// <summary>
    /// One instance wraps one VELNONIXDbContext. Every repository it hands out shares that context, so
    /// their changes are saved together by SaveChanges and share the same transaction. It is not
    /// meant for concurrent use, because a DbContext is single-threaded.
    /// </summary>
    public class VELNONIXUnitOfWork : IDisposable
    {
        /// <summary>
        /// The one context that every repository, the transaction methods and SaveChanges work on.
        /// Dispose disposes it, so this unit of work takes over its lifetime once it has been
        /// passed to the constructor.
        /// </summary>
        private readonly VELNONIXDbContext _dbContext;
        /// <summary>
        /// Only stored and returned by ErpContext. BeginTransaction, SaveChanges and Dispose never
        /// touch it, so its changes and its lifetime are handled outside this class.
        /// </summary>
        private readonly LogoContext _logoContext;
        /// <summary>
        /// Read only by GetDosyaDbContext, which copies the server, credentials and timeout from it
        /// into each connection string it builds.
        /// </summary>
        private readonly DatabaseOptions _dbOptions;
        /// <summary>
        /// Handed to every repository and to every VELNONIXServiceContext created here, so they all
        /// log through the same factory.
        /// </summary>
        private readonly ILoggerFactory _loggerFactory;

        /// <summary>
        /// Cache behind the SistemAyarlari property. It stays null until that property is first
        /// read and is never reset, so it keeps the first loaded value for the life of this
        /// instance.
        /// </summary>
        private SistemAyarlari _sistemAyarlari;

        /// <summary>
        /// Returns the LogoContext given to the constructor unchanged. It is a different context
        /// from VELNONIXDbContext, so a transaction begun here does not cover work done through it,
        /// and neither does SaveChanges.
        /// </summary>
        public LogoContext ErpContext
        {
            get
            {
                return _logoContext;
            }
        }

        /// <summary>
        /// Each read creates a new VELNONIXServiceContext and passes it this unit of work itself.
        /// Services reached through it therefore use the same database context and transaction as
        /// the caller. Nothing is cached, so two reads return two distinct objects.
        /// </summary>
        public VELNONIXServiceContext ServiceContext
        {
            get
            {
                return new VELNONIXServiceContext(this, _loggerFactory);
            }
        }

        /// <summary>
        /// Each read of this and of every repository property below constructs a new repository
        /// over the shared _dbContext and _loggerFactory, and none is cached. Two instances of the
        /// same repository therefore see the same tracked entities and pending changes, and one
        /// SaveChanges call writes what all of them added.
        /// </summary>
        public AuditLogDb AuditLogDb
        {
            get
            {
                return new AuditLogDb(_dbContext, _loggerFactory);
            }
        }

        public BolumDb BolumDb
        {
            get
            {
                return new BolumDb(_dbContext, _loggerFactory);
            }
        }

        public BolumOperatorDb BolumOperatorDb
        {
            get
            {
                return new BolumOperatorDb(_dbContext, _loggerFactory);
            }
        }

        public CalismaAlaniDb CalismaAlaniDb
        {
            get
            {
                return new CalismaAlaniDb(_dbContext, _loggerFactory);
            }
        }

        public CalismaAlaniFirmaDonemDb CalismaAlaniFirmaDonemDb
        {
            get
            {
                return new CalismaAlaniFirmaDonemDb(_dbContext, _loggerFactory);
            }
        }

        public CalismaSaatiDb CalismaSaatiDb
        {
            get
            {
                return new CalismaSaatiDb(_dbContext, _loggerFactory);
            }
        }

        public CalismaAraligiDb CalismaAraligiDb
        {
            get
            {
                return new CalismaAraligiDb(_dbContext, _loggerFactory);
            }
        }

        public CalismaTakvimiGunuDb CalismaTakvimiGunuDb
        {
            get
            {
                return new CalismaTakvimiGunuDb(_dbContext, _loggerFactory);
            }
        }

        public GenelVardiyaDb GenelVardiyaDb
        {
            get
            {
                return new GenelVardiyaDb(_dbContext, _loggerFactory);
            }
        }

        public OzelVardiyaDb OzelVardiyaDb
        {
            get
            {
                return new OzelVardiyaDb(_dbContext, _loggerFactory);
            }
        }

        public ResmiTatilDb ResmiTatilDb
        {
            get
            {
                return new ResmiTatilDb(_dbContext, _loggerFactory);
            }
        }

        public IsEmriPlanlamaDb IsEmriPlanlamaDb
        {
            get
            {
                return new IsEmriPlanlamaDb(_dbContext, _loggerFactory);
            }
        }

        public CikisKontrolFormGirisiDb CikisKontrolFormGirisiDb
        {
            get
            {
                return new CikisKontrolFormGirisiDb(_dbContext, _loggerFactory);
            }
        }

        public CikisKontrolFormGirisiSevkDb CikisKontrolFormGirisiSevkDb
        {
            get
            {
                return new CikisKontrolFormGirisiSevkDb(_dbContext, _loggerFactory);
            }
        }

        public CikisKontrolFormuDb CikisKontrolFormuDb
        {
            get
            {
                return new CikisKontrolFormuDb(_dbContext, _loggerFactory);
            }
        }

        /// <summary>
        /// Any rows this repository adds to the shared context are written by the same SaveChanges
        /// call as the rest. Inside a transaction, a RollbackTransaction also discards them.
        /// </summary>
        public DebugLogDb DebugLogDb
        {
            get
            {
                return new DebugLogDb(_dbContext, _loggerFactory);
            }
        }

        /// <summary>
        /// Works on the shared VELNONIXDbContext, unlike GetDosyaDbContext, which opens a separate
        /// context on a database named by the caller.
        /// </summary>
        public DosyaDb DosyaDb
        {
            get
            {
                return new DosyaDb(_dbContext, _loggerFactory);
            }
        }

        public DosyaVtDb DosyaVtDb
        {
            get
            {
                return new DosyaVtDb(_dbContext, _loggerFactory);
            }
        }

        public EkipmanDb EkipmanDb
        {
            get
            {
                return new EkipmanDb(_dbContext, _loggerFactory);
            }
        }

        public EkipmanTakimlarDb EkipmanTakimlarDb
        {
            get
            {
                return new EkipmanTakimlarDb(_dbContext, _loggerFactory);
            }
        }

        public EkipmanHareketiDb EkipmanHareketiDb
        {
            get
            {
                return new EkipmanHareketiDb(_dbContext, _loggerFactory);
            }
        }

        /// <summary>
        /// Built on VELNONIXDbContext like the others. It does not use the LogoContext exposed by
        /// ErpContext.
        /// </summary>
        public ERPAyariLogoDb ERPAyariLogoDb
        {
            get
            {
                return new ERPAyariLogoDb(_dbContext, _loggerFactory);
            }
        }

        public FatDetayDb FatDetayDb
        {
            get
            {
                return new FatDetayDb(_dbContext, _loggerFactory);
            }
        }

        public FatFisDb FatFisDb
        {
            get
            {
                return new FatFisDb(_dbContext, _loggerFactory);
            }
        }

        public FATINDDb FATINDDb
        {
            get
            {
                return new FATINDDb(_dbContext, _loggerFactory);
            }
        }

        public FatSeriLotDb FatSeriLotDb
        {
            get
            {
                return new FatSeriLotDb(_dbContext, _loggerFactory);
            }
        }

        public FaturaUretimDb FaturaUretimDb
        {
            get
            {
                return new FaturaUretimDb(_dbContext, _loggerFactory);
            }
        }

        public FiltreDb FiltreDb
        {
            get
            {
                return new FiltreDb(_dbContext, _loggerFactory);
            }
        }

        public FisNoDb FisNoDb
        {
            get
            {
                return new FisNoDb(_dbContext, _loggerFactory);
            }
        }

        public GridViewListDb GridViewListDb
        {
            get
            {
                return new GridViewListDb(_dbContext, _loggerFactory);
            }
        }

        public GrupDb GrupDb
        {
            get
            {
                return new GrupDb(_dbContext, _loggerFactory);
            }
        }

        public HareketOzelKoduDb HareketOzelKoduDb
        {
            get
            {
                return new HareketOzelKoduDb(_dbContext, _loggerFactory);
            }
        }

        public HariciVeriTanimDb HariciVeriTanimDb
        {
            get
            {
                return new HariciVeriTanimDb(_dbContext, _loggerFactory);
            }
        }

        /// <summary>
        /// IsEmri entities that are in the Added state when SaveChanges runs can have their
        /// PlanlamaDurumu overwritten there. This applies whatever path added them to the shared
        /// context, so a value the caller set beforehand may not be the one stored.
        /// </summary>
        public IsEmriDb IsEmriDb
        {
            get
            {
                return new IsEmriDb(_dbContext, _loggerFactory);
            }
        }

        public IsEmriDurumHareketiDb IsEmriDurumHareketiDb
        {
            get
            {
                return new IsEmriDurumHareketiDb(_dbContext, _loggerFactory);
            }
        }

        public IsEmriHareketGerekceSecenegiDb IsEmriHareketGerekceSecenegiDb
        {
            get
            {
                return new IsEmriHareketGerekceSecenegiDb(_dbContext, _loggerFactory);
            }
        }

        public IsEmriHareketGerekcesiDb IsEmriHareketGerekcesiDb
        {
            get
            {
                return new IsEmriHareketGerekcesiDb(_dbContext, _loggerFactory);
            }
        }

        public IsEmriMakineDb IsEmriMakineDb
        {
            get
            {
                return new IsEmriMakineDb(_dbContext, _loggerFactory);
            }
        }

        public IsEmriMakineEkipmanDb IsEmriMakineEkipmanDb
        {
            get
            {
                return new IsEmriMakineEkipmanDb(_dbContext, _loggerFactory);
            }
        }

        public IsEmriMalzemeHareketiDb IsEmriMalzemeHareketiDb
        {
            get
            {
                return new IsEmriMalzemeHareketiDb(_dbContext, _loggerFactory);
            }
        }

        public IstasyonDb IstasyonDb
        {
            get
            {
                return new IstasyonDb(_dbContext, _loggerFactory);
            }
        }

        public IstasyonHareketleriDb IstasyonHareketleriDb
        {
            get
            {
                return new IstasyonHareketleriDb(_dbContext, _loggerFactory);
            }
        }

        public IstasyonMakineDb IstasyonMakineDb
        {
            get
            {
                return new IstasyonMakineDb(_dbContext, _loggerFactory);
            }
        }

        public IstasyonOperatorDb IstasyonOperatorDb
        {
            get
            {
                return new IstasyonOperatorDb(_dbContext, _loggerFactory);
            }
        }

        public IstTartiDb IstTartiDb
        {
            get
            {
                return new IstTartiDb(_dbContext, _loggerFactory);
            }
        }

        public IstYetkiDb IstYetkiDb
        {
            get
            {
                return new IstYetkiDb(_dbContext, _loggerFactory);
            }
        }

        public KareBarkodSablonDb KareBarkodSablonDb
        {
            get
            {
                return new KareBarkodSablonDb(_dbContext, _loggerFactory);
            }
        }

        public SablonVeNumaralarDb SablonVeNumaralarDb
        {
            get
            {
                return new SablonVeNumaralarDb(_dbContext, _loggerFactory);
            }
        }

        public KontrolFormGrubuDb KontrolFormGrubuDb
        {
            get
            {
                return new KontrolFormGrubuDb(_dbContext, _loggerFactory);
            }
        }

        public KullaniciDb KullaniciDb
        {
            get
            {
                return new KullaniciDb(_dbContext, _loggerFactory);
            }
        }

        public KullaniciAyarDb KullaniciAyarDb
        {
            get
            {
                return new KullaniciAyarDb(_dbContext, _loggerFactory);
            }
        }

        public KullaniciIstasyonDb KullaniciIstasyonDb
        {
            get
            {
                return new KullaniciIstasyonDb(_dbContext, _loggerFactory);
            }
        }

        public KullaniciYetkiKaliteKontrolDb KullaniciYetkiKaliteKontrolDb
        {
            get
            {
                return new KullaniciYetkiKaliteKontrolDb(_dbContext, _loggerFactory);
            }
        }

        public KullaniciOperasyonDb KullaniciOperasyonDb
        {
            get
            {
                return new KullaniciOperasyonDb(_dbContext, _loggerFactory);
            }
        }

        public KullaniciYetkiOzellikDb KullaniciYetkiOzellikDb
        {
            get
            {
                return new KullaniciYetkiOzellikDb(_dbContext, _loggerFactory);
            }
        }

        public KullaniciYetkiTeklifDb KullaniciYetkiTeklifDb
        {
            get
            {
                return new KullaniciYetkiTeklifDb(_dbContext, _loggerFactory);
            }
        }

        public KullaniciYetkiUretimDb KullaniciYetkiUretimDb
        {
            get
            {
                return new KullaniciYetkiUretimDb(_dbContext, _loggerFactory);
            }
        }

        public KullaniciYetkiMamulDb KullaniciYetkiMamulDb
        {
            get
            {
                return new KullaniciYetkiMamulDb(_dbContext, _loggerFactory);
            }
        }

        public KullaniciYetkiSarfDb KullaniciYetkiSarfDb
        {
            get
            {
                return new KullaniciYetkiSarfDb(_dbContext, _loggerFactory);
            }
        }

        public KullaniciYetkiSiparisDb KullaniciYetkiSiparisDb
        {
            get
            {
                return new KullaniciYetkiSiparisDb(_dbContext, _loggerFactory);
            }
        }

        public LFNODb LFNODb
        {
            get
            {
                return new LFNODb(_dbContext, _loggerFactory);
            }
        }

        public LFRefDb LFRefDb
        {
            get
            {
                return new LFRefDb(_dbContext, _loggerFactory);
            }
        }

        public MakineDb MakineDb
        {
            get
            {
                return new MakineDb(_dbContext, _loggerFactory);
            }
        }

        public MakineEkipmanDb MakineEkipmanDb
        {
            get
            {
                return new MakineEkipmanDb(_dbContext, _loggerFactory);
            }
        }

        public MakineEkipmanIstekFisiDb MakineEkipmanIstekFisiDb
        {
            get
            {
                return new MakineEkipmanIstekFisiDb(_dbContext, _loggerFactory);
            }
        }

        public MakineEkipmanYonetimAyarDb MakineEkipmanYonetimAyarDb
        {
            get
            {
                return new MakineEkipmanYonetimAyarDb(_dbContext, _loggerFactory);
            }
        }

        public MakineEkipmanIslemFisiDb MakineEkipmanIslemFisiDb
        {
            get
            {
                return new MakineEkipmanIslemFisiDb(_dbContext, _loggerFactory);
            }
        }

        public MakineHareketiDb MakineHareketiDb
        {
            get
            {
                return new MakineHareketiDb(_dbContext, _loggerFactory);
            }
        }

        public MakineGrubuDb MakineGrubuDb
        {
            get
            {
                return new MakineGrubuDb(_dbContext, _loggerFactory);
            }
        }

        public MakineMakineGrubuDb MakineMakineGrubuDb
        {
            get
            {
                return new MakineMakineGrubuDb(_dbContext, _loggerFactory);
            }
        }

        public MakineTuruDb MakineTuruDb
        {
            get
            {
                return new MakineTuruDb(_dbContext, _loggerFactory);
            }
        }

        public MakineMakineTuruDb MakineMakineTuruDb
        {
            get
            {
                return new MakineMakineTuruDb(_dbContext, _loggerFactory);
            }
        }

        public MaliyetDagitimFisiDb MaliyetDagitimFisiDb
        {
            get
            {
                return new MaliyetDagitimFisiDb(_dbContext, _loggerFactory);
            }
        }

        public MaliyetDagitimFisiDetayDb MaliyetDagitimFisiDetayDb
        {
            get
            {
                return new MaliyetDagitimFisiDetayDb(_dbContext, _loggerFactory);
            }
        }

        public MaliyetDagitimUretimMamulDb MaliyetDagitimUretimMamulDb
        {
            get
            {
                return new MaliyetDagitimUretimMamulDb(_dbContext, _loggerFactory);
            }
        }

        public MaliyetDagitimUretimMamulMasrafDb MaliyetDagitimUretimMamulMasrafDb
        {
            get
            {
                return new MaliyetDagitimUretimMamulMasrafDb(_dbContext, _loggerFactory);
            }
        }

        public MasrafDb MasrafDb
        {
            get
            {
                return new MasrafDb(_dbContext, _loggerFactory);
            }
        }

        public MasrafBirimDb MasrafBirimDb
        {
            get
            {
                return new MasrafBirimDb(_dbContext, _loggerFactory);
            }
        }

        public MasrafGrubuDb MasrafGrubuDb
        {
            get
            {
                return new MasrafGrubuDb(_dbContext, _loggerFactory);
            }
        }

        public MasrafFisiDb MasrafFisiDb
        {
            get
            {
                return new MasrafFisiDb(_dbContext, _loggerFactory);
            }
        }

        public MasrafFisiDetayDb MasrafFisiDetayDb
        {
            get
            {
                return new MasrafFisiDetayDb(_dbContext, _loggerFactory);
            }
        }

        public MasrafFisiDetayMuhasebeFisSatiriDb MasrafFisiDetayMuhasebeFisSatiriDb
        {
            get
            {
                return new MasrafFisiDetayMuhasebeFisSatiriDb(_dbContext, _loggerFactory);
            }
        }

        public MasrafMuhasebeHesabiDb MasrafMuhasebeHesabiDb
        {
            get
            {
                return new MasrafMuhasebeHesabiDb(_dbContext, _loggerFactory);
            }
        }

        public OzellikDegerKayitlariDb OzellikDegerKayitlariDb
        {
            get
            {
                return new OzellikDegerKayitlariDb(_dbContext, _loggerFactory);
            }
        }

        public OzellikSetiKayitlariDb OzellikSetiKayitlariDb
        {
            get
            {
                return new OzellikSetiKayitlariDb(_dbContext, _loggerFactory);
            }
        }

        public OlcuDb OlcuDb
        {
            get
            {
                return new OlcuDb(_dbContext, _loggerFactory);
            }
        }

        public OlcuDegerDb OlcuDegerDb
        {
            get
            {
                return new OlcuDegerDb(_dbContext, _loggerFactory);
            }
        }

        public OlcuSecenekDb OlcuSecenekDb
        {
            get
            {
                return new OlcuSecenekDb(_dbContext, _loggerFactory);
            }
        }

        public OperasyonDb OperasyonDb
        {
            get
            {
                return new OperasyonDb(_dbContext, _loggerFactory);
            }
        }

        public OperasyonOperatorDb OperasyonOperatorDb
        {
            get
            {
                return new OperasyonOperatorDb(_dbContext, _loggerFactory);
            }
        }

        public OperasyonIstasyonDb OperasyonIstasyonDb
        {
            get
            {
                return new OperasyonIstasyonDb(_dbContext, _loggerFactory);
            }
        }

        public OperasyonRetGerekceDb OperasyonRetGerekceDb
        {
            get
            {
                return new OperasyonRetGerekceDb(_dbContext, _loggerFactory);
            }
        }

        public OperasyonRetGerekceSecenekDb OperasyonRetGerekceSecenekDb
        {
            get
            {
                return new OperasyonRetGerekceSecenekDb(_dbContext, _loggerFactory);
            }
        }

        public OperatorDb OperatorDb
        {
            get
            {
                return new OperatorDb(_dbContext, _loggerFactory);
            }
        }

        public OperatorIzinDb OperatorIzinDb
        {
            get
            {
                return new OperatorIzinDb(_dbContext, _loggerFactory);
            }
        }

        public OperatorSecimDb OperatorSecimDb
        {
            get
            {
                return new OperatorSecimDb(_dbContext, _loggerFactory);
            }
        }

        public OprsOperatorSecimDb OprsOperatorSecimDb
        {
            get
            {
                return new OprsOperatorSecimDb(_dbContext, _loggerFactory);
            }
        }

        public OzelKodDb OzelKodDb
        {
            get
            {
                return new OzelKodDb(_dbContext, _loggerFactory);
            }
        }

        public OzellestirmeAyariDb OzellestirmeAyariDb
        {
            get
            {
                return new OzellestirmeAyariDb(_dbContext, _loggerFactory);
            }
        }

        public OzellikDb OzellikDb
        {
            get
            {
                return new OzellikDb(_dbContext, _loggerFactory);
            }
        }

        public YetkiOzelKodDb YetkiOzelKodDb
        {
            get
            {
                return new YetkiOzelKodDb(_dbContext, _loggerFactory);
            }
        }

        public OzellikSecenegiDb OzellikSecenegiDb
        {
            get
            {
                return new OzellikSecenegiDb(_dbContext, _loggerFactory);
            }
        }

        public OzellikSetDb OzellikSetDb
        {
            get
            {
                return new OzellikSetDb(_dbContext, _loggerFactory);
            }
        }

        public OzellikSetOzelligiDb OzellikSetOzelligiDb
        {
            get
            {
                return new OzellikSetOzelligiDb(_dbContext, _loggerFactory);
            }
        }

        public PaketDb PaketDb
        {
            get
            {
                return new PaketDb(_dbContext, _loggerFactory);
            }
        }

        public PaketIcerikDb PaketIcerikDb
        {
            get
            {
                return new PaketIcerikDb(_dbContext, _loggerFactory);
            }
        }

        public PlanlananUretimDb PlanlananUretimDb
        {
            get
            {
                return new PlanlananUretimDb(_dbContext, _loggerFactory);
            }
        }

        public PlanlananUretimMamulDb PlanlananUretimMamulDb
        {
            get
            {
                return new PlanlananUretimMamulDb(_dbContext, _loggerFactory);
            }
        }

        public PlanlananUretimSarfDb PlanlananUretimSarfDb
        {
            get
            {
                return new PlanlananUretimSarfDb(_dbContext, _loggerFactory);
            }
        }

        public ProsesKaliteKontrolFormuDb ProsesKaliteKontrolFormuDb
        {
            get
            {
                return new ProsesKaliteKontrolFormuDb(_dbContext, _loggerFactory);
            }
        }

        public ProsesKaliteKontrolFormAlaniDb ProsesKaliteKontrolFormAlaniDb
        {
            get
            {
                return new ProsesKaliteKontrolFormAlaniDb(_dbContext, _loggerFactory);
            }
        }

        public ProsesKaliteKontrolFormAlanSecenegiDb ProsesKaliteKontrolFormAlanSecenegiDb
        {
            get
            {
                return new ProsesKaliteKontrolFormAlanSecenegiDb(_dbContext, _loggerFactory);
            }
        }

        public ProsesKaliteKontrolFormGirisiDb ProsesKaliteKontrolFormGirisiDb
        {
            get
            {
                return new ProsesKaliteKontrolFormGirisiDb(_dbContext, _loggerFactory);
            }
        }

        public ProsesKaliteKontrolFormGirisiDegerDb ProsesKaliteKontrolFormGirisiDegerDb
        {
            get
            {
                return new ProsesKaliteKontrolFormGirisiDegerDb(_dbContext, _loggerFactory);
            }
        }

        public RaporTasarimiDb RaporTasarimiDb
        {
            get
            {
                return new RaporTasarimiDb(_dbContext, _loggerFactory);
            }
        }

        public MamulBilesenDb MamulBilesenDb
        {
            get
            {
                return new MamulBilesenDb(_dbContext, _loggerFactory);
            }
        }

        public MamulBilesenBarkodDb MamulBilesenBarkodDb
        {
            get
            {
                return new MamulBilesenBarkodDb(_dbContext, _loggerFactory);
            }
        }

        public UretilenBilesenKayitDb UretilenBilesenKayitDb
        {
            get
            {
                return new UretilenBilesenKayitDb(_dbContext, _loggerFactory);
            }
        }

        public BarkodSablonuDb BarkodSablonuDb
        {
            get
            {
                return new BarkodSablonuDb(_dbContext, _loggerFactory);
            }
        }

        public ReceteDb ReceteDb
        {
            get
            {
                return new ReceteDb(_dbContext, _loggerFactory);
            }
        }

        public ReceteMamulDb ReceteMamulDb
        {
            get
            {
                return new ReceteMamulDb(_dbContext, _loggerFactory);
            }
        }

        public ReceteMamulBilesenDb ReceteMamulBilesenDb
        {
            get
            {
                return new ReceteMamulBilesenDb(_dbContext, _loggerFactory);
            }
        }

        public ReceteSarfDb ReceteSarfDb
        {
            get
            {
                return new ReceteSarfDb(_dbContext, _loggerFactory);
            }
        }

        public ReceteRotaPlaniDb ReceteRotaPlaniDb
        {
            get
            {
                return new ReceteRotaPlaniDb(_dbContext, _loggerFactory);
            }
        }

        public ReceteRotaPlaniMakineDb ReceteRotaPlaniMakineDb
        {
            get
            {
                return new ReceteRotaPlaniMakineDb(_dbContext, _loggerFactory);
            }
        }

        public ReceteRotaPlaniMakineEkipmanDb ReceteRotaPlaniMakineEkipmanDb
        {
            get
            {
                return new ReceteRotaPlaniMakineEkipmanDb(_dbContext, _loggerFactory);
            }
        }

        public RenkKodlariDb RenkKodlariDb
        {
            get
            {
                return new RenkKodlariDb(_dbContext, _loggerFactory);
            }
        }

        public ReportMamulDb ReportMamulDb
        {
            get
            {
                return new ReportMamulDb(_dbContext, _loggerFactory);
            }
        }

        public ReportMamulEk1Db ReportMamulEk1Db
        {
            get
            {
                return new ReportMamulEk1Db(_dbContext, _loggerFactory);
            }
        }

        public ReportMamulEk2Db ReportMamulEk2Db
        {
            get
            {
                return new ReportMamulEk2Db(_dbContext, _loggerFactory);
            }
        }

        public RevizeIsEmriEkSarfDb RevizeIsEmriEkSarfDb
        {
            get
            {
                return new RevizeIsEmriEkSarfDb(_dbContext, _loggerFactory);
            }
        }

        public RotaDb RotaDb
        {
            get
            {
                return new RotaDb(_dbContext, _loggerFactory);
            }
        }

        public RotaPlaniDb RotaPlaniDb
        {
            get
            {
                return new RotaPlaniDb(_dbContext, _loggerFactory);
            }
        }

        public RotaPlaniMakineDb RotaPlaniMakineDb
        {
            get
            {
                return new RotaPlaniMakineDb(_dbContext, _loggerFactory);
            }
        }

        public RotaPlaniMakineEkipmanDb RotaPlaniMakineEkipmanDb
        {
            get
            {
                return new RotaPlaniMakineEkipmanDb(_dbContext, _loggerFactory);
            }
        }

        public SOLRETORProjeDb SOLRETORProjeDb
        {
            get
            {
                return new SOLRETORProjeDb(_dbContext, _loggerFactory);
            }
        }

        public SiparisUretimDb SiparisUretimDb
        {
            get
            {
                return new SiparisUretimDb(_dbContext, _loggerFactory);
            }
        }

        public StatuDb StatuDb
        {
            get
            {
                return new StatuDb(_dbContext, _loggerFactory);
            }
        }

        /// <summary>
        /// The SistemAyarlari property does not read through this repository directly; it goes
        /// through ServiceContext.AyarService. Settings saved through this repository after that
        /// property's first read are not reflected in its cached value.
        /// </summary>
        public SistemAyarDb SistemAyarDb
        {
            get
            {
                return new SistemAyarDb(_dbContext, _loggerFactory);
            }
        }

        public TalepSipTakipDb TalepSipTakipDb
        {
            get
            {
                return new TalepSipTakipDb(_dbContext, _loggerFactory);
            }
        }

        public TanimliPaketV2Db TanimliPaketV2Db
        {
            get
            {
                return new TanimliPaketV2Db(_dbContext, _loggerFactory);
            }
        }

        public TanimliPaketV2BaslikDb TanimliPaketV2BaslikDb
        {
            get
            {
                return new TanimliPaketV2BaslikDb(_dbContext, _loggerFactory);
            }
        }

        public TanimliPaketV2IcerikDb TanimliPaketV2IcerikDb
        {
            get
            {
                return new TanimliPaketV2IcerikDb(_dbContext, _loggerFactory);
            }
        }

        public TanimliPaketV2OlcuDb TanimliPaketV2OlcuDb
        {
            get
            {
                return new TanimliPaketV2OlcuDb(_dbContext, _loggerFactory);
            }
        }

        public TarifDb TarifDb
        {
            get
            {
                return new TarifDb(_dbContext, _loggerFactory);
            }
        }

        public TartiKoliDb TartiKoliDb
        {
            get
            {
                return new TartiKoliDb(_dbContext, _loggerFactory);
            }
        }

        public TartiMamulTanimDb TartiMamulTanimDb
        {
            get
            {
                return new TartiMamulTanimDb(_dbContext, _loggerFactory);
            }
        }

        public TartiModulOzellikDegerDb TartiModulOzellikDegerDb
        {
            get
            {
                return new TartiModulOzellikDegerDb(_dbContext, _loggerFactory);
            }
        }

        public TartiModulOzSetDb TartiModulOzSetDb
        {
            get
            {
                return new TartiModulOzSetDb(_dbContext, _loggerFactory);
            }
        }

        public TartiOzellikDb TartiOzellikDb
        {
            get
            {
                return new TartiOzellikDb(_dbContext, _loggerFactory);
            }
        }

        public TartiOzellikDegerDb TartiOzellikDegerDb
        {
            get
            {
                return new TartiOzellikDegerDb(_dbContext, _loggerFactory);
            }
        }

        public TartiOzSecenekDb TartiOzSecenekDb
        {
            get
            {
                return new TartiOzSecenekDb(_dbContext, _loggerFactory);
            }
        }

        public TartiOzellikSetiDb TartiOzellikSetiDb
        {
            get
            {
                return new TartiOzellikSetiDb(_dbContext, _loggerFactory);
            }
        }

        public TartiOzellikSetiOzellikDb TartiOzellikSetiOzellikDb
        {
            get
            {
                return new TartiOzellikSetiOzellikDb(_dbContext, _loggerFactory);
            }
        }

        public TartiSocketBilgiDb TartiSocketBilgiDb
        {
            get
            {
                return new TartiSocketBilgiDb(_dbContext, _loggerFactory);
            }
        }

        public TartiSonucKabulDb TartiSonucKabulDb
        {
            get
            {
                return new TartiSonucKabulDb(_dbContext, _loggerFactory);
            }
        }

        public TatilGunuDb TatilGunuDb
        {
            get
            {
                return new TatilGunuDb(_dbContext, _loggerFactory);
            }
        }

        public TakimDb TakimDb
        {
            get
            {
                return new TakimDb(_dbContext, _loggerFactory);
            }
        }

        public TeklifDb TeklifDb
        {
            get
            {
                return new TeklifDb(_dbContext, _loggerFactory);
            }
        }

        public TeklifAyarDb TeklifAyarDb
        {
            get
            {
                return new TeklifAyarDb(_dbContext, _loggerFactory);
            }
        }

        public TeklifSarfDb TeklifSarfDb
        {
            get
            {
                return new TeklifSarfDb(_dbContext, _loggerFactory);
            }
        }

        public TeklifDurumDb TeklifDurumDb
        {
            get
            {
                return new TeklifDurumDb(_dbContext, _loggerFactory);
            }
        }

        public TeklifKonfiguratorAyarDb TeklifKonfiguratorAyarDb
        {
            get
            {
                return new TeklifKonfiguratorAyarDb(_dbContext, _loggerFactory);
            }
        }

        public TeklifKonfiguratorUyumlulukDb TeklifKonfiguratorUyumlulukDb
        {
            get
            {
                return new TeklifKonfiguratorUyumlulukDb(_dbContext, _loggerFactory);
            }
        }

        public TeklifMamulDb TeklifMamulDb
        {
            get
            {
                return new TeklifMamulDb(_dbContext, _loggerFactory);
            }
        }

        public TreeKeysDb TreeKeysDb
        {
            get
            {
                return new TreeKeysDb(_dbContext, _loggerFactory);
            }
        }

        /// <summary>
        /// When a Uretim added to the context has a non-null IsEmirleri collection, SaveChanges
        /// copies the Uretim's PlanlamaDurumu onto each IsEmri in it before writing.
        /// </summary>
        public UretimDb UretimDb
        {
            get
            {
                return new UretimDb(_dbContext, _loggerFactory);
            }
        }

        public UretimEmriRezerveDb UretimEmriRezerveDb
        {
            get
            {
                return new UretimEmriRezerveDb(_dbContext, _loggerFactory);
            }
        }

        public UretimFisDb UretimFisDb
        {
            get
            {
                return new UretimFisDb(_dbContext, _loggerFactory);
            }
        }

        public UretimFisSatirDb UretimFisSatirDb
        {
            get
            {
                return new UretimFisSatirDb(_dbContext, _loggerFactory);
            }
        }

        public UretimHareketiDb UretimHareketiDb
        {
            get
            {
                return new UretimHareketiDb(_dbContext, _loggerFactory);
            }
        }

        public UretimMamulDb UretimMamulDb
        {
            get
            {
                return new UretimMamulDb(_dbContext, _loggerFactory);
            }
        }

        public UretimMamulBilesenDb UretimMamulBilesenDb
        {
            get
            {
                return new UretimMamulBilesenDb(_dbContext, _loggerFactory);
            }
        }

        public UretimSarfDb UretimSarfDb
        {
            get
            {
                return new UretimSarfDb(_dbContext, _loggerFactory);
            }
        }

        public UretimSeriLotDb UretimSeriLotDb
        {
            get
            {
                return new UretimSeriLotDb(_dbContext, _loggerFactory);
            }
        }

        public SeriLotPlanlananDb SeriLotPlanlananDb
        {
            get
            {
                return new SeriLotPlanlananDb(_dbContext, _loggerFactory);
            }
        }

        public KabulSevkDb KabulSevkDb
        {
            get
            {
                return new KabulSevkDb(_dbContext, _loggerFactory);
            }
        }

        public EtiketYazdirmaDb EtiketYazdirmaDb
        {
            get
            {
                return new EtiketYazdirmaDb(_dbContext, _loggerFactory);
            }
        }

        public VardiyaOperatorHareketiDb VardiyaOperatorHareketiDb
        {
            get
            {
                return new VardiyaOperatorHareketiDb(_dbContext, _loggerFactory);
            }
        }

        public VersiyonDb VersiyonDb
        {
            get
            {
                return new VersiyonDb(_dbContext, _loggerFactory);
            }
        }

        public WebhookDb WebhookDb
        {
            get
            {
                return new WebhookDb(_dbContext, _loggerFactory);
            }
        }

        public WebhookTaskDb WebhookTaskDb
        {
            get
            {
                return new WebhookTaskDb(_dbContext, _loggerFactory);
            }
        }

        public ERPYetkiDb ERPYetkiDb
        {
            get
            {
                return new ERPYetkiDb(_dbContext, _loggerFactory);
            }
        }

        public YMUretimDb YMUretimDb
        {
            get
            {
                return new YMUretimDb(_dbContext, _loggerFactory);
            }
        }

        public PaketlemeBirimCevrimTanimDb PaketlemeBirimCevrimTanimDb
        {
            get
            {
                return new PaketlemeBirimCevrimTanimDb(_dbContext, _loggerFactory);
            }
        }

        public VaryantliMalzemeTanimDb VaryantliMalzemeTanimDb
        {
            get
            {
                return new VaryantliMalzemeTanimDb(_dbContext, _loggerFactory);
            }
        }

        public DevirDb DevirDb
        {
            get
            {
                return new DevirDb(_dbContext, _loggerFactory);
            }
        }

        public SarfOperasyonTanimDb SarfOperasyonTanimDb
        {
            get
            {
                return new SarfOperasyonTanimDb(_dbContext, _loggerFactory);
            }
        }

        public UrunAgaciDTODb UrunAgaciDTODb
        {
            get
            {
                return new UrunAgaciDTODb(_dbContext, _loggerFactory);
            }
        }

        public AlanYetkiDb AlanYetkiDb
        {
            get
            {
                return new AlanYetkiDb(_dbContext, _loggerFactory);
            }
        }

        /// <summary>
        /// Loaded lazily on first read and then served from _sistemAyarlari. If the service returns
        /// null, the null check fails again on the next read, so every read calls the service until
        /// a non-null value comes back.
        /// </summary>
        public SistemAyarlari SistemAyarlari
        {
            get
            {
                if (_sistemAyarlari == null)
                {
                    // Goes through ServiceContext, which builds a new VELNONIXServiceContext around
                    // this same unit of work. The settings are therefore read through the same
                    // database context and any transaction in progress.
                    _sistemAyarlari = this.ServiceContext.AyarService.SistemAyarlariniAl();
                }

                return _sistemAyarlari;
            }
        }

        /// <summary>
        /// Stores the four arguments without checking them. A null argument only shows up when a
        /// member dereferences it: a null dbContext fails in BeginTransaction, SaveChanges or
        /// Dispose, and a null dbOptions fails in GetDosyaDbContext.
        /// </summary>
        public VELNONIXUnitOfWork(DatabaseOptions dbOptions, VELNONIXDbContext dbContext, LogoContext logoContext, ILoggerFactory loggerFactory)
        {
            _dbContext = dbContext;
            _logoContext = logoContext;
            _dbOptions = dbOptions;
            _loggerFactory = loggerFactory;
        }

        /// <summary>
        /// Builds a new DosyaDbContext for the database named by veritabaniAdi, using the server,
        /// credentials and timeout from _dbOptions. Every call returns a fresh, independent
        /// context. Its connection is separate from _dbContext, so it is outside any transaction
        /// begun by BeginTransaction, and Dispose here does not dispose it; the caller owns it and
        /// must dispose it.
        /// </summary>
        public DosyaDbContext GetDosyaDbContext(string veritabaniAdi)
        {
            // Only InitialCatalog comes from the argument; the other values come from _dbOptions.
            // With TrustServerCertificate set to true, SqlClient accepts the server's certificate
            // without validating its chain when the connection is encrypted.
            var connStrBuilder = new System.Data.SqlClient.SqlConnectionStringBuilder()
            {
                DataSource = _dbOptions.DataSource,
                UserID = _dbOptions.UserId,
                Password = _dbOptions.Password,
                InitialCatalog = veritabaniAdi,
                ConnectTimeout = _dbOptions.ConnectionTimeout,
                TrustServerCertificate = true
            };
            string connectionString = connStrBuilder.ToString();
            // Options are built per call rather than shared, so each returned context carries its
            // own copy of the configuration pointing at the requested database.
            var optionsBuilder = new Microsoft.EntityFrameworkCore.DbContextOptionsBuilder<DosyaDbContext>();
            optionsBuilder.UseSqlServer(connectionString);
            return new DosyaDbContext(optionsBuilder.Options);
        }

        /// <summary>
        /// Starts a transaction on the shared context, so every later SaveChanges, including those
        /// made through any repository or service context from this instance, writes inside it. EF
        /// Core throws InvalidOperationException if a transaction is already active on the context,
        /// so callers that may nest can check TransactionVarMi first.
        /// </summary>
        public IDbContextTransaction BeginTransaction()
        {
            return _dbContext.Database.BeginTransaction();
        }

        /// <summary>
        /// Commits the context's current transaction, and EF Core throws if there is none. Changes
        /// must already have been written by SaveChanges, because anything still pending in the
        /// change tracker is not part of the commit. A SaveChanges call after the commit runs
        /// outside this transaction.
        /// </summary>
        public void CommitTransaction()
        {
            _dbContext.Database.CommitTransaction();
        }

        /// <summary>
        /// Undoes the database writes made since BeginTransaction and throws if no transaction is
        /// active. It does not clear the _sistemAyarlari cache or change entity objects the caller
        /// still holds, so those may show values that were never kept.
        /// </summary>
        public void RollbackTransaction()
        {
            _dbContext.Database.RollbackTransaction();
        }

        /// <summary>
        /// Returns true while a transaction started on this context's Database facade has been
        /// neither committed nor rolled back. It lets a caller decide whether to start its own
        /// transaction or join one already running.
        /// </summary>
        public bool TransactionVarMi()
        {
            return _dbContext.Database.CurrentTransaction != null;
        }

        /// <summary>
        /// Calls the same UntrackAllEntities extension that SaveChanges runs after writing, but
        /// without saving first. Writes already made by earlier SaveChanges calls stay in the
        /// database; inside a transaction, only RollbackTransaction undoes them.
        /// </summary>
        public void KaydedilmemisDegisiklikleriBirak()
        {
            _dbContext.UntrackAllEntities();
        }

        /// <summary>
        /// Runs in three steps, and their order matters. PlanlamaDurumu is set on new IsEmri
        /// entities first so the values are included in the inserts. Then EF writes the changes,
        /// and the count it returns is passed back. UntrackAllEntities is reached only after a
        /// successful write; if the EF call throws, the exception propagates and the context's
        /// tracked state is left as it was.
        /// </summary>
        public int SaveChanges()
        {
            // When there are added IsEmri entities with a positive UretimId, this step queries
            // Uretimler, so a SaveChanges call can cost one extra round trip before the write.
            YeniIsEmirlerineUretimPlanlamaDurumunuAktar();
            var result = _dbContext.SaveChanges();
            _dbContext.UntrackAllEntities();
            return result;
        }

        /// <summary>
        /// Sets PlanlamaDurumu on IsEmri entities that are about to be inserted, in two passes over
        /// the change tracker. The first pass copies the value from each newly added Uretim onto
        /// the IsEmri in its IsEmirleri collection. The second pass covers added IsEmri with a
        /// positive UretimId and sets Planlandi when the stored Uretim row is Planlandi, otherwise
        /// Planlaniyor. It changes values only; it adds and removes no entities.
        /// </summary>
        private void YeniIsEmirlerineUretimPlanlamaDurumunuAktar()
        {
            // Only Uretim entries in the Added state with a non-null IsEmirleri collection are
            // taken, and the list is built before the loop. A new Uretim with an empty collection
            // passes the filter, but its inner loop does nothing.
            foreach (var uretim in _dbContext.ChangeTracker.Entries<ApplicationCore.Models.Uretim>().Where(x => x.State == Microsoft.EntityFrameworkCore.EntityState.Added && x.Entity.IsEmirleri != null).Select(x => x.Entity).ToList())
            {
                foreach (var isEmri in uretim.IsEmirleri)
                {
                    // A null PlanlamaDurumu on the Uretim falls back to the default value of the
                    // type rather than leaving the IsEmri unchanged. For example, a new Uretim
                    // with null status and two IsEmri in IsEmirleri gives both IsEmri that
                    // default.
                    isEmri.PlanlamaDurumu = uretim.PlanlamaDurumu ?? default;
                }
            }

            // Second pass. It takes only added IsEmri whose UretimId is greater than zero; an
            // IsEmri with UretimId of zero or less keeps what the first pass or the caller set. If
            // an IsEmri was also reached by the first pass, this pass overwrites that value.
            var yeniIsEmirleri = _dbContext.ChangeTracker.Entries<ApplicationCore.Models.IsEmri>().Where(x => x.State == Microsoft.EntityFrameworkCore.EntityState.Added && x.Entity.UretimId > 0).Select(x => x.Entity).ToList();
            // With no matching IsEmri, the method returns before the query below, so no database
            // round trip is made.
            if (yeniIsEmirleri.Count == 0)
            {
                return;
            }

            // Distinct keeps each id once in the query's IN list. For example, three new IsEmri
            // with UretimId 7, 7 and 9 give the list [7, 9].
            var uretimIdleri = yeniIsEmirleri.Select(x => x.UretimId).Distinct().ToList();
            // This query reads stored rows, not tracked entities, so a Uretim whose status was
            // changed in memory but not yet saved is judged by its database value. Inside a
            // transaction it sees rows that earlier SaveChanges calls wrote on this connection.
            // Only ids whose stored PlanlamaDurumu is Planlandi come back.
            var planliUretimIdleri = _dbContext.Uretimler.AsNoTracking().Where(x => uretimIdleri.Contains(x.Id) && x.PlanlamaDurumu == ApplicationCore.Models.UretimPlanlamaDurumu.Planlandi).Select(x => x.Id).ToList();

            foreach (var isEmri in yeniIsEmirleri)
            {
                // Continuing the example: if Uretim 7 is stored as Planlandi and Uretim 9 is not,
                // the two IsEmri with UretimId 7 get Planlandi and the one with 9 gets
                // Planlaniyor. An UretimId with no stored row also gets Planlaniyor.
                isEmri.PlanlamaDurumu = planliUretimIdleri.Contains(isEmri.UretimId) ? ApplicationCore.Models.UretimPlanlamaDurumu.Planlandi : ApplicationCore.Models.UretimPlanlamaDurumu.Planlaniyor;
            }
        }

        /// <summary>
        /// Disposes only the VELNONIXDbContext. Repositories and service contexts obtained from
        /// this instance stop working afterwards. The LogoContext from the constructor and any
        /// DosyaDbContext from GetDosyaDbContext are not disposed here.
        /// </summary>
        public void Dispose()
        {
            _dbContext.Dispose();
        }

    }
}
