/*
 * Manages shipment plan slips and the records that hang off them, using the unit of work for
 * lookups, saves and transactions. Each public operation that writes first loads the plan by id
 * and checks its rules, and only then opens a transaction. If anything throws inside, it rolls
 * back and rethrows the original exception. It reverts goods-exit slips and deletes plans. It
 * derives the plan's exit status from its loading and preparation slips, and it rewrites line
 * quantities from goods-exit slip lines. It also computes material shortages in the plan's
 * warehouse and turns a shortage request into warehouse transfer slips, or removes them again,
 * with the plan's "created" flag guarding both directions.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.Logo;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Views;
using SOLRETOR.SELNOTIA.ApplicationCore.DTO;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Managers;
using SOLRETOR.SELNOTIA.Infrastructure.Validators;

namespace SOLRETOR.SELNOTIA.Infrastructure.Services
{
    public class SevkiyatPlaniFisiService
    {
        private readonly SELNOTIAUnitOfWork _selnotia;
        private readonly ILogger<SevkiyatPlaniFisiService> _logger;
        /// <summary>
        /// Tolerance for floating-point quantities: a shortage at or below it counts as none, and a
        /// transfer may exceed warehouse stock by at most this much.
        /// </summary>
        private const double MiktarToleransi = 0.000001;

        public SevkiyatPlaniFisiService(SELNOTIAUnitOfWork selnotia, ILoggerFactory loggerFactory)
        {
            _selnotia = selnotia;
            _logger = loggerFactory.CreateLogger<SevkiyatPlaniFisiService>();
        }

        /// <summary>
        /// Runs the validator before any transaction is opened, so failed validation leaves nothing
        /// open. In one transaction it deletes every goods-exit slip linked to the plan through
        /// MalCikisFisiService.SilTxAsync. It then clears the created flag, sets the status back to
        /// Planlaniyor and saves before committing. Any failure rolls back everything, including
        /// the slip deletions.
        /// </summary>
        public async Task<SevkiyatPlaniFisi> MalCikisFisleriniGeriAlAtmAsync(int id, int kullaniciId)
        {
            SevkiyatPlaniFisi fis = _selnotia.SevkiyatPlaniFisiDb.IdIleBul(id)
                ?? throw new InvalidOperationException($"Sevkiyat planı fişi bulunamadı. Id: {id}");

            // All validation messages are joined with newlines into a single exception, so the
            // caller sees every problem at once.
            List<string> hatalar = new SevkiyatPlaniFisiValidator(_selnotia, fis, kullaniciId).MalCikisFisiGeriAlmaHatalariniAl();
            if (hatalar.Count > 0)
                throw new InvalidOperationException(string.Join(Environment.NewLine, hatalar));

            try
            {
                _selnotia.BeginTransaction();

                foreach (var malCikisFisi in _selnotia.MalCikisFisiDb.SevkiyatPlaniFisiIdIleBul(fis.Id))
                    await _selnotia.ServiceContext.MalCikisFisiService.SilTxAsync(malCikisFisi);

                fis.MalCikisFisleriOlusturuldu = false;
                fis.Durum = SevkiyatPlaniFisiDurumu.Planlaniyor;
                _selnotia.SevkiyatPlaniFisiDb.Guncelle(fis);
                await _selnotia.SaveChangesAsync();

                _selnotia.CommitTransaction();
            }
            catch
            {
                _selnotia.RollbackTransaction();
                throw;
            }

            return fis;
        }

        /// <summary>
        /// Same validate-then-transaction pattern as the revert above; the actual removal is
        /// delegated to SilTxAsync, which expects a transaction to be open.
        /// </summary>
        public async Task<SevkiyatPlaniFisi> SilAtmAsync(int id, int kullaniciId)
        {
            SevkiyatPlaniFisi fis = _selnotia.SevkiyatPlaniFisiDb.IdIleBul(id) ?? throw new InvalidOperationException($"Fiş bulunamadı");
            var validator = new SevkiyatPlaniFisiValidator(_selnotia, fis, kullaniciId);
            List<string> hatalar = validator.FisSilmeIslemiHatalariniAl();
            if (hatalar.Count > 0)
                throw new InvalidOperationException(string.Join(Environment.NewLine, hatalar));

            try
            {
                _selnotia.BeginTransaction();

                await SilTxAsync(fis);

                _selnotia.CommitTransaction();
            }
            catch
            {
                _selnotia.RollbackTransaction();
                throw;
            }

            return fis;
        }

        /// <summary>
        /// Opens no transaction of its own, so the caller must hold one for both saves to be undone
        /// together. Linked quality-control form entries are removed and saved first, and the plan
        /// itself is deleted and saved after that.
        /// </summary>
        public async Task SilTxAsync(SevkiyatPlaniFisi fis)
        {
            List<KaliteKontrolFormGirisiBaglanti> baglantilar = _selnotia.KaliteKontrolFormGirisiBaglantiDb.SevkiyatPlaniFisiIdIleBul(fis.Id);
            _selnotia.ServiceContext.KaliteKontrolFormGirisiService.BaglantiliGirisleriSilTx(baglantilar);

            await _selnotia.SaveChangesAsync();

            _selnotia.SevkiyatPlaniFisiDb.Sil(fis);

            await _selnotia.SaveChangesAsync();
        }

        /// <summary>
        /// Derives CikisDurumu with a fixed precedence: loading slips decide first, then
        /// preparation slips, and with neither the status is Beklemede. Each branch saves
        /// synchronously and returns, so only one branch ever writes.
        /// </summary>
        public void FisCikisDurumunuGuncelle(int sevkiyatPlaniFisiId)
        {
            SevkiyatPlaniFisi? fis = _selnotia.SevkiyatPlaniFisiDb.IdIleBul(sevkiyatPlaniFisiId);
            if (fis is null)
                throw new InvalidOperationException($"Sevkiyat planı fişi bulunamadı. Id: {sevkiyatPlaniFisiId}");

            var yuklemeFisleri = _selnotia.MalCikisYuklemeFisiDb.SevkiyatPlaniFisiIdIleBul(sevkiyatPlaniFisiId);
            if (yuklemeFisleri.Any())
            {
                // Any loading slip still in Yukleniyor wins. Otherwise All is true when every
                // goods-exit slip is ERP-processed, and it is also true when there are no
                // goods-exit slips at all; in both cases the status becomes IrsaliyeOlusturuldu.
                if (yuklemeFisleri.Any(x => x.Durum == MalCikisYuklemeFisiDurumu.Yukleniyor))
                    fis.CikisDurumu = SevkiyatPlaniFisiCikisFisDurumu.Yukleniyor;
                else if (_selnotia.MalCikisFisiDb.SevkiyatPlaniFisiIdIleBul(sevkiyatPlaniFisiId).All(x => x.ERPFisiIslendi))
                    fis.CikisDurumu = SevkiyatPlaniFisiCikisFisDurumu.IrsaliyeOlusturuldu;
                else
                    fis.CikisDurumu = SevkiyatPlaniFisiCikisFisDurumu.Yuklendi;

                _selnotia.SevkiyatPlaniFisiDb.Guncelle(fis);
                _selnotia.SaveChanges();

                return;
            }

            var hazirlikFisleri = _selnotia.MalCikisHazirlikFisiDb.SevkiyatPlaniFisiIdIleBul(sevkiyatPlaniFisiId);
            if (hazirlikFisleri.Any())
            {
                // All preparation slips must be Hazirlandi; for example, 2 of 3 done gives
                // Hazirlaniyor.
                if (hazirlikFisleri.All(x => x.Durum == MalCikisHazirlikFisiDurumu.Hazirlandi))
                    fis.CikisDurumu = SevkiyatPlaniFisiCikisFisDurumu.Hazirlandi;
                else
                    fis.CikisDurumu = SevkiyatPlaniFisiCikisFisDurumu.Hazirlaniyor;

                _selnotia.SevkiyatPlaniFisiDb.Guncelle(fis);
                _selnotia.SaveChanges();

                return;
            }

            // Reached only when the plan has neither loading nor preparation slips.
            fis.CikisDurumu = SevkiyatPlaniFisiCikisFisDurumu.Beklemede;
            _selnotia.SevkiyatPlaniFisiDb.Guncelle(fis);
            _selnotia.SaveChanges();
        }

        /// <summary>
        /// Overwrites each material line's Miktar with the sum of the matching goods-exit slip
        /// lines. A goods-exit line counts only when its slip belongs to the same subgroup and its
        /// SevkiyatPlaniFisSatiriId equals the plan line's Id. For example, two slips in the
        /// subgroup carrying 4 and 6 for the line set Miktar to 10, and a line with no matches
        /// becomes 0. Lines of other types are left untouched.
        /// </summary>
        public void GerceklesenSatirMiktarlariniGuncelle(int sevkiyatPlaniFisiId)
        {
            _logger.LogDebug($"GerceklesenSatirMiktarlariniGuncelle : {sevkiyatPlaniFisiId}");

            List<MalCikisFisi> malCikisFisleri = _selnotia.MalCikisFisiDb.SevkiyatPlaniFisiIdIleBul(sevkiyatPlaniFisiId);
            SevkiyatPlaniFisi fis = _selnotia.SevkiyatPlaniFisiDb.IdIleBul(sevkiyatPlaniFisiId)
                ?? throw new InvalidOperationException($"Sevkiyat planı fişi bulunamadı. Id: {sevkiyatPlaniFisiId}");

            var degisiklikler = new List<string>();

            for (int i = 0; i < fis.AltGruplar.Count; i++)
            {
                List<SevkiyatPlaniFisSatiri> satirlar = fis.AltGruplar[i].Satirlar;

                for (int j = 0; j < satirlar.Count; j++)
                {
                    SevkiyatPlaniFisSatiri satir = satirlar[j];

                    if (satir.Tur == SevkiyatPlaniFisSatiriTuru.Malzeme)
                    {
                        double gerceklesenMiktar = 0.0;
                        foreach (MalCikisFisi malCikisFisi in malCikisFisleri)
                        {
                            if (malCikisFisi.SevkiyatPlaniFisiAltGrupId == fis.AltGruplar[i].Id)
                            {
                                foreach (MalCikisFisSatiri malCikisFisSatiri in malCikisFisi.Satirlar)
                                {
                                    if (malCikisFisSatiri.SevkiyatPlaniFisSatiriId == satir.Id)
                                    {
                                        gerceklesenMiktar += malCikisFisSatiri.Miktar;
                                    }
                                }
                            }
                        }
                        // Uses an exact comparison, so only actual differences are recorded in the
                        // log text as "id: old => new".
                        if (gerceklesenMiktar != satir.Miktar)
                        {
                            degisiklikler.Add($"{satir.Id}: {satir.Miktar} => {gerceklesenMiktar}");
                            satir.Miktar = gerceklesenMiktar;
                        }
                    }
                }
            }

            // Persists the whole plan even when no line changed; the change list only affects
            // which debug message is written.
            _selnotia.SevkiyatPlaniFisiDb.EkleGuncelleSil(fis);
            _selnotia.SaveChanges();

            if (degisiklikler.Count == 0)
                _logger.LogDebug($"{fis.Id} idli sevkiyat planı fişi için değişiklik yapılmadı");
            else
                _logger.LogDebug($"{fis.Id} idli sevkiyat planı fişi için yapılan değişiklikler: {string.Join(", ", degisiklikler)}");
        }

        /// <summary>
        /// Converts the line's PlanlamaMiktari, not its Miktar, to the material's main unit.
        /// </summary>
        public static double AnaBirimPlanlamaMiktari(SevkiyatPlaniFisSatiri satir, List<MalzemeBirimCarpani> birimCarpanlari)
        {
            return AnaBirimMiktari(satir, satir.PlanlamaMiktari, birimCarpanlari);
        }

        /// <summary>
        /// When both line multipliers are non-zero it uses them directly: 12 units with Carpan1 6
        /// and Carpan2 1 give 12 / 6 * 1 = 2. Otherwise it falls back to the material's unit
        /// multiplier whose BirimId matches the line, and throws when none exists.
        /// </summary>
        public static double AnaBirimMiktari(SevkiyatPlaniFisSatiri satir, double miktar, List<MalzemeBirimCarpani> birimCarpanlari)
        {
            if (satir.Carpan1 != 0 && satir.Carpan2 != 0)
                return miktar / satir.Carpan1 * satir.Carpan2;

            MalzemeBirimCarpani? birimCarpani = birimCarpanlari.FirstOrDefault(x => x.BirimId == satir.BirimId);
            return (birimCarpani ?? throw new InvalidOperationException($"Birim çarpanı bulunamadığı için ana birim miktarı hesaplanamaz. Malzeme: {satir.Kod}. Birim: {satir.Birim}.")).AnaBirimMiktariniHesapla(miktar);
        }

        /// <summary>
        /// Wraps the shortage calculation with the plan header and the transfer slips already
        /// linked to the plan, so the caller can show both together.
        /// </summary>
        public SevkiyatPlaniEksikMalzemelerDto EksikMalzemeleriBul(int id)
        {
            SevkiyatPlaniFisi fis = _selnotia.SevkiyatPlaniFisiDb.IdIleBul(id)
                ?? throw new InvalidOperationException($"Sevkiyat planı fişi bulunamadı. Id: {id}");

            return new SevkiyatPlaniEksikMalzemelerDto()
            {
                SevkiyatPlaniFisiId = fis.Id,
                SevkiyatPlaniKodu = fis.SevkiyatPlaniKodu,
                AmbarNo = fis.AmbarNo,
                AmbarAdi = fis.AmbarAdi,
                DepoTransferFisleriOlusturuldu = fis.DepoTransferFisleriOlusturuldu,
                DepoTransferFisleri = _selnotia.DepoTransferFisiDb.SevkiyatPlaniFisiIdIleBul(fis.Id),
                Malzemeler = EksikMalzemeleriHesapla(fis)
            };
        }

        /// <summary>
        /// Refuses when transfer slips were already created or any goods-exit slip is already
        /// processed in ERP. It then recomputes shortages from current stock and checks the request
        /// against them, so stale client data is rejected. The slips are built outside the
        /// transaction. Inside it, the flag is set first, and if that reports no update the whole
        /// call fails before any slip is added.
        /// </summary>
        public async Task<List<DepoTransferFisi>> DepoTransferFisleriniOlusturAtmAsync(
            int id,
            SevkiyatPlaniDepoTransferFisiOlusturIstek istek,
            int kullaniciId
        )
        {
            SevkiyatPlaniFisi fis = _selnotia.SevkiyatPlaniFisiDb.IdIleBul(id)
                ?? throw new InvalidOperationException($"Sevkiyat planı fişi bulunamadı. Id: {id}");

            if (fis.DepoTransferFisleriOlusturuldu)
                throw new InvalidOperationException(DepoTransferFisleriOlusturulduMesaji(fis));

            bool erpLogoyaIslenmisMalCikisFisiVar = _selnotia.MalCikisFisiDb.SevkiyatPlaniFisiIdIleBul(fis.Id).Any(x => x.ERPFisiIslendi);
            if (erpLogoyaIslenmisMalCikisFisiVar)
                throw new InvalidOperationException($"{fis.SevkiyatPlaniKodu} sevkiyat planının ERP'ye işlenmiş mal çıkış fişi olduğu için depo transfer fişi oluşturulamaz");

            List<SevkiyatPlaniEksikMalzemeDto> eksikMalzemeler = EksikMalzemeleriHesapla(fis);

            var istekHatalari = DepoTransferIstegiHatalariniAl(fis, eksikMalzemeler, istek);
            if (istekHatalari.Count > 0)
                throw new InvalidOperationException(string.Join(Environment.NewLine, istekHatalari));

            List<DepoTransferFisi> depoTransferFisleri = await DepoTransferFisleriniHazirlaAsync(fis, istek, kullaniciId);

            try
            {
                _selnotia.BeginTransaction();

                // Setting the flag in the database, rather than relying on the earlier in-memory
                // check, makes the created state part of the same transaction as the inserted
                // slips.
                bool guncellendi = _selnotia.SevkiyatPlaniFisiDb.DepoTransferFisleriOlusturulduIsaretle(fis.Id);
                if (!guncellendi)
                    throw new InvalidOperationException(DepoTransferFisleriOlusturulduMesaji(fis));

                // Only here do the prepared slips enter the unit of work; one save writes all of
                // them, and commit follows.
                depoTransferFisleri.ForEach(_selnotia.DepoTransferFisiDb.Ekle);
                await _selnotia.SaveChangesAsync();

                _selnotia.CommitTransaction();
            }
            catch
            {
                _selnotia.RollbackTransaction();
                throw;
            }

            return depoTransferFisleri;
        }

        /// <summary>
        /// Reverses the creation step. Every linked transfer slip is reloaded by id, and deletion
        /// errors from all of them are collected, prefixed with each slip's FisNo. These checks run
        /// before the transaction opens. Inside it, the flag is cleared first and each slip is then
        /// deleted through DepoTransferFisiService.SilTxAsync.
        /// </summary>
        public async Task<List<DepoTransferFisi>> DepoTransferFisleriniGeriAlAtmAsync(int id)
        {
            SevkiyatPlaniFisi fis = _selnotia.SevkiyatPlaniFisiDb.IdIleBul(id)
                ?? throw new InvalidOperationException($"Sevkiyat planı fişi bulunamadı. Id: {id}");

            if (!fis.DepoTransferFisleriOlusturuldu)
                throw new InvalidOperationException(DepoTransferFisleriOlusturulmadiMesaji(fis));

            // The listing result is re-fetched one by one with IdIleBul; an id that no longer
            // resolves aborts the whole revert with an exception.
            List<DepoTransferFisi> depoTransferFisleri = _selnotia.DepoTransferFisiDb
                .SevkiyatPlaniFisiIdIleBul(fis.Id)
                .Select(x => _selnotia.DepoTransferFisiDb.IdIleBul(x.Id) ?? throw new InvalidOperationException($"Depo transfer fişi bulunamadı. Id: {x.Id}"))
                .ToList();

            List<string> silinebilirlikHatalari = depoTransferFisleri
                .SelectMany(x => _selnotia.ServiceContext.DepoTransferFisiService.SilmeHatalariniAl(x).Select(hata => x.FisNo + ": " + hata))
                .ToList();
            if (silinebilirlikHatalari.Count > 0)
                throw new InvalidOperationException(string.Join(Environment.NewLine, silinebilirlikHatalari));

            try
            {
                _selnotia.BeginTransaction();

                bool guncellendi = _selnotia.SevkiyatPlaniFisiDb.DepoTransferFisleriOlusturulduKaldir(fis.Id);
                // A false result is treated as "nothing was created", and the exception rolls back
                // the transaction.
                if (!guncellendi)
                    throw new InvalidOperationException(DepoTransferFisleriOlusturulmadiMesaji(fis));

                foreach (var depoTransferFisi in depoTransferFisleri)
                    await _selnotia.ServiceContext.DepoTransferFisiService.SilTxAsync(depoTransferFisi);

                _selnotia.CommitTransaction();
            }
            catch
            {
                _selnotia.RollbackTransaction();
                throw;
            }

            return depoTransferFisleri;
        }

        private static string DepoTransferFisleriOlusturulmadiMesaji(SevkiyatPlaniFisi fis)
        {
            return $"{fis.SevkiyatPlaniKodu} sevkiyat planı için oluşturulmuş depo transfer fişi bulunmadığı için geri alma yapılamaz";
        }

        private static string DepoTransferFisleriOlusturulduMesaji(SevkiyatPlaniFisi fis)
        {
            return $"{fis.SevkiyatPlaniKodu} sevkiyat planı için depo transfer fişleri daha önce oluşturulduğu için tekrar oluşturulamaz";
        }

        /// <summary>
        /// Groups material lines by UrunId and sums their planned quantities in the main unit. The
        /// shortage is that sum minus the physical stock in the plan's warehouse, and materials
        /// whose shortage is within tolerance are dropped. Other warehouses holding stock are
        /// listed as sources, with suggested amounts unless the material is variant-based.
        /// </summary>
        private List<SevkiyatPlaniEksikMalzemeDto> EksikMalzemeleriHesapla(SevkiyatPlaniFisi fis)
        {
            var erpContext = _selnotia.GetERPContext(fis.ERPVeritabani);
            var firmaContext = erpContext.GetFirmContext(fis.FirmaNo);

            List<SevkiyatPlaniFisSatiri> urunSatirlari = fis.AltGruplar
                .SelectMany(x => x.Satirlar)
                .Where(x => x.Tur == SevkiyatPlaniFisSatiriTuru.Malzeme)
                .ToList();

            // ToDictionary throws if the priority listing contains the same AmbarNo twice.
            var ambarOncelikleri = _selnotia.AmbarOnceligiDb
                .Listele(fis.ERPVeritabani, fis.FirmaNo)
                .ToDictionary(x => x.AmbarNo, x => x.Oncelik);

            List<MalzemeAmbarStokMiktari> malzemeAmbarStokMiktarlari = firmaContext
                .GetPeriodContext(fis.DonemNo)
                .GNTOTST.ViewBul(new MalzemeAmbarMiktariFiltre()
                {
                    MalzemeIdleri = urunSatirlari.Select(x => x.UrunId).Distinct().ToList(),
                    FiiliStokMiktariBuyuk = 0
                });
            // A lookup returns an empty sequence for a material with no stock rows, so such a
            // material gets a plan-warehouse quantity of 0 and no source warehouses.
            var malzemeAmbarStokMiktarlariLookup = malzemeAmbarStokMiktarlari.ToLookup(x => x.MalzemeId);

            List<SevkiyatPlaniEksikMalzemeDto> sonuc = new();

            var urunSatirlariGroup = urunSatirlari.GroupBy(x => x.UrunId);
            foreach (var malzemeSatirlari in urunSatirlariGroup)
            {
                List<MalzemeBirimCarpani> birimCarpanlari = firmaContext.Services.Malzeme.MalzemeBirimCarpanlariniBul(malzemeSatirlari.Key);
                // Throws through AnaBirimMiktari when any line of the group lacks usable
                // multipliers, which aborts the whole calculation.
                double toplamPlanlamaMiktari = malzemeSatirlari.Sum(x => AnaBirimPlanlamaMiktari(x, birimCarpanlari));

                double fisAmbariMiktari = malzemeAmbarStokMiktarlariLookup[malzemeSatirlari.Key]
                    .Where(x => x.AmbarNo == fis.AmbarNo)
                    .Sum(x => x.FiiliStokMiktari);

                var eksikMiktar = toplamPlanlamaMiktari - fisAmbariMiktari;

                if (eksikMiktar <= MiktarToleransi)
                    continue;

                // One variant-flagged line is enough to mark the whole material as variant-based.
                var varyantli = malzemeSatirlari.Any(x => x.Varyantli);

                // Sort order: first warehouses that alone cover the shortage, then those with a
                // priority before those without, then lower priority values, then AmbarNo. For
                // example, with a shortage of 5, warehouse B (no priority, stock 7) comes before
                // warehouse A (priority 1, stock 3).
                List<SevkiyatPlaniEksikMalzemeAmbarDto> ambarlar = malzemeAmbarStokMiktarlariLookup[malzemeSatirlari.Key]
                    .Where(x => x.AmbarNo != fis.AmbarNo)
                    .Select(x => new SevkiyatPlaniEksikMalzemeAmbarDto()
                    {
                        AmbarNo = x.AmbarNo,
                        AmbarAdi = x.AmbarAdi,
                        Oncelik = ambarOncelikleri.TryGetValue(x.AmbarNo, out int oncelik) ? oncelik : null,
                        Miktar = x.FiiliStokMiktari
                    })
                    .OrderByDescending(x => x.Miktar >= eksikMiktar)
                    .ThenBy(x => !x.Oncelik.HasValue)
                    .ThenBy(x => x.Oncelik)
                    .ThenBy(x => x.AmbarNo)
                    .ToList();

                // Varyantlı malzemeler için eksik miktar önerisi otomatik hesaplanmaz.
                if (!varyantli)
                {
                    // Greedy fill in sorted order. With a shortage of 10, A (stock 6) is suggested
                    // 6 and B (stock 8) the remaining 4, and later warehouses get 0. Math.Max
                    // keeps suggestions from going negative.
                    double kalanEksikMiktar = eksikMiktar;
                    foreach (var ambar in ambarlar)
                    {
                        ambar.OnerilenMiktar = Math.Max(0, Math.Min(ambar.Miktar, kalanEksikMiktar));
                        kalanEksikMiktar -= ambar.OnerilenMiktar;
                    }
                }

                // Code and description come from the group's first line. The unit is the code of
                // the unit-set line flagged MAINUNIT == 1, or an empty string when none exists.
                SevkiyatPlaniFisSatiri ilkSatir = malzemeSatirlari.First();
                sonuc.Add(new SevkiyatPlaniEksikMalzemeDto()
                {
                    MalzemeId = malzemeSatirlari.Key,
                    MalzemeKodu = ilkSatir.Kod,
                    MalzemeAciklamasi = ilkSatir.Aciklama,
                    Birim = firmaContext.UNITSETL.MalzemeIdIleBul(malzemeSatirlari.Key).FirstOrDefault(x => x.MAINUNIT == 1)?.CODE ?? string.Empty,
                    Varyantli = varyantli,
                    ToplamPlanlamaMiktari = toplamPlanlamaMiktari,
                    FisAmbariMiktari = fisAmbariMiktari,
                    EksikMiktar = eksikMiktar,
                    Ambarlar = ambarlar
                });
            }

            return sonuc;
        }

        /// <summary>
        /// An empty request and a duplicate (material, source warehouse) pair each return a single
        /// error immediately. Otherwise every error is collected. Each material must still be short
        /// and not variant-based. Each of its lines must have a positive amount, a source other
        /// than the plan's warehouse, a source that appears among the material's listed warehouses,
        /// and an amount within that warehouse's stock.
        /// </summary>
        private static List<string> DepoTransferIstegiHatalariniAl(
            SevkiyatPlaniFisi fis,
            List<SevkiyatPlaniEksikMalzemeDto> eksikMalzemeler,
            SevkiyatPlaniDepoTransferFisiOlusturIstek istek
        )
        {
            List<string> hatalar = [];

            if (istek.Satirlar.Count == 0)
            {
                hatalar.Add("Transfer edilecek miktar girilmelidir");
                return hatalar;
            }

            var tekrarlananSatir = istek.Satirlar
                .GroupBy(x => (x.MalzemeId, x.CikisAmbarNo))
                .FirstOrDefault(x => x.Count() > 1);
            if (tekrarlananSatir is not null)
            {
                hatalar.Add($"Aynı malzeme ve çıkış ambarı birden fazla kez gönderilemez. Malzeme Id: {tekrarlananSatir.Key.MalzemeId}. Ambar No: {tekrarlananSatir.Key.CikisAmbarNo}");
                return hatalar;
            }

            foreach (var malzemeSatirlari in istek.Satirlar.GroupBy(x => x.MalzemeId))
            {
                var eksikMalzeme = eksikMalzemeler.FirstOrDefault(x => x.MalzemeId == malzemeSatirlari.Key);
                if (eksikMalzeme is null)
                {
                    hatalar.Add($"Malzemenin sevkiyat planı ambarında eksiği bulunmuyor. Stoklar değişmiş olabilir, listeyi yenileyiniz. Malzeme Id: {malzemeSatirlari.Key}");
                    continue;
                }

                if (eksikMalzeme.Varyantli)
                {
                    hatalar.Add($"'{eksikMalzeme.MalzemeKodu}' kodlu malzeme varyantlı olduğu için depo transfer fişi oluşturulamaz");
                    continue;
                }

                foreach (var satir in malzemeSatirlari)
                {
                    if (satir.Miktar <= 0)
                    {
                        hatalar.Add($"'{eksikMalzeme.MalzemeKodu}' kodlu malzeme için transfer miktarı sıfırdan büyük olmalıdır. Ambar No: {satir.CikisAmbarNo}");
                        continue;
                    }

                    if (satir.CikisAmbarNo == fis.AmbarNo)
                    {
                        hatalar.Add($"'{eksikMalzeme.MalzemeKodu}' kodlu malzeme sevkiyat planının ambarından ({fis.AmbarAdi}) yine aynı ambara transfer edilemez");
                        continue;
                    }

                    SevkiyatPlaniEksikMalzemeAmbarDto? ambar = eksikMalzeme.Ambarlar.FirstOrDefault(x => x.AmbarNo == satir.CikisAmbarNo);
                    if (ambar is null)
                    {
                        hatalar.Add($"'{eksikMalzeme.MalzemeKodu}' kodlu malzemenin {satir.CikisAmbarNo} numaralı ambarda stoğu bulunmuyor");
                        continue;
                    }

                    // The tolerance lets rounding noise pass: with stock 5, a request of 5.0000005
                    // is accepted, while 5.01 is rejected.
                    if (satir.Miktar > ambar.Miktar + MiktarToleransi)
                        hatalar.Add($"'{eksikMalzeme.MalzemeKodu}' kodlu malzeme için {ambar.AmbarAdi} ambarından transfer miktarı ({satir.Miktar:0.###}) ambar stoğunu ({ambar.Miktar:0.###}) aşamaz");
                }
            }

            return hatalar;
        }

        /// <summary>
        /// Builds one transfer slip per source warehouse, in ascending AmbarNo order, each moving
        /// stock into the plan's warehouse. Nothing is saved here; the caller adds the slips inside
        /// its transaction.
        /// </summary>
        private async Task<List<DepoTransferFisi>> DepoTransferFisleriniHazirlaAsync(
            SevkiyatPlaniFisi fis,
            SevkiyatPlaniDepoTransferFisiOlusturIstek istek,
            int kullaniciId
        )
        {
            // A single timestamp is shared by the slip numbers and the record dates of every slip
            // and line built in this call.
            DateTime olusturmaTarihi = DateTime.Now;
            PeriodContext periodContext = _selnotia.GetERPContext(fis.ERPVeritabani).GetFirmContext(fis.FirmaNo).GetPeriodContext(fis.DonemNo);
            List<DepoTransferFisi> depoTransferFisleri = [];

            foreach (var cikisAmbarSatirlari in istek.Satirlar.GroupBy(x => x.CikisAmbarNo).OrderBy(x => x.Key))
            {
                DepoTransferFisi depoTransferFisi = _selnotia.ServiceContext.DepoTransferFisiService.YeniFisOlustur(
                    fis.ERPVeritabani,
                    fis.FirmaNo,
                    fis.DonemNo,
                    kullaniciId,
                    fis.AmbarNo,
                    cikisAmbarSatirlari.Key
                );
                // Numbers are the timestamp plus a 1-based sequence, so two source warehouses give
                // DTyyMMddHHmmss-1 and DTyyMMddHHmmss-2.
                depoTransferFisi.FisNo = $"DT{olusturmaTarihi:yyMMddHHmmss}-{depoTransferFisleri.Count + 1}";
                depoTransferFisi.SevkiyatPlaniFisiId = fis.Id;
                depoTransferFisi.BelgeNo = fis.SevkiyatPlaniKodu;
                depoTransferFisi.Aciklama = "Sevkiyat Planı: " + fis.SevkiyatPlaniKodu;
                depoTransferFisi.Islem = DepoTransferFisiIslem.Planlama;

                // The number must be free both locally and in the ERP period's STFICHE. A clash,
                // for example from another call within the same second, throws and asks the user
                // to retry.
                if (_selnotia.DepoTransferFisiDb.FisNoIleBul(depoTransferFisi.FisNo) is not null ||
                    periodContext.STFICHE.FisNumarasiIleBul(depoTransferFisi.FisNo) is not null)
                {
                    throw new InvalidOperationException($"{depoTransferFisi.FisNo} fiş numarası ile bir fiş zaten mevcut. İşlemi tekrar deneyiniz");
                }

                DepoTransferFisiManager manager = new DepoTransferFisiManager(_selnotia, null, depoTransferFisi, false, kullaniciId);
                // Each requested line is added as a new slip line rather than being merged into an
                // existing one.
                foreach (var satir in cikisAmbarSatirlari)
                {
                    await manager.MalzemeEkleAsync(satir.MalzemeId, satir.Miktar, new DepoTransferFisiManagerMalzemeEkleBilgiler()
                    {
                        YeniSatirOlustur = true,
                        AcikGirisKoliPaletiKullan = false
                    });
                }

                // Islem stays Planlama while lines are added and switches to Kontrol once the slip
                // is complete.
                depoTransferFisi.Islem = DepoTransferFisiIslem.Kontrol;
                KayitBilgisiAta(depoTransferFisi, kullaniciId, olusturmaTarihi);
                depoTransferFisi.Satirlar.ForEach(x => KayitBilgisiAta(x, kullaniciId, olusturmaTarihi));

                depoTransferFisleri.Add(depoTransferFisi);
            }

            return depoTransferFisleri;
        }

        /// <summary>
        /// Stamps the creating user, the shared creation time and KayitStatusu 1 on a slip or one
        /// of its lines.
        /// </summary>
        private static void KayitBilgisiAta(KayitBilgisi kayit, int kullaniciId, DateTime olusturmaTarihi)
        {
            kayit.OlusturanId = kullaniciId;
            kayit.OlusturmaTarihi = olusturmaTarihi;
            kayit.KayitStatusu = 1;
        }
    }
}
