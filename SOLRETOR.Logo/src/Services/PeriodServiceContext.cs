/*
 * Bundles the period-level services so they are built once over one period context. Every service
 * receives the same context instance, so they all read and write through that one context,
 * including any transaction open on it.
 */
namespace SOLRETOR.Logo.Services
{
    public class PeriodServiceContext
    {
        private readonly PeriodContext _periodContext;

        public CariFisService CariFis { get; private set; }
        public CariRiskBilgileriService CariRiskBilgileri { get; private set; }
        public FaturaService Fatura { get; private set; }
        /// <summary>
        /// Unlike the other properties, this one has a public setter, so a caller can replace the
        /// service built here.
        /// </summary>
        public KasaIslemleriService KasaIslemleri { get; set; }
        public MuhasebeFisiService MuhasebeFisi { get; private set; }
        public SeriLotService SeriLot { get; private set; }
        public SiparisService Siparis { get; private set; }
        public TalepFisiService TalepFisi { get; private set; }
        public StokFisiService StokFisi { get; private set; }
        public MaliyetService Maliyet { get; private set; }

        public PeriodServiceContext(PeriodContext periodContext)
        {
            Check.NotNull(periodContext, nameof(periodContext));
            _periodContext = periodContext;

            CariFis = new CariFisService(_periodContext);
            CariRiskBilgileri = new CariRiskBilgileriService(_periodContext);
            Fatura = new FaturaService(_periodContext);
            KasaIslemleri = new KasaIslemleriService(_periodContext);
            MuhasebeFisi = new MuhasebeFisiService(_periodContext);
            SeriLot = new SeriLotService(_periodContext);
            Siparis = new SiparisService(_periodContext);
            TalepFisi = new TalepFisiService(_periodContext);
            StokFisi = new StokFisiService(_periodContext);
            Maliyet = new MaliyetService(_periodContext);
        }
    }
}
