/*
 * Builds service objects on demand. Each property creates a new instance on every read and passes
 * in this context's unit of work, plus the logger factory when that service's constructor takes
 * one. Nothing is cached, so two reads of the same property give two separate objects. Those
 * objects still share one unit of work and therefore its current transaction. The context holds
 * only the two references set in its constructor.
 */
using Microsoft.Extensions.Logging;

namespace SOLRETOR.SELNOTIA.Infrastructure.Services
{
    public class SELNOTIAServiceContext
    {
        /// <summary>
        /// Every service created here except LogFileService receives this instance. PaletService,
        /// for one, calls BeginTransaction, SaveChanges and CommitTransaction on it, so services
        /// from the same context work against one transaction state.
        /// </summary>
        private readonly SELNOTIAUnitOfWork _selnotia;
        /// <summary>
        /// Only services whose constructors take a logger factory receive this; the rest get just
        /// the unit of work.
        /// </summary>
        private readonly ILoggerFactory _loggerFactory;
        public AmbarOnceligiService AmbarOnceligiService
        {
            // The expression-bodied getter creates a fresh object on each access. A caller that
            // needs the same instance across several calls should keep it in a local variable.
            get => new AmbarOnceligiService(_selnotia);
        }
        public DepoTransferFisiService DepoTransferFisiService
        {
            get => new DepoTransferFisiService(_selnotia, _loggerFactory);
        }
        public FisTaslagiService FisTaslagiService
        {
            get => new FisTaslagiService(_selnotia);
        }
        public GenelNumaraSablonlariService GenelNumaraSablonlariService
        {
            get => new GenelNumaraSablonlariService(_selnotia);
        }
        public IzlemeNumarasiSablonlariService IzlemeNumarasiSablonlariService
        {
            get => new IzlemeNumarasiSablonlariService(_selnotia);
        }
        public LObjectService LObjectService
        {
            get => new LObjectService(_selnotia, _loggerFactory);
        }
        public LogFileService LogFileService
        {
            // Gets neither the unit of work nor the logger factory from this context.
            get => new LogFileService();
        }
        public MalCikisFisiService MalCikisFisiService
        {
            get => new MalCikisFisiService(_selnotia, _loggerFactory);
        }
        public KoliService KoliService
        {
            get => new KoliService(_selnotia);
        }
        public MalCikisYuklemeFisiService MalCikisYuklemeFisiService
        {
            get => new MalCikisYuklemeFisiService(_selnotia, _loggerFactory);
        }
        public MalCikisHazirlikFisiService MalCikisHazirlikFisiService
        {
            get => new MalCikisHazirlikFisiService(_selnotia, _loggerFactory);
        }
        public MalKabulFisiService MalKabulFisiService
        {
            get => new MalKabulFisiService(_selnotia, _loggerFactory);
        }
        public MalzemeService MalzemeService
        {
            get => new MalzemeService(_selnotia);
        }
        public MalzemeBilesenService MalzemeBilesenService
        {
            get => new MalzemeBilesenService(_selnotia);
        }
        public MalzemeBilesenBarkodService MalzemeBilesenBarkodService
        {
            get => new MalzemeBilesenBarkodService(_selnotia);
        }
        public KaliteKontrolFormuService KaliteKontrolFormuService
        {
            get => new KaliteKontrolFormuService(_selnotia, _loggerFactory);
        }
        public KaliteKontrolFormGirisiService KaliteKontrolFormGirisiService
        {
            get => new KaliteKontrolFormGirisiService(_selnotia, _loggerFactory);
        }
        public PaletService PaletService
        {
            get => new PaletService(_selnotia);
        }
        public RutPlaniService RutPlaniService
        {
            get => new RutPlaniService(_selnotia);
        }
        public SayimEmriService SayimEmriService
        {
            get => new SayimEmriService(_selnotia, _loggerFactory);
        }
        public SevkiyatPlaniFisiService SevkiyatPlaniFisiService
        {
            get => new SevkiyatPlaniFisiService(_selnotia, _loggerFactory);
        }
        public StokYeriService StokYeriService
        {
            get => new StokYeriService(_selnotia, _loggerFactory);
        }
        public SatinAlmaIadeFisiService SatinAlmaIadeFisiService
        {
            get => new SatinAlmaIadeFisiService(_selnotia, _loggerFactory);
        }
        public SatisIadeFisiService SatisIadeFisiService
        {
            get => new SatisIadeFisiService(_selnotia, _loggerFactory);
        }
        public SiparisFisiService SiparisFisiService
        {
            get => new SiparisFisiService(_selnotia);
        }


        /// <summary>
        /// Neither argument is checked here, so a null would only show up once a created service
        /// uses it.
        /// </summary>
        public SELNOTIAServiceContext(SELNOTIAUnitOfWork selnotia, ILoggerFactory loggerFactory)
        {
            _selnotia = selnotia;
            _loggerFactory = loggerFactory;
        }
    }
}
