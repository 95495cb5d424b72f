/*
 * Gathers what one operation needs around a single SELNOTIADbContext. Typed repository wrappers
 * are built on each property access over that context. User, material and system parameters are
 * loaded on demand and cached. It also exposes an ERP context factory, a file storage service and
 * a VELNONIX API client built from the system parameters. Callers make changes through the
 * repositories and then call SaveChanges or SaveChangesAsync, which write and then detach every
 * tracked entity. Transactions are opened, committed and rolled back on the same context, and a
 * rollback also detaches tracked entities so the next save starts empty.
 */
using SOLRETOR.Logo;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;
using SOLRETOR.SELNOTIA.Infrastructure.Repositories;
using SOLRETOR.SELNOTIA.Infrastructure.Services;
using SOLRETOR.SELNOTIA.Storage.Services;
using SOLRETOR.VELNONIX.API.SDK;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace SOLRETOR.SELNOTIA.Infrastructure
{
    /// <summary>
    /// One unit of work per request or operation: its caches are never cleared except by creating
    /// a new instance; tracked entities are cleared by a successful save, a rollback or
    /// DegisiklikleriGeriAl.
    /// </summary>
    public class SELNOTIAUnitOfWork : IDisposable
    {
        /// <summary>
        /// Shared by every repository wrapper and by the save and transaction methods; Dispose
        /// disposes it, so this instance owns it.
        /// </summary>
        private readonly SELNOTIADbContext _dbContext;
        private readonly IERPContextFactory _erpContextFactory;
        /// <summary>
        /// Each access constructs a fresh wrapper around the shared _dbContext and nothing is
        /// cached, so every wrapper sees the same tracked entities and pending changes, and one
        /// SaveChanges call writes them all.
        /// </summary>
        public AmbarOnceligiDb AmbarOnceligiDb => new(_dbContext);
        public PaketlemeFisiDb PaketlemeFisiDb => new(_dbContext);
        public BarkodSablonuDb BarkodSablonuDb => new(_dbContext);
        public BolumDb BolumDb => new(_dbContext);
        public DepoTransferFisiDb DepoTransferFisiDb => new(_dbContext);
        public DepoTransferFisSatiriDb DepoTransferFisSatiriDb => new(_dbContext);
        public DepoTransferFisSatiriSeriLotDb DepoTransferFisSatiriSeriLotDb => new(_dbContext);
        public DepoTransferFisSatiriKontrolDb DepoTransferFisSatiriKontrolDb => new(_dbContext);
        public DepoTransferFisSatiriUretimSarfDb DepoTransferFisSatiriUretimSarfDb => new(_dbContext);
        public ExcelAktarimAyariDb ExcelAktarimAyariDb => new(_dbContext);
        public GenelNumaraSablonuDb GenelNumaraSablonuDb => new(_dbContext);
        public GenelNumaraSablonuGunlukSonNumaraDb GenelNumaraSablonuGunlukSonNumaraDb => new(_dbContext);
        public GenelNumaraSablonAlaniDb GenelNumaraSablonAlaniDb => new(_dbContext);
        public FisSatiriKilidiDb FisSatiriKilidiDb => new(_dbContext);
        public FisTaslagiDb FisTaslagiDb => new(_dbContext);
        public IlDb IlDb => new(_dbContext);
        public IlceDb IlceDb => new(_dbContext);
        public KullaniciDb KullaniciDb => new(_dbContext);
        public KullaniciDuzenDb KullaniciDuzenDb => new(_dbContext);
        public KullaniciLogDb KullaniciLogDb => new(_dbContext);
        public KullaniciParametreDb KullaniciParametreDb => new(_dbContext);
        public MalzemeBilesenDb MalzemeBilesenDb => new(_dbContext);
        public MalzemeBilesenBarkodDb MalzemeBilesenBarkodDb => new(_dbContext);
        public MalzemeParametreDb MalzemeParametreDb => new(_dbContext);
        public KoliDb KoliDb => new(_dbContext);
        public MalzemeIzlemeHareketiDb MalzemeIzlemeHareketiDb => new(_dbContext);
        public MalCikisFisSatiriDb MalCikisFisSatiriDb => new(_dbContext);
        public MalCikisFisSatiriKontrolDb MalCikisFisSatiriKontrolDb => new(_dbContext);
        public MalCikisFisSatiriSeriLotDb MalCikisFisSatiriSeriLotDb => new(_dbContext);
        public MalCikisFisiDb MalCikisFisiDb => new(_dbContext);
        public MalCikisHazirlikFisiDb MalCikisHazirlikFisiDb => new(_dbContext);
        public MalCikisHazirlikFisSatiriDb MalCikisHazirlikFisSatiriDb => new(_dbContext);
        public MalCikisYuklemeFisiDb MalCikisYuklemeFisiDb => new(_dbContext);
        public MalCikisYuklemeFisSatiriDb MalCikisYuklemeFisSatiriDb   => new(_dbContext);
        public MalKabulFisSatiriDb MalKabulFisSatiriDb => new(_dbContext);
        public MalKabulFisSatiriKontrolDb MalKabulFisSatiriKontrolDb => new(_dbContext);
        public MalKabulFisSatiriSeriLotDb MalKabulFisSatiriSeriLotDb => new(_dbContext);
        public MalKabulFisiDb MalKabulFisiDb => new(_dbContext);
        public QRCodeSablonuDb QRCodeSablonuDb => new(_dbContext);
        public PaletDb PaletDb => new(_dbContext);
        public RaporTasarimiDb RaporTasarimiDb => new(_dbContext);
        public RolDb RolDb => new(_dbContext);
        public RolYetkiDb RolYetkiDb => new(_dbContext);
        public RutPlaniDb RutPlaniDb => new(_dbContext);
        public RutPlaniLokasyonDb RutPlaniLokasyonDb => new(_dbContext);
        public SatinAlmaIadeFisSatiriDb SatinAlmaIadeFisSatiriDb => new(_dbContext);
        public SatinAlmaIadeFisSatiriKontrolDb SatinAlmaIadeFisSatiriKontrolDb => new(_dbContext);
        public SatinAlmaIadeFisSatiriSeriLotDb SatinAlmaIadeFisSatiriSeriLotDb => new(_dbContext);
        public SatinAlmaIadeFisiDb SatinAlmaIadeFisiDb => new(_dbContext);
        public SatisIadeFisSatiriDb SatisIadeFisSatiriDb => new(_dbContext);
        public SatisIadeFisSatiriKontrolDb SatisIadeFisSatiriKontrolDb => new(_dbContext);
        public SatisIadeFisSatiriSeriLotDb SatisIadeFisSatiriSeriLotDb => new(_dbContext);
        public SatisIadeFisiDb SatisIadeFisiDb => new(_dbContext);
        public SayimFisSatiriDb SayimFisSatiriDb => new(_dbContext);
        public SayimFisSatiriKontrolDb SayimFisSatiriKontrolDb => new(_dbContext);
        public SayimFisSatiriIzlemeDb SayimFisSatiriIzlemeDb => new(_dbContext);
        public SayimFisiDb SayimFisiDb => new(_dbContext);
        public SayimEmriDb SayimEmriDb => new(_dbContext);
        public SeriLotSablonuDb SeriLotSablonuDb => new(_dbContext);
        public SeriLotSablonGunlukSonNumaraDb SeriLotSablonGunlukSonNumaraDb => new(_dbContext);
        public SevkiyatPlaniFisiDb SevkiyatPlaniFisiDb => new(_dbContext);
        public SevkiyatPlaniFisSatiriKontrolDb SevkiyatPlaniFisSatiriKontrolDb => new(_dbContext);
        public SistemParametreDb SistemParametreDb => new(_dbContext);
        public SubeDb SubeDb => new(_dbContext);
        public SurucuDb SurucuDb => new(_dbContext);
        public StokYeriDb StokYeriDb => new(_dbContext);
        public KaliteKontrolFormuDb KaliteKontrolFormuDb => new(_dbContext);
        public KaliteKontrolFormGirisiDb KaliteKontrolFormGirisiDb => new(_dbContext);
        public KaliteKontrolFormGirisiBaglantiDb KaliteKontrolFormGirisiBaglantiDb => new(_dbContext);
        public UlkeDb UlkeDb => new(_dbContext);
        public YaziciTerminalDb YaziciTerminalDb => new(_dbContext);
        public YazdirmaGoreviDb YazdirmaGoreviDb => new(_dbContext);
        /// <summary>
        /// A new service context is built on every access and receives this unit of work, so
        /// services built from it share this instance's DbContext and parameter caches.
        /// </summary>
        public SELNOTIAServiceContext ServiceContext => new SELNOTIAServiceContext(this, _loggerFactory);
        public IDosyaDepoServisi DosyaDepoServisi => _dosyaDepoServisi;
        /// <summary>
        /// Keyed by user id; once loaded, a value is kept even if ModelOlarakAl returned null,
        /// because the lookup tests for the key, not the value.
        /// </summary>
        private readonly Dictionary<int, KullaniciParametreleri> _kullaniciParametreleri = [];
        /// <summary>
        /// Keyed by ERP database name, firm number, period number and material id; for example
        /// ("DB", 1, 2, 500) and ("DB", 1, 3, 500) are separate entries that are loaded separately.
        /// </summary>
        private readonly Dictionary<(string, short, short, int), MalzemeParametreleri> _malzemeParametreleri = [];
        /// <summary>
        /// A single slot rather than a dictionary: it stays null until the first
        /// SistemParametreleriniAl call fills it, and is then returned as is.
        /// </summary>
        private SistemParametreleri _sistemParametreleri;
        private readonly IDosyaDepoServisi _dosyaDepoServisi;
        private readonly ILoggerFactory _loggerFactory;

        public SELNOTIAUnitOfWork(
            SELNOTIADbContext dbContext,
            IERPContextFactory erpContextFactory,
            IDosyaDepoServisi dosyaDepoServisi,
            ILoggerFactory loggerFactory)
        {
            _dbContext = dbContext;
            _erpContextFactory = erpContextFactory;
            _dosyaDepoServisi = dosyaDepoServisi;
            _loggerFactory = loggerFactory;
        }

        /// <summary>
        /// The returned context is not stored in this instance, so disposing the unit of work does
        /// not dispose it; the caller handles its lifetime.
        /// </summary>
        public LogoContext GetERPContext(string veritabaniAdi)
            => _erpContextFactory.CreateLogoContext(veritabaniAdi);

        /// <summary>
        /// Returns null when either setting is null, empty or whitespace, for example a host of "
        /// " with a valid token; otherwise a new client is built from the two values on each call.
        /// </summary>
        public VELNONIXApiClient? GetVELNONIXApiClientOrDefault(
            string erpVeritabani,
            short firmaNo,
            short donemNo)
        {
            // Goes through the cached system parameters, so after the first parameter lookup on
            // this instance no extra database read happens here.
            SistemParametreleri sistemParametreleri = SistemParametreleriniAl(erpVeritabani, firmaNo, donemNo);

            if (string.IsNullOrWhiteSpace(sistemParametreleri.VELNONIXApiHost) ||
                string.IsNullOrWhiteSpace(sistemParametreleri.VELNONIXApiAuthToken))
            {
                return null;
            }

            var options = new VELNONIXApiClientOptions
            {
                Host = sistemParametreleri.VELNONIXApiHost,
                AuthToken = sistemParametreleri.VELNONIXApiAuthToken
            };

            return new(options);
        }

        public KullaniciParametreleri KullaniciParametreleriniAl(int kullaniciId)
        {
            // The first request for a user reads through KullaniciParametreDb; later requests in
            // this unit of work return the same object without a database read.
            if (!_kullaniciParametreleri.ContainsKey(kullaniciId))
            {
                _kullaniciParametreleri[kullaniciId] = KullaniciParametreDb.ModelOlarakAl(kullaniciId);
            }

            return _kullaniciParametreleri[kullaniciId];
        }

        public SistemParametreleri SistemParametreleriniAl(string erpVeritabani, short firmaNo, short donemNo)
        {
            // ??= loads only while the slot is null; if the load itself returns null, the slot
            // stays empty and the next call reads again.
            _sistemParametreleri ??= SistemParametreDb.ModelOlarakAl(erpVeritabani, firmaNo, donemNo);

            return _sistemParametreleri;
        }

        /// <summary>
        /// Unpacks database, firm and period from IFirmaDonem and shares the same cache as the
        /// overload above.
        /// </summary>
        public SistemParametreleri SistemParametreleriniAl(IFirmaDonem firmaDonem)
            => SistemParametreleriniAl(firmaDonem.ERPVeritabani, firmaDonem.FirmaNo, firmaDonem.DonemNo);

        public MalzemeParametreleri MalzemeParametreleriniAl(string erpVeritabani, short firmaNo, short donemNo, int malzemeId)
        {
            // A value tuple compares all four parts by value, so calls with equal arguments hit
            // the same cache entry.
            var anahtar = (erpVeritabani, firmaNo, donemNo, malzemeId);

            if (!_malzemeParametreleri.ContainsKey(anahtar))
            {
                _malzemeParametreleri[anahtar] =
                    MalzemeParametreDb.ModelOlarakAl(erpVeritabani, firmaNo, donemNo, malzemeId);
            }

            return _malzemeParametreleri[anahtar];
        }

        public MalzemeParametreleri MalzemeParametreleriniAl(IFirmaDonem firmaDonem, int malzemeId)
            => MalzemeParametreleriniAl(firmaDonem.ERPVeritabani, firmaDonem.FirmaNo, firmaDonem.DonemNo, malzemeId);

        public int SaveChanges()
        {
            // Entities are detached only after a successful save; if SaveChanges throws, they stay
            // tracked until RollbackTransaction or DegisiklikleriGeriAl detaches them.
            int result = _dbContext.SaveChanges();
            // Detaching after the write gives the next save a fresh tracked set; the returned
            // count is the number of entries EF Core reported written by this save.
            _dbContext.UntrackAllEntities();

            return result;
        }

        public async Task<int> SaveChangesAsync()
        {
            // Same order as SaveChanges: await the write, then detach; on an exception the detach
            // step is skipped and the entities stay tracked.
            int result = await _dbContext.SaveChangesAsync();
            _dbContext.UntrackAllEntities();

            return result;
        }

        /// <summary>
        /// The returned transaction object is not kept; commit and rollback act on the context's
        /// current transaction, so BeginTransaction must be called first on this same instance.
        /// </summary>
        public void BeginTransaction() => _dbContext.Database.BeginTransaction();

        public void CommitTransaction() => _dbContext.Database.CommitTransaction();

        public void RollbackTransaction()
        {
            // Rolling back the database leaves the context's in-memory entities marked as changed,
            // which is why detaching follows right after.
            _dbContext.Database.RollbackTransaction();
            DegisiklikleriGeriAl();
        }

        /// <summary>
        /// Discards the changes still tracked without saving, so a failed step's changes are not
        /// written by a later save.
        /// </summary>
        public void DegisiklikleriGeriAl() => _dbContext.UntrackAllEntities();

        /// <summary>
        /// Disposes only the DbContext; the file storage service, the logger factory and ERP
        /// contexts from GetERPContext are not disposed here.
        /// </summary>
        public void Dispose() => _dbContext.Dispose();
    }
}
