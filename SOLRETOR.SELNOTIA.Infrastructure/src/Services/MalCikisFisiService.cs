/*
 * Posts goods issue slips to the ERP and reverses them, and keeps related records in step. A slip
 * whose customer is linked to a branch becomes a warehouse transfer slip. Any other slip becomes a
 * waybill, with an invoice when the system parameters ask for one. Every ERP write runs inside a
 * transaction on the ERP context, opened together with a transaction on the shared SELNOTIA unit
 * of work; both are committed or rolled back together. MalCikisFisiBagliFisBilgileriniGuncelleTx
 * runs inside those transactions in both directions, so loading slips and shipment plans follow
 * the slip's processed flag.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.Logo;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Repositories;
using SOLRETOR.SELNOTIA.ApplicationCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;
using SOLRETOR.SELNOTIA.Infrastructure.Converters;
using SOLRETOR.SELNOTIA.Infrastructure.Managers;
using SOLRETOR.SELNOTIA.Infrastructure.Validators;
using SOLRETOR.Logo.Core.Text;
using SOLRETOR.Logo.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SOLRETOR.SELNOTIA.Infrastructure.Services
{
	public class MalCikisFisiService
	{
		/// <summary>
		/// Shared unit of work that supplies the repositories, the transactions, the ERP contexts
		/// and the other services through ServiceContext; every method here goes through it.
		/// </summary>
		private readonly SELNOTIAUnitOfWork _selnotia;
		private readonly ILogger<MalCikisFisiService> _logger;

		public MalCikisFisiService(SELNOTIAUnitOfWork selnotia, ILoggerFactory loggerFactory)
		{
			_selnotia = selnotia;

			// A null factory leaves the logger null, so every logging call in this class uses the
			// null-conditional form.
			_logger = loggerFactory?.CreateLogger<MalCikisFisiService>();
		}

		/// <summary>
		/// Mal çıkış fişinin silinmesi işlemi
		/// Önce fiş nesnesinin silinebildiği kontrol edilir
		/// Sonrasında SilTxAsync metodu çalıştırılır
		/// </summary>
		public async Task<MalCikisFisi> SilAtmAsync(int id, int kullaniciId)
		{
			// Checks run in this order: the slip must exist, must not be used by other slips, and
			// must pass the validator's delete rules. Each failure throws before any transaction
			// is opened.
			MalCikisFisi fis = _selnotia.MalCikisFisiDb.IdIleBul(id)
				?? throw new InvalidOperationException("Fiş bulunamadı");

			if (_selnotia.MalCikisFisiDb.MalCikisFisiBaskaFislerdeKullanildiMi(id))
				throw new InvalidOperationException($"{fis.FisNo} numaralı mal çıkış fişi diğer fişlerde kullanıldığı için silinemez");

			// All validator messages are joined with new lines into a single exception, so the
			// caller sees every reason at once.
			List<string> hatalar = new MalCikisFisiValidator(_selnotia, fis, kullaniciId).FisSilmeIslemiHatalariniAl();
			if (hatalar.Count > 0)
			{
				throw new InvalidOperationException(string.Join(Environment.NewLine, hatalar));
			}

			try
			{
				// SilTxAsync saves twice; the outer transaction makes both saves commit or roll
				// back as one. On any failure it rolls back and rethrows the original exception.
				_selnotia.BeginTransaction();

				await SilTxAsync(fis);

				_selnotia.CommitTransaction();
			}
			catch
			{
				_selnotia.RollbackTransaction();

				throw;
			}

			// The returned object is the entity that was just deleted.
			return fis;
		}

		/// <summary>
		/// Opens no transaction of its own; SilAtmAsync supplies one. Linked quality control
		/// entries are removed and saved first, and only then is the slip deleted and saved again.
		/// </summary>
		public async Task SilTxAsync(MalCikisFisi fis)
		{
			List<KaliteKontrolFormGirisiBaglanti> baglantilar = _selnotia.KaliteKontrolFormGirisiBaglantiDb.MalCikisFisiIdIleBul(fis.Id);
			_selnotia.ServiceContext.KaliteKontrolFormGirisiService.BaglantiliGirisleriSilTx(baglantilar);

			await _selnotia.SaveChangesAsync();

			_selnotia.MalCikisFisiDb.Sil(fis);

			await _selnotia.SaveChangesAsync();
		}

		/// <summary>
		/// Each id is handled on its own. Every failure adds one to BasarisizAdet and a message,
		/// then moves to the next id, so one bad slip does not stop the batch. The returned result
		/// holds the counts and the messages.
		/// </summary>
		public async Task<TopluIslemSonuc> ERPFisleriniIsleAsync(int[] idler, int kullaniciId)
		{
			// User parameters are read once for the whole batch. Their template ids take
			// precedence over the system ones when they are above zero.
			var kullaniciParametreleri = _selnotia.KullaniciParametreDb.ModelOlarakAl(kullaniciId);

			TopluIslemSonuc sonuc = new();

			foreach (var id in idler)
			{
				var fis = _selnotia.MalCikisFisiDb.IdIleBul(id);
				if (fis is null)
				{
					sonuc.BasarisizAdet++;
					sonuc.Mesajlar.Add($"Referans ile mal çıkış fişi bulunamadı. Id: {id}");
					continue;
				}

				// A slip already posted is counted as a failure, not skipped silently.
				if (fis.ERPFisiIslendi)
				{
					sonuc.BasarisizAdet++;
					sonuc.Mesajlar.Add($"{fis.FisNo} (#{fis.Id}) numaralı fiş zaten işlendiği için işlem yapılmadı");
					continue;
				}

				// Lines are filtered in SiraNo order. Example: Malzeme qty 0, Indirim, Indirim,
				// Malzeme qty 5: the first line is dropped and sets the flag; both discounts are
				// dropped because continue leaves the flag set; the last material line clears the
				// flag and is kept. A discount that is a sub-line is kept and also clears the
				// flag.
				List<MalCikisFisSatiri> satirlar = [];
				var onceSatirSilindi = false;
				foreach (MalCikisFisSatiri satir in fis.Satirlar.OrderBy(x => x.SiraNo))
				{
					if (satir.Tur == MalCikisFisSatiriTuru.Malzeme && satir.Miktar == 0)
					{
						onceSatirSilindi = true;
						continue;
					}
					if (!satir.FisAltSatiri && satir.Tur == MalCikisFisSatiriTuru.Indirim && onceSatirSilindi)
						continue;
					else
						onceSatirSilindi = false;
					satirlar.Add(satir);
				}
				// The filtered list replaces the slip's own collection, so the validator and every
				// later step see only the kept lines.
				fis.Satirlar = satirlar;

				var validator = new MalCikisFisiValidator(_selnotia, fis, kullaniciId);
				var hatalar = validator.FisIsleIslemiHatalariniAl();

				if (hatalar.Count > 0)
				{
					sonuc.BasarisizAdet++;
					sonuc.Mesajlar.Add($"{fis.FisNo} (#{fis.Id}) numaralı fiş işlenemez. " + string.Join(". ", hatalar));
					continue;
				}

				// ERP database, firm and period all come from the slip, so slips in one batch may
				// go to different ERP databases.
				LogoContext logoContext = _selnotia.GetERPContext(fis.ERPVeritabani);

				FirmContext firma = logoContext.GetFirmContext(fis.FirmaNo);
				PeriodContext donem = firma.GetPeriodContext(fis.DonemNo);

				SOLRETOR.SELNOTIA.ApplicationCore.Configuration.SistemParametreleri sistemParametreleri = _selnotia.SistemParametreleriniAl(fis);
				bool firmaEIrsaliyeMukellefi = sistemParametreleri.FirmaEIrsaliyeMukellefi;
				bool firmaEFaturaMukellefi = sistemParametreleri.FirmaEFaturaMukellefi;

				bool cariEIrsaliyeMukellefi = false;
				bool cariEFaturaMukellefi = false;

				L_LDOCNUM? irsaliyeSablonu = null;
				L_LDOCNUM? faturaSablonu = null;

				// The customer is read only when CariId is above zero; otherwise it stays null.
				LG_FFF_CLCARD? cari = fis.CariId > 0 ? firma.CLCARD.IdIleBul(fis.CariId) : null;

				// Each flag is true only when the ERP field equals 1. A null customer or null
				// field gives false.
				cariEIrsaliyeMukellefi = (cari?.ACCEPTEDESP ?? (int?)default) == 1;
				cariEFaturaMukellefi = (cari?.ACCEPTEINV ?? (int?)default) == 1;

				if (fis.CariId > 0)
				{
					// When the customer maps to a branch, the slip becomes a warehouse transfer to
					// that branch. The waybill path below is skipped for it through the continue
					// statements.
					Sube? subePersoneli = _selnotia.SubeDb.CariIdIleBul(fis.ERPVeritabani, fis.FirmaNo, fis.CariId);
					if (subePersoneli is not null)
					{
						try
						{
							// The ERP transaction and the SELNOTIA transaction are opened together and
							// committed or rolled back together. This keeps the flags on the slip
							// consistent with what was written to the ERP.
							logoContext.Database.BeginTransaction();
							_selnotia.BeginTransaction();

							// The transfer slip is built from the filtered slip and the branch.
							// Tracking movement data is then filled in before it is stored.
							var depoTransferFisi = Converters.MalCikisFisiDepoTransferFisi.MalCikisFisiOlustur(fis, subePersoneli, kullaniciId);
							DepoTransferFisiManager depoTransferFisiManager = new(_selnotia, null, depoTransferFisi, false, kullaniciId);
							depoTransferFisiManager.MalzemeIzlemeHareketiBilgileriniDoldur();

							// The slip is marked as warehouse slip posted before the ERP posting.
							// Both transactions make this undone if the posting fails.
							fis.Durum = MalCikisFisiDurumu.AmbarFisiIslendi;
							fis.ERPFisiIslendi = true;
							fis.KayitStatusu++;
							_selnotia.MalCikisFisiDb.Guncelle(fis);

							_selnotia.DepoTransferFisiDb.Ekle(depoTransferFisi);
							// The transfer slip is saved to SELNOTIA before ERPStokFisiniIsleAsync
							// receives it.
							_selnotia.SaveChanges();

							var ambarTransferFisi = await _selnotia.ServiceContext.DepoTransferFisiService.ERPStokFisiniIsleAsync(depoTransferFisi, logoContext, kullaniciId);

							// Runs after the slip was saved with ERPFisiIslendi true, so the
							// loading lines it reads close.
							MalCikisFisiBagliFisBilgileriniGuncelleTx(id);

							// The ERP transaction commits first, then the SELNOTIA one.
							logoContext.Database.CommitTransaction();
							_selnotia.CommitTransaction();

							sonuc.BasariliAdet++;
							sonuc.Mesajlar.Add($"{fis.FisNo} (#{fis.Id}) numaralı fiş için ambar fişi başarı ile işlendi");

							// Bağlantılı Logo nesnesinin güncellenmesi
							if (sistemParametreleri.ObjectServiceKullan)
							{
								// The returned task is discarded, so the loop does not wait for
								// this update and its outcome is not counted in the result.
								_ = Task.Run(() => _selnotia.ServiceContext.LObjectService.MalzemeYonetimFisiGuncelleAsync(depoTransferFisi.FirmaNo, depoTransferFisi.DonemNo, ambarTransferFisi.LOGICALREF, sistemParametreleri));
							}

							continue;
						}
						catch (InvalidOperationException ex)
						{
							// InvalidOperationException messages are added to the result; other
							// exceptions only get a generic message, and full details go to the
							// log.
							_logger?.LogError(ex, "Mal çıkış fişinden depo transfer fişi oluşturma işlemi başarısız oldu");

							logoContext.Database.RollbackTransaction();
							_selnotia.RollbackTransaction();

							sonuc.BasarisizAdet++;
							sonuc.Mesajlar.Add("Mal çıkış fişinden depo transfer fişi oluşturma işlemi başarısız oldu: " + ex.Message);

							continue;
						}
						catch (Exception ex)
						{
							_logger?.LogError(ex, "Mal çıkış fişinden depo transfer fişi oluşturma işlemi başarısız oldu");

							logoContext.Database.RollbackTransaction();
							_selnotia.RollbackTransaction();

							sonuc.BasarisizAdet++;
							sonuc.Mesajlar.Add($"{fis.FisNo} (#{fis.Id}) Mal çıkış fişinden depo transfer fişi oluşturma işlemi başarısız oldu");

							continue;
						}
						finally
						{
							// Açılan bağlantının kapatılması
							logoContext.Database.EndTransaction();
						}
					}
				}

				// İrsaliye kesilmesi gerekiyorsa
				if (firmaEIrsaliyeMukellefi && !sistemParametreleri.MalCikisFisiIslendigindeFaturaOlustur)
				{
					// A waybill template is needed only when the firm uses e-waybills and the
					// parameters do not ask for an invoice. That path also needs a customer.
					if (cari is null)
					{
						sonuc.BasarisizAdet++;
						sonuc.Mesajlar.Add($"{fis.FisNo} (#{fis.Id}) numaralı fişin carisi bulunamadı.");
						continue;
					}

					// Example: user template 0 and system template 7 gives 7; user template 3
					// gives 3 whatever the system value is.
					var eIrsaliyeSablonuId = kullaniciParametreleri.EIrsaliyeSablonu > 0 ? kullaniciParametreleri.EIrsaliyeSablonu: sistemParametreleri.EIrsaliyeSablonu;
					// The id must match one of the firm's e-waybill templates; otherwise the slip
					// fails with that id in the message.
					irsaliyeSablonu = logoContext.LDOCNUM.EIrsaliyeSablonBul(fis.FirmaNo).FirstOrDefault(x => x.LOGICALREF == eIrsaliyeSablonuId);
					if (irsaliyeSablonu is null)
					{
						sonuc.BasarisizAdet++;
						sonuc.Mesajlar.Add($"{fis.FisNo} (#{fis.Id}) numaralı fiş için e-irsaliye şablonu bulunamadı. Id: {eIrsaliyeSablonuId}");
						continue;
					}
				}

				// Fatura kesilmesi gerekiyorsa
				if (firmaEFaturaMukellefi && sistemParametreleri.MalCikisFisiIslendigindeFaturaOlustur)
				{
					// When an invoice is required, the customer's e-invoice flag decides the
					// template: e-invoice when the flag is set, e-archive when it is not.
					if (cari is null)
					{
						sonuc.BasarisizAdet++;
						sonuc.Mesajlar.Add($"{fis.FisNo} (#{fis.Id}) numaralı fişin carisi bulunamadı.");
						continue;
					}

					if (cariEFaturaMukellefi)
					{
						var eFaturaSablonuId = kullaniciParametreleri.EFaturaSablonu > 0 ? kullaniciParametreleri.EFaturaSablonu : sistemParametreleri.EFaturaSablonu;
						faturaSablonu = logoContext.LDOCNUM.EFaturaSablonBul(fis.FirmaNo).FirstOrDefault(x => x.LOGICALREF == eFaturaSablonuId);
						if (faturaSablonu is null)
						{
							sonuc.BasarisizAdet++;
							sonuc.Mesajlar.Add($"{fis.FisNo} (#{fis.Id}) numaralı fiş için e-fatura şablonu bulunamadı. Id: {eFaturaSablonuId}");
							continue;
						}
					}
					else
					{
						var eArsivFaturaSablonuId = kullaniciParametreleri.EArsivFaturaSablonu > 0 ? kullaniciParametreleri.EArsivFaturaSablonu : sistemParametreleri.EArsivFaturaSablonu;
						faturaSablonu = logoContext.LDOCNUM.EArsivSablonBul(fis.FirmaNo).FirstOrDefault(x => x.LOGICALREF == eArsivFaturaSablonuId);
						if (faturaSablonu is null)
						{
							sonuc.BasarisizAdet++;
							sonuc.Mesajlar.Add($"{fis.FisNo} (#{fis.Id}) numaralı fiş için e-arşiv fatura şablonu bulunamadı. Id: {eArsivFaturaSablonuId}");
							continue;
						}
					}
				}

				// İşlenecek mal çıkış fişi
				MalCikisFisi islenecekMalCikisFisi = fis;

				// Seri/Lot numaras(ı)nın olduğu satırlar ayrıştırılacaksa
				// Her seri/lot no bir satır olarak ayrıştırılır
				if (sistemParametreleri.MalCikisFisiIslerkenIzlemeSatirlariniAyir)
					islenecekMalCikisFisi = SeriLotSatirlariniAyir(fis, kullaniciId);

				// When neither template branch ran, both templates stay null and the waybill is
				// still built, just without a number taken from a template.
				MalCikisFisiIrsaliyeOlusturParametreler parametreler = new()
				{
					Fis = islenecekMalCikisFisi,
					Cari = cari,

					CariEIrsaliyeMukellefi = cariEIrsaliyeMukellefi,
					CariEFaturaMukellefi = cariEFaturaMukellefi,

					SistemParametreleri = sistemParametreleri,
					KullaniciParametreleri = kullaniciParametreleri
				};

				// Built from the split slip when line splitting is on, otherwise from the filtered
				// slip itself.
				var irsaliye = MalCikisFisiIrsaliye.IrsaliyeOlustur(parametreler);

				// E-İrsaliye numaralarını ayarla
				if (irsaliyeSablonu is not null)
				{
					// The number is the template's last assigned number as advanced by
					// TextHelper.IncrementText.
					irsaliye.FICHENO = new TextHelper().IncrementText(irsaliyeSablonu.LASTASGND);
				}

				if (faturaSablonu is not null)
				{
					// The invoice number comes from the invoice template the same way, on the
					// invoice attached to the waybill.
					irsaliye.INVOICE.FICHENO = new TextHelper().IncrementText(faturaSablonu.LASTASGND);
				}

				var serviceContext = new PeriodServiceContext(donem);

				try
				{
					donem.Database.BeginTransaction();
					_selnotia.BeginTransaction();

					// Template references go along with the insert. A null reference means no
					// template was selected.
					serviceContext.StokFisi.Ekle(irsaliye, irsaliyeSablonu?.LOGICALREF, faturaSablonu?.LOGICALREF);

					// FaturaTuru changes only when the waybill carries an invoice. Its ERP
					// e-invoice kind maps to the slip's own enum, and any other kind maps to Yok.
					if (irsaliye.INVOICE is not null)
					{
						if (irsaliye.INVOICE.EINVOICE == SOLRETOR.Logo.Models.INVOICE_EINVOICE.EFatura)
							fis.FaturaTuru = MalCikisFisiFaturaTuru.EFatura;
						else if (irsaliye.INVOICE.EINVOICE == SOLRETOR.Logo.Models.INVOICE_EINVOICE.EArsivFatura)
							fis.FaturaTuru = MalCikisFisiFaturaTuru.EArsivFatura;
						else
							fis.FaturaTuru = MalCikisFisiFaturaTuru.Yok;
					}

					fis.EIrsaliye = irsaliye.EDESPATCH == 1;

					// The ERP reference and number are copied back so that ERPFisiniGeriAlAsync
					// can later find and remove the ERP slip.
					fis.ERPFisiIslendi = true;
					fis.Durum = MalCikisFisiDurumu.IrsaliyeIslendi;
					fis.IrsaliyeERPId = irsaliye.LOGICALREF;
					fis.ERPIrsaliyeNo = irsaliye.FICHENO;
					fis.KayitStatusu++;
					_selnotia.MalCikisFisiDb.Guncelle(fis);

					await _selnotia.SaveChangesAsync();

					// Runs after the save, because it reloads the slip by id and reads
					// ERPFisiIslendi.
					MalCikisFisiBagliFisBilgileriniGuncelleTx(id);

					sonuc.BasariliAdet++;
					sonuc.Mesajlar.Add($"{fis.FisNo} (#{fis.Id}) numaralı fiş başarı ile işlendi");

					// Same commit order as the transfer path: ERP first, then SELNOTIA.
					donem.Database.CommitTransaction();
					_selnotia.CommitTransaction();

					// Bağlantılı Logo nesnesinin güncellenmesi
					if (sistemParametreleri.ObjectServiceKullan)
					{
						// Started without awaiting, like the transfer path; it receives the new
						// waybill's ERP reference.
						_ = Task.Run(() => _selnotia.ServiceContext.LObjectService.SatisIrsaliyesiGuncelleAsync(fis.FirmaNo, fis.DonemNo, irsaliye.LOGICALREF, sistemParametreleri));
					}
				}
				catch (InvalidOperationException ex)
				{
					// Same split as above: only InvalidOperationException messages reach the
					// caller.
					_logger?.LogError(ex, $"{fis.FisNo} (#{fis.Id}) numaralı fiş için hata oluştu: {ex.Message}");

					donem.Database.RollbackTransaction();
					_selnotia.RollbackTransaction();

					sonuc.BasarisizAdet++;
					sonuc.Mesajlar.Add($"{fis.FisNo} (#{fis.Id}) numaralı fiş için hata oluştu: {ex.Message}");
				}
				catch (Exception ex)
				{
					_logger?.LogError(ex, $"{fis.FisNo} (#{fis.Id}) numaralı fiş için hata oluştu");

					donem.Database.RollbackTransaction();
					_selnotia.RollbackTransaction();

					sonuc.BasarisizAdet++;
					sonuc.Mesajlar.Add($"{fis.FisNo} (#{fis.Id}) numaralı fiş için hata oluştu");
				}
				finally
				{
					// Açılan bağlantının kapatılması
					donem.Database.EndTransaction();
				}
			}

			return sonuc;
		}

		/// <summary>
		/// Serves both posting and reversal. It reloads the slip and syncs the loading slip, the
		/// loading lines and the shipment plan with it. It saves through the shared unit of work,
		/// so it belongs inside the caller's transaction.
		/// </summary>
		public void MalCikisFisiBagliFisBilgileriniGuncelleTx(int id)
		{
			// Reloading by id makes it read the state the caller just saved, not a copy passed in.
			var malCikisFisi = _selnotia.MalCikisFisiDb.IdIleBul(id);
			if (malCikisFisi is null)
				throw new InvalidOperationException($"Mal çıkış fişi bulunamadı. Id: {id}");

			// Bağlantılı mal çıkış yükleme fişi var ise
			var malCikisYuklemeFisi = _selnotia.MalCikisYuklemeFisiDb.MalCikisFisiIdIleBul(id);
			if (malCikisYuklemeFisi is not null)
			{
				// Mal çıkış yükleme fişinin ERP işlem bilgilerinin güncellenmesi
				_selnotia.ServiceContext.MalCikisYuklemeFisiService.ERPFisiIslemeDurumunuGuncelleTx(malCikisYuklemeFisi.Id);
			}

			// Mal çıkış fişi satırlarının yüklemeleri tamamlandığına göre kapatılması
			List<MalCikisYuklemeFisSatiri> malCikisYuklemeFisiSatirlari = _selnotia.MalCikisYuklemeFisSatiriDb.MalCikisFisiIdIleBul(id);
			// Loading lines follow the processed flag. They close after posting and reopen after
			// ERPFisiniGeriAlAsync sets the flag back to false.
			if (malCikisYuklemeFisiSatirlari.Count > 0)
			{
				foreach (MalCikisYuklemeFisSatiri malCikisYuklemeFisiSatiri in malCikisYuklemeFisiSatirlari)
				{
					malCikisYuklemeFisiSatiri.Kapandi = malCikisFisi.ERPFisiIslendi;
					_selnotia.MalCikisYuklemeFisSatiriDb.Guncelle(malCikisYuklemeFisiSatiri);
				}
				_selnotia.SaveChanges();
			}

			// Eğer bağlantılı sevkiyat planı var ise
			if (malCikisFisi.SevkiyatPlaniFisiId > 0)
			{
				// Executed quantities are updated before the plan's issue status, in that order.
				_selnotia.ServiceContext.SevkiyatPlaniFisiService.GerceklesenSatirMiktarlariniGuncelle(malCikisFisi.SevkiyatPlaniFisiId.Value);
				_selnotia.ServiceContext.SevkiyatPlaniFisiService.FisCikisDurumunuGuncelle(malCikisFisi.SevkiyatPlaniFisiId.Value);
			}
		}

		/// <summary>
		/// Mal çıkış fişinden ERP'de oluşturulan stok fişinin ve
		/// bağlantılı depo transfer fişinin geri alınması
		/// </summary>
		public async Task ERPFisiniGeriAlAsync(int id, bool geriAlmayaZorla)
		{
			var malCikisFisi = _selnotia.MalCikisFisiDb.IdIleBul(id);
			if (malCikisFisi is null)
				throw new InvalidOperationException($"Mal çıkış fişi bulunamadı. Id: {id}");

			// Only a posted slip can be reversed; otherwise it throws before any transaction
			// opens.
			if (malCikisFisi.ERPFisiIslendi == false)
				throw new InvalidOperationException($"Fiş işlenmiş durumda olmadığı için işlem yapılmadı");

			// Looked up before the transactions open. When found, the transfer slip's ERP stock
			// slip is reversed within the same period transaction, and then the transfer slip
			// itself is deleted.
			var bagliDepoTransferFisi = _selnotia.DepoTransferFisiDb.MalCikisFisIdIleBul(id);

			LogoContext logoContext = _selnotia.GetERPContext(malCikisFisi.ERPVeritabani);

			FirmContext firma = logoContext.GetFirmContext(malCikisFisi.FirmaNo);
			PeriodContext donem = firma.GetPeriodContext(malCikisFisi.DonemNo);

			try
			{
				donem.Database.BeginTransaction();
				_selnotia.BeginTransaction();

				// Bağlantılı depo transfer fişi bilgileri varsa
				if (bagliDepoTransferFisi is not null)
				{
					// Depo transfer fişinin Logo'daki stok fişi geri alınır
					await _selnotia.ServiceContext.DepoTransferFisiService.ERPStokFisiGeriAlAsync(bagliDepoTransferFisi.Id, geriAlmayaZorla, donem, true);

					// DepoTransferFisi'den Logodaki stok fişinin referansı kaldırılır
					bagliDepoTransferFisi.StokFisiERPId = default;
					// The ERP link is cleared on the transfer slip before SilTxAsync deletes it.
					bagliDepoTransferFisi.ERPStokFisiIslendi = false;

					await _selnotia.ServiceContext.DepoTransferFisiService.SilTxAsync(bagliDepoTransferFisi);
				}

				// Mal çıkış fişi Logo'da işlenmiş ise
				if (malCikisFisi.Durum == MalCikisFisiDurumu.IrsaliyeIslendi)
				{
					// Applies only to waybill-posted slips. The stored ERP id is assumed set for
					// them, since posting filled it in.
					LG_FFF_PP_STFICHE stokFisi = donem.STFICHE.IdIleBul((int)malCikisFisi.IrsaliyeERPId!);
					// Without forcing, a missing ERP slip or any e-waybill, e-invoice or e-archive
					// slip stops the reversal, and the catch block rolls both transactions back.
					// When forced, these checks are skipped and any existing ERP record is
					// deleted.
					if (!geriAlmayaZorla)
					{
						if (stokFisi is null)
						{
							throw new ERPFicheNotFoundException("Stok fişi bulunamadı", (int)malCikisFisi.IrsaliyeERPId!);
						}

						if (malCikisFisi.EIrsaliye)
						{
							throw new InvalidOperationException("E-İrsaliye fişi geri alınamaz");
						}

						if (malCikisFisi.FaturaTuru == MalCikisFisiFaturaTuru.EFatura)
						{
							throw new InvalidOperationException("E-Fatura fişi geri alınamaz");
						}

						if (malCikisFisi.FaturaTuru == MalCikisFisiFaturaTuru.EArsivFatura)
						{
							throw new InvalidOperationException("E-Arşiv fatura fişi geri alınamaz");
						}
					}

					// Fiş varsa
					if (stokFisi is not null)
					{
						// Faturası varsa önce fatura silinir
						if (stokFisi.INVOICEREF > 0)
						{
							// When the stock slip has an invoice reference, Sil is called on the
							// invoice instead of on the stock slip.
							donem.INVOICE.Sil(stokFisi.INVOICEREF);
						}
						else
						{
							// Yoksa stok fişi silinir
							donem.STFICHE.Sil((int)malCikisFisi.IrsaliyeERPId!);
						}
					}
				}

				// İrsaliye bilgileri temizlenir
				malCikisFisi.IrsaliyeERPId = default;
				// Clearing the ERP id and number also clears them for any later posting, which
				// assigns new ones.
				malCikisFisi.ERPIrsaliyeNo = string.Empty;

				// ERP fişi işlendi durumu false yapılır
				malCikisFisi.ERPFisiIslendi = false;

				// Durum kaydedildi olarak geri çekilir
				malCikisFisi.Durum = MalCikisFisiDurumu.Beklemede;

				malCikisFisi.KayitStatusu++;
				_selnotia.MalCikisFisiDb.Guncelle(malCikisFisi);

				// Saved before MalCikisFisiBagliFisBilgileriniGuncelleTx, so it reloads the slip
				// with ERPFisiIslendi false and reopens loading lines.
				_selnotia.SaveChanges();

				MalCikisFisiBagliFisBilgileriniGuncelleTx(id);

				donem.Database.CommitTransaction();
				_selnotia.CommitTransaction();
			}
			catch
			{
				// Both transactions roll back and the original exception is rethrown to the
				// caller.
				donem.Database.RollbackTransaction();
				_selnotia.RollbackTransaction();

				throw;
			}
			finally
			{
				donem.Database.EndTransaction();
			}
		}

		/// <summary>
		/// Sets each material line's quantity to the total loaded for it. Example: a line of 10
		/// with loading lines of 4 and 3 becomes 7 and is logged as "id: 10 =&gt; 7". No
		/// transaction or SaveChanges call is made here, and an unknown id throws after earlier
		/// slips were already passed to EkleGuncelleSil.
		/// </summary>
		public void YuklemeYapilanMalCikisFisiMiktarlariniGuncelle(List<int> malCikisFisiIdleri, int kullaniciId)
		{
			_logger?.LogDebug($"YuklemeYapilanMalCikisFisiMiktarlariniGuncelle: " + string.Join(", ", malCikisFisiIdleri));

			foreach (var malCikisFisiId in malCikisFisiIdleri)
			{
				var malCikisFisi = _selnotia.MalCikisFisiDb.IdIleBul(malCikisFisiId);
				if (malCikisFisi is null)
					throw new InvalidOperationException($"Mal çıkış fişi bulunamadı. Id: {malCikisFisiId}");

				// The manager applies quantity changes by line index, so changes go through it
				// rather than being set on the line directly.
				MalCikisFisiManager malCikisFisiManager = new(_selnotia, malCikisFisi, false, kullaniciId);

				List<MalCikisYuklemeFisSatiri> yuklemeFisiSatirlari = _selnotia.MalCikisYuklemeFisSatiriDb.MalCikisFisiIdIleBul(malCikisFisiId);

				List<string> degisiklikler = [];

				for (int i = 0; i < malCikisFisi.Satirlar.Count; i++)
				{
					MalCikisFisSatiri satir = malCikisFisi.Satirlar[i];

					if (satir.Tur != MalCikisFisSatiriTuru.Malzeme)
						continue;

					// A material line with no loading lines sums to 0, so its quantity is set to
					// zero.
					var miktar = yuklemeFisiSatirlari.Where(x => x.MalCikisFisSatiriId == satir.Id).Sum(x => x.Miktar);

					if (miktar != satir.Miktar)
					{
						degisiklikler.Add($"{satir.Id}: {satir.Miktar} => {miktar}");
						malCikisFisiManager.MiktarDegistir(i, miktar);
					}
				}

				// Called for every slip, even when no change was logged.
				_selnotia.MalCikisFisiDb.EkleGuncelleSil(malCikisFisi);

				if (degisiklikler.Count == 0)
					_logger?.LogDebug($"{malCikisFisi.Id} idli mal çıkış fişi için değişiklik yapılmadı");
				else
					_logger?.LogDebug($"{malCikisFisi.Id} idli mal çıkış fişi için yapılan değişiklikler: {string.Join(", ", degisiklikler)}");
			}
		}

		/// <summary>
		/// Çıkış izleme numarası veya seri/lot numaralarının olduğu
		/// satırların bölünmesi işlemini yapar
		/// </summary>
		public MalCikisFisi SeriLotSatirlariniAyir(MalCikisFisi malCikisFisi, int kullaniciId)
		{
			// Splits each material line until it carries at most one serial/lot. The slip is
			// returned as the manager holds it.
			MalCikisFisiManager malCikisFisiManager = new(_selnotia, malCikisFisi, false, kullaniciId);

			for (int i = 0; i < malCikisFisi.Satirlar.Count; i++)
			{
				MalCikisFisSatiri satir = malCikisFisi.Satirlar[i];

				if (satir.Tur != MalCikisFisSatiriTuru.Malzeme)
					continue;

				// Always takes the second entry, so each pass moves one lot to a new line.
				// Example: lots A(2), B(3), C(5) give one line for B with 3 and one for C with 5,
				// and the original keeps A.
				while (satir.SeriLotlar.Count > 1)
				{
					// Satır, ikinci seri/lot miktarı kadar bölünür
					MalCikisFisSatiriSeriLot seriLot = satir.SeriLotlar[1];

					MalCikisFisSatiri bolunenSatir = malCikisFisiManager.SatirAyir(i, seriLot.Miktar);

					// A blank tracking number leaves the new line's CikisIzlemeNumarasi and
					// HareketOzelKodu2 as SatirAyir set them.
					if (!string.IsNullOrWhiteSpace(seriLot.CikisIzlemeNumarasi))
					{
						bolunenSatir.CikisIzlemeNumarasi = seriLot.CikisIzlemeNumarasi;
						bolunenSatir.HareketOzelKodu2 = seriLot.CikisIzlemeNumarasi;
					}

					// Moving the lot shrinks the original list, so the while loop ends once only
					// one lot remains.
					satir.SeriLotlar.Remove(seriLot);
					bolunenSatir.SeriLotlar.Add(seriLot);
				}

				// Kalan satır için çıkış izleme numarası ayarlanır
				if (satir.SeriLotlar.Count > 0)
				{
					// The one remaining lot's tracking number is copied to the original line, in
					// the same way as for the split lines.
					MalCikisFisSatiriSeriLot seriLot = satir.SeriLotlar[0];

					if (!string.IsNullOrWhiteSpace(seriLot.CikisIzlemeNumarasi))
					{
						satir.CikisIzlemeNumarasi = seriLot.CikisIzlemeNumarasi;
						satir.HareketOzelKodu2 = seriLot.CikisIzlemeNumarasi;
					}
				}
			}

			return malCikisFisiManager.Get();
		}
	}
}
