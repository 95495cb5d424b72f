/*
 * Builds the application's services on demand from one unit of work and one logger factory handed
 * in at construction. Each property is a getter that constructs a new service on every read;
 * services take either the unit of work alone or the unit of work and the logger factory, and
 * IsEmriUygunlukService instead receives a PlanlamaTakvimiService obtained through its own
 * property. The context keeps no service instances, so two reads of the same property give two
 * distinct objects.
 */
using Microsoft.Extensions.Logging;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    /// <summary>
    /// Hands out every service over one shared VELNONIXUnitOfWork and logger factory, so services built
    /// from the same context read and write through the same unit of work.
    /// </summary>
    public class VELNONIXServiceContext
    {
        /// <summary>
        /// Passed unchanged to every service; this class holds the reference but never disposes or
        /// replaces it.
        /// </summary>
        private readonly VELNONIXUnitOfWork _velnonix;
        /// <summary>
        /// Handed only to services whose constructors take it; services built with the unit of work
        /// alone do not receive it.
        /// </summary>
        private readonly ILoggerFactory _loggerFactory;

        /// <summary>
        /// Expression-bodied getter: every access runs the constructor again, so a caller that
        /// needs one instance across several calls should keep the returned object in a local.
        /// </summary>
        public AyarService AyarService => new AyarService(_velnonix);
        public BirimService BirimService => new BirimService(_velnonix, _loggerFactory);
        public CalismaVeVardiyaService CalismaVeVardiyaService => new CalismaVeVardiyaService(_velnonix, _loggerFactory);
        public VardiyaPlanlamaService VardiyaPlanlamaService => new VardiyaPlanlamaService(_velnonix, _loggerFactory);
        public PlanlamaTakvimiService PlanlamaTakvimiService => new PlanlamaTakvimiService(_velnonix, _loggerFactory);
        /// <summary>
        /// The planning calendar service comes from reading the PlanlamaTakvimiService property, so
        /// it is a new instance built from the same unit of work and logger factory, separate from
        /// any other one a caller holds.
        /// </summary>
        public IsEmriUygunlukService IsEmriUygunlukService => new IsEmriUygunlukService(_velnonix, PlanlamaTakvimiService);
        public PlanlamaDurumuService PlanlamaDurumuService => new PlanlamaDurumuService(_velnonix, _loggerFactory);
        public VardiyaHareketService VardiyaHareketService => new VardiyaHareketService(_velnonix, _loggerFactory);
        public OtomatikPlanlamaService OtomatikPlanlamaService => new OtomatikPlanlamaService(_velnonix, _loggerFactory);
        public CikisKontrolFormuService CikisKontrolFormuService => new CikisKontrolFormuService(_velnonix);
        public DosyaService DosyaService => new DosyaService(_velnonix);
        public EkipmanService EkipmanService => new EkipmanService(_velnonix, _loggerFactory);
        public HariciVeriService HariciVeriService => new HariciVeriService(_velnonix, _loggerFactory);
        public IsEmriService IsEmriService => new IsEmriService(_velnonix, _loggerFactory);
        public IsEmriMalzemeHareketiService IsEmriMalzemeHareketiService => new IsEmriMalzemeHareketiService(_velnonix);
        public IzlemeAraclariUretimMaliyetService IzlemeAraclariUretimMaliyetService => new IzlemeAraclariUretimMaliyetService(_velnonix);
        public IsEmriSevkService IsEmriSevkService => new IsEmriSevkService(_velnonix, _loggerFactory);
        public IstasyonService IstasyonService => new IstasyonService(_velnonix, _loggerFactory);
        public LObjectService LObjectService => new LObjectService(_velnonix, _loggerFactory);
        public MakineService MakineService => new MakineService(_velnonix, _loggerFactory);
        public MaliyetMuhasebesiService MaliyetMuhasebesiService => new MaliyetMuhasebesiService(_velnonix);
        public MalzemeMaliyetService MalzemeMaliyetService => new MalzemeMaliyetService(_velnonix, _loggerFactory);
        public MamulBilesenService MamulBilesenService => new MamulBilesenService(_velnonix, _loggerFactory);
        public EtiketYazdirmaService EtiketYazdirmaService => new EtiketYazdirmaService(_velnonix, _loggerFactory);
        public BarkodSablonuService BarkodSablonuService => new BarkodSablonuService(_velnonix, _loggerFactory);
        public MalzemeService MalzemeService => new MalzemeService(_velnonix);
        public MasrafService MasrafService => new MasrafService(_velnonix, _loggerFactory);
        public NotificationService NotificationService => new NotificationService(_velnonix);
        public OperasyonService OperasyonService => new OperasyonService(_velnonix, _loggerFactory);
        public ProsesKaliteKontrolService ProsesKaliteKontrolService => new ProsesKaliteKontrolService(_velnonix);
        public UretimService UretimService => new UretimService(_velnonix, _loggerFactory);
        public UretimFisService UretimFisService => new UretimFisService(_velnonix, _loggerFactory);
        /// <summary>
        /// Each read gives a new TeklifService over the shared unit of work; its save commits
        /// through that unit of work's SaveChanges, so changes staged by other services on the same
        /// unit of work are written with it.
        /// </summary>
        public TeklifService TeklifService => new TeklifService(_velnonix, _loggerFactory);
        public OzellikSetService OzellikSetService => new OzellikSetService(_velnonix, _loggerFactory);
        public OzellikKayitlariService OzellikKayitlariService => new OzellikKayitlariService(_velnonix, _loggerFactory);
        public ReceteService ReceteService => new ReceteService(_velnonix, _loggerFactory);
        public ReceteKayitService ReceteKayitService => new ReceteKayitService(_velnonix, _loggerFactory);
        public ReceteUretimService ReceteUretimService => new ReceteUretimService(_velnonix, _loggerFactory);
        public TeklifUretimService TeklifUretimService => new TeklifUretimService(_velnonix, _loggerFactory);
        public ReceteExcelService ReceteExcelService => new ReceteExcelService(_velnonix, _loggerFactory);
        public ReceteDevirService ReceteDevirService => new ReceteDevirService(_velnonix, _loggerFactory);
        public PaketlemeService PaketlemeService => new PaketlemeService(_velnonix, _loggerFactory);
        public BolumService BolumService => new BolumService(_velnonix, _loggerFactory);
        public SeriLotService SeriLotService => new SeriLotService(_velnonix, _loggerFactory);
        public UrunAgaciService UrunAgaciService => new UrunAgaciService(_velnonix, _loggerFactory);
        public GirisYetkiService GirisYetkiService => new GirisYetkiService(_velnonix, _loggerFactory);
        public LisansModulService LisansModulService => new LisansModulService(_velnonix, _loggerFactory);

        /// <summary>
        /// These services follow the same pattern: a new instance per read, sharing _velnonix and
        /// _loggerFactory.
        /// </summary>
        public AltUretimKirilimService AltUretimKirilimService => new AltUretimKirilimService(_velnonix, _loggerFactory);
        public IhtiyactanUretimService IhtiyactanUretimService => new IhtiyactanUretimService(_velnonix, _loggerFactory);
        public UretimKayitService UretimKayitService => new UretimKayitService(_velnonix, _loggerFactory);
        public ErpTesisBilgiService ErpTesisBilgiService => new ErpTesisBilgiService(_velnonix, _loggerFactory);

        /// <summary>
        /// Stores both arguments as given, without null checks; no service is built until a
        /// property is read.
        /// </summary>
        public VELNONIXServiceContext(VELNONIXUnitOfWork velnonix, ILoggerFactory loggerFactory)
        {
            _velnonix = velnonix;
            _loggerFactory = loggerFactory;
        }
    }
}
