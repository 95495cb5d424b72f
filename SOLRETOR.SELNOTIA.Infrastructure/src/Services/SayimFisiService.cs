/*
 * Posts SayimFisi records to the ERP as stock vouchers and reverses them. ERPFisleriniIsleAsync
 * walks a list of ids, opens an ERP transaction per record and calls ERPFisiniIsleAsync. That
 * method keeps only lines with a surplus or deficit, validates them, checks recorded warehouse
 * quantities against current ERP stock through AmbarMiktarlariniKontrolEt, inserts up to two stock
 * vouchers, copies their ERP references onto tracking rows and saves the unit of work.
 * ERPFisiGeriAlAsync deletes those vouchers, zeroes the copied references and sets the record back
 * to Beklemede. Every state change increments KayitStatusu.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.SELNOTIA.ApplicationCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;
using SOLRETOR.SELNOTIA.Infrastructure.Converters;
using SOLRETOR.SELNOTIA.Infrastructure.Validators;
using SOLRETOR.Logo;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Services;
using SOLRETOR.Logo.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SOLRETOR.SELNOTIA.Infrastructure.Services
{
    public class SayimFisiService
    {
        private readonly SELNOTIAUnitOfWork _selnotia;
        private readonly ILogger<SayimFisiService> _logger;

        public SayimFisiService(SELNOTIAUnitOfWork selnotia, ILoggerFactory loggerFactory)
        {
            _selnotia = selnotia;
            _logger = loggerFactory.CreateLogger<SayimFisiService>();
        }

        /// <summary>
        /// Handles each id on its own and reports counts and messages rather than throwing per
        /// record; a failed record rolls back only its own ERP transaction. An id that is not found
        /// throws before the try block, which ends the whole batch and discards the result.
        /// </summary>
        public async Task<TopluIslemSonuc> ERPFisleriniIsleAsync(int[] idler, int kullaniciId)
        {
            TopluIslemSonuc sonuc = new();

            foreach (int id in idler)
            {
                SayimFisi fis = _selnotia.SayimFisiDb.IdIleBul(id) ?? throw new InvalidOperationException($"Sayım fişi bulunamadı. Id: {id}");

                // Records of type SELNOTIADuzenlemeSayimFisi are counted as failures and skipped
                // before any ERP transaction is opened.
                if (fis.Tur == SayimFisiTuru.SELNOTIADuzenlemeSayimFisi)
                {
                    sonuc.BasarisizAdet++;
                    sonuc.Mesajlar.Add($"{fis.FisNo} (#{fis.Id}) numaralı fiş türü düzenleme olduğu için erp fişi işlenemez");
                    continue;
                }

                // Read here because ObjectServiceKullan decides, after commit, whether ERP object
                // updates are started.
                SistemParametreleri sistemParametreleri = _selnotia.SistemParametreleriniAl(fis);
                LogoContext logoContext = _selnotia.GetERPContext(fis.ERPVeritabani);
                try
                {
                    // The ERP inserts and the local SaveChangesAsync inside ERPFisiniIsleAsync
                    // both happen before commit, so a failure in either leaves the ERP vouchers
                    // uncommitted and rolled back below.
                    logoContext.Database.BeginTransaction();

                    await ERPFisiniIsleAsync(fis, logoContext, kullaniciId);

                    logoContext.Database.CommitTransaction();

                    sonuc.BasariliAdet++;
                    sonuc.Mesajlar.Add($"{fis.FisNo} (#{fis.Id}) numaralı fiş başarı ile işlendi");

                    if (sistemParametreleri.ObjectServiceKullan == true)
                    {
                        if (fis.SayimFazlasiFisiERPId is not null && fis.SayimFazlasiFisiERPId > 0)
                        {
                            // Fire-and-forget: it is started only after commit, so the id refers
                            // to a committed voucher, but its outcome is not awaited and never
                            // changes the counts or messages.
                            _ = Task.Run(() => _selnotia.ServiceContext.LObjectService.MalzemeYonetimFisiGuncelleAsync(fis.FirmaNo, fis.DonemNo, (int)fis.SayimFazlasiFisiERPId, sistemParametreleri));
                        }

                        if (fis.SayimEksigiFisiERPId is not null && fis.SayimEksigiFisiERPId > 0)
                        {
                            _ = Task.Run(() => _selnotia.ServiceContext.LObjectService.MalzemeYonetimFisiGuncelleAsync(fis.FirmaNo, fis.DonemNo, (int)fis.SayimEksigiFisiERPId, sistemParametreleri));
                        }
                    }
                }
                catch (InvalidOperationException ex)
                {
                    _logger.LogError(ex, $"{fis.FisNo} (#{fis.Id}) numaralı fiş işleme başarısız oldu: " + ex.Message);

                    logoContext.Database.RollbackTransaction();
                    _selnotia.DegisiklikleriGeriAl();

                    sonuc.BasarisizAdet++;
                    sonuc.Mesajlar.Add($"{fis.FisNo} (#{fis.Id}) numaralı fiş işleme başarısız oldu: " + ex.Message);
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, $"{fis.FisNo} (#{fis.Id}) numaralı fiş işleme başarısız oldu");

                    logoContext.Database.RollbackTransaction();
                    _selnotia.DegisiklikleriGeriAl();

                    sonuc.BasarisizAdet++;
                    sonuc.Mesajlar.Add($"{fis.FisNo} (#{fis.Id}) numaralı fiş işleme başarısız oldu");
                }
                finally
                {
                    logoContext.Database.EndTransaction();
                }
            }

            return sonuc;
        }

        /// <summary>
        /// Opens no transaction itself; callers run it inside one on logoContext, as
        /// ERPFisleriniIsleAsync does. Steps run in a fixed order: already-processed check, line
        /// filter, validation, stock comparison, surplus voucher, deficit voucher, status update,
        /// save.
        /// </summary>
        public async Task ERPFisiniIsleAsync(SayimFisi fis, LogoContext logoContext, int kullaniciId)
        {
            _selnotia.SistemParametreleriniAl(fis);
            KullaniciParametreleri kullaniciParametreleri = _selnotia.KullaniciParametreleriniAl(kullaniciId);

            if (fis.ERPFisiIslendi == true)
            {
                throw new InvalidOperationException($"{fis.FisNo} (#{fis.Id}) numaralı fiş zaten işlendiği için işlem yapılmadı");
            }

            // Sadece işlenecek satırları filtrele
            fis.Satirlar = fis.Satirlar
                .Where(satir => satir.SayimFazlasiMiktari > 0 || satir.SayimEksigiMiktari > 0)
                .ToList();

            // Satirlar now holds only lines with a positive SayimFazlasiMiktari or
            // SayimEksigiMiktari, so the validator, the stock check and both voucher builders see
            // just those; if every line is 0 and 0, the record is rejected here.
            if (fis.Satirlar.Any() == false)
            {
                throw new InvalidOperationException($"{fis.FisNo} (#{fis.Id}) numaralı fişte işlenecek satır bulunamadı");
            }

            SayimFisiValidator validator = new SayimFisiValidator(_selnotia, fis);

            List<string> hatalar = validator.FisIsleIslemiHatalariniAl();

            if (hatalar.Count > 0)
            {
                // All validator messages are joined with ". " into one exception, so the caller
                // gets every problem at once.
                throw new InvalidOperationException($"{fis.FisNo} (#{fis.Id}) numaralı fiş işlenemez. " + String.Join(". ", hatalar));
            }

            List<string> ambarMiktarHatalar = AmbarMiktarlariniKontrolEt(fis);

            if (ambarMiktarHatalar.Count > 0)
            {
                // Raised when any line's recorded AmbarMiktari no longer matches ERP stock;
                // quantities must be refreshed before retrying.
                throw new InvalidOperationException($"{fis.FisNo} numaralı fiş işlenemez. Aşağıdaki malzemelerin ambar miktarları değişmiştir. Lütfen sayım fişini yeniden kontrol edin ve ambar miktarlarını güncelleyin. " + String.Join(". ", ambarMiktarHatalar));
            }

            // Inserts go through periodServiceContext, while duplicate lookups read periodContext
            // directly; both refer to the record's firm and period.
            PeriodContext periodContext = logoContext.GetFirmContext(fis.FirmaNo).GetPeriodContext(fis.DonemNo);
            PeriodServiceContext periodServiceContext = new PeriodServiceContext(periodContext);

            LG_FFF_PP_STFICHE? stokFisi = null;
            LG_FFF_PP_STFICHE? stokFisiEksigi = null;

            // Sayım Fazlası 
            SayimFisiSayimFazlasiFisiOlusturSonuc sayimFazlasiSonuc = SayimFisiSayimFazlasiFisi.StokFisiOlustur(fis, kullaniciParametreleri);
            // A null StokFisi is only logged at debug level, not treated as an error, and the
            // deficit voucher is still attempted.
            if (sayimFazlasiSonuc.StokFisi is null)
            {
                _logger.LogDebug($"{fis.FisNo} (#{fis.Id}) - Sayım fazlası fişi oluşturulamadı (uygun satır yok)");
            }
            else
            {
                stokFisi = sayimFazlasiSonuc.StokFisi;

                // The duplicate check runs only when the builder assigned a number; a match on the
                // same number and TRCODE aborts the record before this voucher is inserted.
                if (string.IsNullOrWhiteSpace(stokFisi.FICHENO) == false)
                {
                    var filtre = new StokFisiFiltre { FisNo = stokFisi.FICHENO, Turler = [stokFisi.TRCODE] };
                    var sameErpVoucher = periodContext.STFICHE.Bul(filtre).Any();

                    if (sameErpVoucher)
                    {
                        throw new InvalidOperationException($"Sayım fazlası fiş numarası ({stokFisi.FICHENO}) ve fiş türü ({stokFisi.TRCODE}) ile ERP'de zaten bir fiş mevcut");
                    }
                }

                // The ERP ids are copied only after Ekle, so the LOGICALREF stored is the one in
                // place once the insert has run.
                periodServiceContext.StokFisi.Ekle(stokFisi);

                fis.SayimFazlasiFisiERPId = stokFisi.LOGICALREF;
                fis.ERPSayimFazlasiFisiNo = stokFisi.FICHENO;

                // Fiş satırlarının, kalemlerin ERP ID'lerini set et (seri-lot dahil)
                foreach ((SayimFisSatiriIzleme satirIzleme, LG_FFF_PP_SLTRANS slhareket) in sayimFazlasiSonuc.MapSayimFisSatiriIzleme)
                {
                    // Each tracking row produced for the surplus voucher takes the movement's
                    // STFICHEREF and LOGICALREF and is marked Modified for the final save.
                    satirIzleme.StokFisSatiriErpId = slhareket.STFICHEREF;
                    satirIzleme.SeriLotHareketiErpId = slhareket.LOGICALREF;

                    _selnotia.SayimFisSatiriIzlemeDb.Guncelle(satirIzleme);
                }

                _logger.LogInformation($"{fis.FisNo} (#{fis.Id}) - Sayım fazlası fişi oluşturuldu. ERP Fiş No: {stokFisi.FICHENO}");
            }

            // Built from the same filtered record after the surplus voucher. If both builders
            // return null, the record is still marked processed without any ERP voucher.
            SayimFisiSayimEksigiFisiOlusturSonuc sayimEksigiSonuc = SayimFisiSayimEksigiFisi.StokFisiOlustur(fis, kullaniciParametreleri);
            if (sayimEksigiSonuc.StokFisi is null)
            {
                _logger.LogDebug($"{fis.FisNo} (#{fis.Id}) - Sayım eksiği fişi oluşturulamadı (uygun satır yok)");
            }
            else
            {
                stokFisiEksigi = sayimEksigiSonuc.StokFisi;

                if (string.IsNullOrWhiteSpace(stokFisiEksigi.FICHENO) == false)
                {
                    var filtre = new StokFisiFiltre { FisNo = stokFisiEksigi.FICHENO, Turler = [stokFisiEksigi.TRCODE] };
                    var sameErpVoucher = periodContext.STFICHE.Bul(filtre).Any();

                    if (sameErpVoucher)
                    {
                        // A match here also discards the surplus voucher already inserted, through
                        // the caller's rollback.
                        throw new InvalidOperationException($"Sayım eksiği fiş numarası ({stokFisiEksigi.FICHENO}) ve fiş türü ({stokFisiEksigi.TRCODE}) ile ERP'de zaten bir fiş mevcut");
                    }
                }

                periodServiceContext.StokFisi.Ekle(stokFisiEksigi);

                fis.SayimEksigiFisiERPId = stokFisiEksigi.LOGICALREF;
                fis.ERPSayimEksigiFisiNo = stokFisiEksigi.FICHENO;

                // Fiş satırlarının, kalemlerin ERP ID'lerini set et (seri-lot dahil)
                foreach ((SayimFisSatiriIzlemeKaynak izlemeKaynak, LG_FFF_PP_SLTRANS slhareket) in sayimEksigiSonuc.MapSayimFisSatiriIzlemeKaynak)
                {
                    // Unlike the surplus path, references here go onto the source rows from
                    // MapSayimFisSatiriIzlemeKaynak, not onto the tracking rows.
                    izlemeKaynak.StokFisSatiriErpId = slhareket.STFICHEREF;
                    izlemeKaynak.SeriLotHareketiErpId = slhareket.LOGICALREF;

                    _selnotia.SayimFisSatiriIzlemeKaynakDb.Guncelle(izlemeKaynak);
                }

                _logger.LogInformation($"{fis.FisNo} (#{fis.Id}) - Sayım eksiği fişi oluşturuldu. ERP Fiş No: {stokFisiEksigi.FICHENO}");
            }

            // Status fields change only after both vouchers are handled, and KayitStatusu is
            // incremented on each successful run.
            fis.ERPFisiIslendi = true;
            fis.Durum = SayimFisiDurumu.ERPFisiIslendi;
            fis.KayitStatusu++;

            _selnotia.SayimFisiDb.Guncelle(fis);

            // A failure here propagates to ERPFisleriniIsleAsync, which then rolls back the ERP
            // inserts.
            await _selnotia.SaveChangesAsync();

            _logger.LogInformation($"{fis.FisNo} (#{fis.Id}) - Sayım fişi başarıyla işlendi");
        }

        /// <summary>
        /// Reverses ERPFisiniIsleAsync against a periodContext supplied by the caller and opens no
        /// transaction. With geriAlmayaZorla false, a missing ERP voucher throws
        /// ERPFicheNotFoundException; with true, it is ignored and the local references are cleared
        /// anyway. A null or zero voucher id is skipped.
        /// </summary>
        public async Task ERPFisiGeriAlAsync(int id, bool geriAlmayaZorla, PeriodContext periodContext)
        {
            SayimFisi sayimFisi = _selnotia.SayimFisiDb.IdIleBul(id) ?? throw new InvalidOperationException("Fiş bulunamadı");

            if (sayimFisi.ERPFisiIslendi == false)
            {
                throw new InvalidOperationException($"Fiş işlenmiş durumda olmadığı için işlem yapılmadı");
            }

            bool sayimFazlasiFisiSilindi = false;
            bool sayimEksigiFisiSilindi = false;

            // Sayım Fazlası fişini sil (varsa)
            if (sayimFisi.SayimFazlasiFisiERPId.HasValue && sayimFisi.SayimFazlasiFisiERPId.Value > 0)
            {
                LG_FFF_PP_STFICHE? sayimFazlasiFisi = periodContext.STFICHE.IdIleBul(sayimFisi.SayimFazlasiFisiERPId.Value);
                // Example: if SayimFazlasiFisiERPId 57 is not found in the ERP, this throws when
                // geriAlmayaZorla is false and only clears the local id when it is true.
                if (geriAlmayaZorla == false && sayimFazlasiFisi is null)
                {
                    throw new ERPFicheNotFoundException("Sayım fazlası stok fişi bulunamadı", sayimFisi.SayimFazlasiFisiERPId.Value);
                }
                if (sayimFazlasiFisi is not null)
                {
                    _logger.LogInformation($"Sayım fazlası fişi siliniyor. Fiş No: {sayimFazlasiFisi.FICHENO}, ID: {sayimFazlasiFisi.LOGICALREF}");
                    periodContext.STFICHE.Sil(sayimFisi.SayimFazlasiFisiERPId.Value);
                    sayimFazlasiFisiSilindi = true;
                }

                sayimFisi.SayimFazlasiFisiERPId = null;
                sayimFisi.ERPSayimFazlasiFisiNo = string.Empty;
            }

            // Sayım Eksiği fişini sil (varsa)
            if (sayimFisi.SayimEksigiFisiERPId.HasValue && sayimFisi.SayimEksigiFisiERPId.Value > 0)
            {
                LG_FFF_PP_STFICHE? sayimEksigiFisi = periodContext.STFICHE.IdIleBul(sayimFisi.SayimEksigiFisiERPId.Value);
                // If this throws, the surplus voucher may already be deleted; nothing here
                // restores it, so undoing that depends on the transaction periodContext runs in.
                if (geriAlmayaZorla == false && sayimEksigiFisi is null)
                {
                    throw new ERPFicheNotFoundException("Sayım eksiği stok fişi bulunamadı", sayimFisi.SayimEksigiFisiERPId.Value);
                }
                if (sayimEksigiFisi is not null)
                {
                    _logger.LogInformation($"Sayım eksiği fişi siliniyor. Fiş No: {sayimEksigiFisi.FICHENO}, ID: {sayimEksigiFisi.LOGICALREF}");
                    periodContext.STFICHE.Sil(sayimFisi.SayimEksigiFisiERPId.Value);
                    sayimEksigiFisiSilindi = true;
                }

                sayimFisi.SayimEksigiFisiERPId = null;
                sayimFisi.ERPSayimEksigiFisiNo = string.Empty;
            }

            // Fiş satırı izleme ve kaynak ERP ID'lerini sıfırla
            foreach (SayimFisSatiri satir in sayimFisi.Satirlar)
            {
                foreach (SayimFisSatiriIzleme satirIzleme in satir.Izlemeler)
                {
                    satirIzleme.StokFisSatiriErpId = 0;
                    satirIzleme.SeriLotHareketiErpId = 0;
                    _selnotia.SayimFisSatiriIzlemeDb.Guncelle(satirIzleme);

                    foreach (SayimFisSatiriIzlemeKaynak izlemeKaynak in satirIzleme.Kaynaklar)
                    {
                        izlemeKaynak.StokFisSatiriErpId = 0;
                        izlemeKaynak.SeriLotHareketiErpId = 0;
                        _selnotia.SayimFisSatiriIzlemeKaynakDb.Guncelle(izlemeKaynak);
                    }
                }
            }

            // Returns the record to Beklemede so ERPFisiniIsleAsync accepts it again; KayitStatusu
            // still increases.
            sayimFisi.ERPFisiIslendi = false;
            sayimFisi.Durum = SayimFisiDurumu.Beklemede;
            sayimFisi.KayitStatusu++;
            _selnotia.SayimFisiDb.Guncelle(sayimFisi);

            await _selnotia.SaveChangesAsync();

            _logger.LogInformation(
                $"{sayimFisi.FisNo} (#{sayimFisi.Id}) - Sayım fişi ERP'den geri alındı. " +
                $"Fazlası silindi: {sayimFazlasiFisiSilindi}, Eksiği silindi: {sayimEksigiFisiSilindi}");
        }

        /// <summary>
        /// Returns one message per line whose recorded AmbarMiktari differs from current real stock
        /// in fis.AmbarNo by more than 0.0001; an empty list means all lines match.
        /// </summary>
        private List<string> AmbarMiktarlariniKontrolEt(SayimFisi fis)
        {
            List<string> hatalar = [];

            List<int> malzemeIdleri = fis.Satirlar.Select(x => x.MalzemeId).Distinct().ToList();
            if (malzemeIdleri.Count == 0)
            {
                return hatalar;
            }

            // Stock is read through a context obtained here from fis.ERPVeritabani rather than
            // through the logoContext given to ERPFisiniIsleAsync.
            LogoContext erpContext = _selnotia.GetERPContext(fis.ERPVeritabani);
            PeriodContext periodContext = erpContext.GetFirmContext(fis.FirmaNo).GetPeriodContext(fis.DonemNo);

            MalzemeAmbarMiktariFiltre stokFiltre = new()
            {
                MalzemeIdleri = malzemeIdleri,
                AmbarNo = fis.AmbarNo
            };
            List<MalzemeAmbarStokMiktari> ambarMiktarlari = periodContext.GNTOTST.ViewBul(stokFiltre);

            foreach (var satir in fis.Satirlar)
            {
                // A material with no stock row counts as 0, and lines sharing a MalzemeId are all
                // compared with the same first matching row.
                double? guncelMiktar = ambarMiktarlari.FirstOrDefault(x => x.MalzemeId == satir.MalzemeId)?.GercekStokMiktari;
                double guncelAmbarMiktari = guncelMiktar ?? 0;

                // Example: recorded 10 and current 10.00005 differ by 0.00005 and pass; current
                // 9.5 differs by 0.5 and adds "Beklenen: 10, Güncel: 9.5".
                if ((decimal)Math.Abs(satir.AmbarMiktari - guncelAmbarMiktari) > 0.0001m)
                {
                    hatalar.Add($"Malzeme: {satir.MalzemeKodu} - Beklenen: {satir.AmbarMiktari}, Güncel: {guncelAmbarMiktari}");
                }
            }

            return hatalar;
        }
    }
}
