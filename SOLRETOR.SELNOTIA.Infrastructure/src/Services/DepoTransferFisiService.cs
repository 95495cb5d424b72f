/*
 * Builds, deletes, posts and reverses warehouse transfer slips, keeping the local slip, the ERP
 * stock slip and VELNONIX planned serial/lot records in step. A new slip is assembled in memory
 * from user and system parameters plus ERP warehouse, workplace and carrier data. Posting
 * validates a slip, can split multi-lot lines, converts it into an ERP stock slip, writes the ERP
 * references back and then adds consumption records to VELNONIX productions. The batch method
 * gives each posting its own ERP transaction, and VELNONIX additions are compensated when the
 * later local save fails. Reversal removes those planned records before deleting the ERP slip and
 * clearing the local links.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.Logo;
using SOLRETOR.Logo.Core.Text;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Services;
using SOLRETOR.Logo.Views;
using SOLRETOR.SELNOTIA.ApplicationCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;
using SOLRETOR.SELNOTIA.Infrastructure.Converters;
using SOLRETOR.SELNOTIA.Infrastructure.Managers;
using SOLRETOR.SELNOTIA.Infrastructure.Repositories;
using SOLRETOR.SELNOTIA.Infrastructure.Validators;
using SOLRETOR.VELNONIX.API.SDK;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System.Net.Http;

namespace SOLRETOR.SELNOTIA.Infrastructure.Services;

public class DepoTransferFisiService
{
	/// <summary>
	/// Unit of work through which every method reaches local repositories, ERP contexts,
	/// parameters, transactions and the other services.
	/// </summary>
	private readonly SELNOTIAUnitOfWork _selnotia;
	private readonly ILogger<DepoTransferFisiService> _logger;

	public DepoTransferFisiService(SELNOTIAUnitOfWork selnotia, ILoggerFactory loggerFactory)
	{
		_selnotia = selnotia;
		_logger = loggerFactory.CreateLogger<DepoTransferFisiService>();
	}

	/// <summary>
	/// Builds an unsaved slip in memory; nothing is written here, so the caller decides when to
	/// persist it.
	/// </summary>
	public DepoTransferFisi YeniFisOlustur(string erpVeritabani, short firmaNo, short donemNo, int kullaniciId, short girisAmbarNo, short cikisAmbarNo)
	{
		var kullaniciParametreleri = _selnotia.KullaniciParametreleriniAl(kullaniciId);
		var parametreler = _selnotia.SistemParametreleriniAl(erpVeritabani, firmaNo, donemNo);

		// GetValueOrDefault turns a missing default carrier into 0; when no agent has that
		// reference, tasiyici stays null and the slip gets a null carrier id and an empty carrier
		// code.
		var tasiyici = _selnotia.GetERPContext(erpVeritabani).SHPAGENT.Bul().FirstOrDefault(x => x.LOGICALREF == parametreler.IrsaliyeTasiyiciVarsayilan.GetValueOrDefault());
		var isyerleri = _selnotia.GetERPContext(erpVeritabani).CAPIDIV.FirmaNoIleBul(firmaNo);
		var ambarlar = _selnotia.GetERPContext(erpVeritabani).CAPIWHOUSE.FirmaNoIleBul(firmaNo);
		var girisAmbar = ambarlar.FirstOrDefault(x => x.NR == girisAmbarNo) ?? throw new InvalidOperationException($"Giriş ambarı bulunamadı. Ambar No: {girisAmbarNo}. Ambar parametrelerini kontrol ediniz");
		var cikisAmbar = ambarlar.FirstOrDefault(x => x.NR == cikisAmbarNo) ?? throw new InvalidOperationException($"Çıkış ambarı bulunamadı. Ambar No: {cikisAmbarNo}. Ambar parametrelerini kontrol ediniz");
		// First throws InvalidOperationException when no workplace of the firm has the warehouse's
		// division number, without the descriptive message the warehouse lookups above give.
		var girisIsyeri = isyerleri.First(x => x.NR == girisAmbar.DIVISNR);
		var cikisIsyeri = isyerleri.First(x => x.NR == cikisAmbar.DIVISNR);

		// Users whose parameters require approval get a pending slip; others start approved. The
		// number is "DT" plus the creation time to the second, so two slips created in the same
		// second share a number. A line-currency value not listed in the switch throws
		// NotImplementedException.
		var fis = new DepoTransferFisi
		{
			ERPVeritabani = erpVeritabani,
			FirmaNo = firmaNo,
			DonemNo = donemNo,
			FisTarihi = DateTime.Now,
			Durum = kullaniciParametreleri.DepoTransferFisiOnaylansin ? DepoTransferFisiDurumu.Beklemede : DepoTransferFisiDurumu.Onaylandi,
			FisNo = "DT" + DateTime.Now.ToString("yyMMddHHmmss"),
			OnayYapilsin = kullaniciParametreleri.DepoTransferFisiOnaylansin,
			Islem = kullaniciParametreleri.DepoTransferFisiVarsayilanIslemTuru,

			GirisIsyeriNo = girisIsyeri.NR,
			GirisIsyeriAdi = girisIsyeri.NAME,
			GirisAmbarNo = girisAmbar.NR,
			GirisAmbarAdi = girisAmbar.NAME,

			CikisIsyeriNo = cikisIsyeri.NR,
			CikisIsyeriAdi = cikisIsyeri.NAME,
			CikisAmbarNo = cikisAmbar.NR,
			CikisAmbarAdi = cikisAmbar.NAME,

			DovizTuruSatirlar = parametreler.ParaBirimi,
			DovizTuruGenel = parametreler.ParaBirimi switch
			{
				DovizTuruSatirlar.YerelParaBirimi => DovizTuruGenel.YerelParaBirimi,
				DovizTuruSatirlar.RaporlamaDovizi => DovizTuruGenel.RaporlamaDovizi,
				DovizTuruSatirlar.IslemDovizi => DovizTuruGenel.YerelParaBirimi,
				DovizTuruSatirlar.EURO => DovizTuruGenel.IslemDovizi,
				_ => throw new NotImplementedException($"{parametreler.ParaBirimi} satır döviz türü tanımlı değil"),
			},

			SELNOTIAStokYeriKontrolTuru = parametreler.VarsayilanSELNOTIAStokYeriKontrolTuru,

			TasiyiciId = tasiyici?.LOGICALREF,
			TasiyiciKodu = tasiyici?.CODE ?? string.Empty,
		};

		return fis;
	}

	/// <summary>
	/// Refuses deletion when SilmeHatalariniAl reports any error, joining the messages one per
	/// line; otherwise deletes inside a local transaction that is rolled back and rethrown on any
	/// failure. Returns the loaded slip after deletion.
	/// </summary>
	public async Task<DepoTransferFisi> SilAtmAsync(int id)
	{
		var fis = _selnotia.DepoTransferFisiDb.IdIleBul(id) ?? throw new InvalidOperationException("Fiş bulunamadı");
		var hatalar = SilmeHatalariniAl(fis);

		if (hatalar.Count > 0)
		{
			throw new InvalidOperationException(string.Join(Environment.NewLine, hatalar));
		}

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
	/// The only rule checked is that a slip already posted to ERP cannot be deleted; an empty list
	/// means deletion is allowed.
	/// </summary>
	public List<string> SilmeHatalariniAl(DepoTransferFisi fis)
	{
		var hatalar = new List<string>();

		if (fis.ERPStokFisiIslendi)
		{
			hatalar.Add("Fiş işlendiği için silinemez");
		}

		return hatalar;
	}

	/// <summary>
	/// Opens no transaction itself and relies on the caller's. Linked quality-control entries are
	/// removed and saved first, so they are gone before the slip row is removed.
	/// </summary>
	public async Task SilTxAsync(DepoTransferFisi fis)
	{
		var baglantiliGirisBaglantilari = _selnotia.KaliteKontrolFormGirisiBaglantiDb.DepoTransferFisiIdIleBul(fis.Id);
		_selnotia.ServiceContext.KaliteKontrolFormGirisiService.BaglantiliGirisleriSilTx(baglantiliGirisBaglantilari);
		await _selnotia.SaveChangesAsync();

		_selnotia.DepoTransferFisiDb.Sil(fis);
		await _selnotia.SaveChangesAsync();
	}

	/// <summary>
	/// Posts each id in order and returns success and failure counts with one message per slip.
	/// InvalidOperationException messages reach the result text; any other exception gets only a
	/// generic message plus the log entry.
	/// </summary>
	public async Task<TopluIslemSonuc> ERPStokFisleriniIsleAsync(int[] idler, int kullaniciId)
	{
		var sonuc = new TopluIslemSonuc();

		foreach (var id in idler)
		{
			var fis = _selnotia.DepoTransferFisiDb.IdIleBul(id);

			if (fis == null)
			{
				throw new InvalidOperationException($"Depo transfer fişi bulunamadı. Id: {id}");
			}

			var sistemParametreleri = _selnotia.SistemParametreleriniAl(fis);
			var logoContext = _selnotia.GetERPContext(fis.ERPVeritabani);

			// Each slip gets its own ERP transaction, so one failure rolls back only that slip,
			// its tracked local changes are discarded, and the batch continues. A missing id still
			// aborts the whole batch before its transaction starts.
			try
			{
				logoContext.Database.BeginTransaction();
				var stokFisi = await ERPStokFisiniIsleAsync(fis, logoContext, kullaniciId);
				logoContext.Database.CommitTransaction();
				sonuc.BasariliAdet++;
				sonuc.Mesajlar.Add($"{fis.FisNo} (#{fis.Id}) numaralı fiş başarı ile işlendi");

				// The object-service update runs on the thread pool after the commit without being
				// awaited, so its outcome does not change the counts or messages.
				if (sistemParametreleri.ObjectServiceKullan)
				{
					_ = Task.Run(() => _selnotia.ServiceContext.LObjectService.MalzemeYonetimFisiGuncelleAsync(fis.FirmaNo, fis.DonemNo, stokFisi.LOGICALREF, sistemParametreleri));
				}
			}
			catch (InvalidOperationException ex)
			{
				_logger.LogError(ex, "{FisNo} (#{FisId}) numaralı fiş işleme başarısız oldu: {HataMesaji}", fis.FisNo, fis.Id, ex.Message);
				logoContext.Database.RollbackTransaction();
				// Discards the tracked local changes made while posting this slip, such as the
				// posted flags, which were set before the ERP rollback.
				_selnotia.DegisiklikleriGeriAl();
				sonuc.BasarisizAdet++;
				sonuc.Mesajlar.Add($"{fis.FisNo} (#{fis.Id}) numaralı fiş işleme başarısız oldu: {ex.Message}");
			}
			catch (Exception ex)
			{
				_logger.LogError(ex, "{FisNo} (#{FisId}) numaralı fiş işleme başarısız oldu", fis.FisNo, fis.Id);
				logoContext.Database.RollbackTransaction();
				_selnotia.DegisiklikleriGeriAl();
				sonuc.BasarisizAdet++;
				sonuc.Mesajlar.Add($"{fis.FisNo} (#{fis.Id}) numaralı fiş işleme başarısız oldu");
			}
			finally
			{
				// Ends the ERP transaction on every path, after either commit or rollback.
				logoContext.Database.EndTransaction();
			}
		}

		return sonuc;
	}

	/// <summary>
	/// Must run inside an ERP transaction opened by the caller: the local save at the end happens
	/// before the caller commits, so a failed local save rolls back the ERP slip too.
	/// Already-posted slips, and slips needing approval that lack entry or exit approval, are
	/// refused.
	/// </summary>
	public async Task<LG_FFF_PP_STFICHE> ERPStokFisiniIsleAsync(DepoTransferFisi fis, LogoContext logoContext, int kullaniciId)
	{
		var sistemParametreleri = _selnotia.SistemParametreleriniAl(fis);
		var kullaniciParametreleri = _selnotia.KullaniciParametreleriniAl(kullaniciId);

		if (fis.ERPStokFisiIslendi)
		{
			throw new InvalidOperationException($"{fis.FisNo} (#{fis.Id}) numaralı fiş zaten işlendiği için işlem yapılmadı");
		}

		if (fis.OnayYapilsin)
		{
			if (!fis.GirisOnayi || !fis.CikisOnayi)
			{
				throw new InvalidOperationException($"{fis.FisNo} (#{fis.Id}) numaralı fiş onaylanmadığı için işlem yapılmadı");
			}
		}

		// Replaces the slip's own line list with the lines of positive quantity, so validation and
		// conversion both see only those lines.
		fis.Satirlar = fis.Satirlar
			.Where(satir => satir.Miktar > 0)
			.ToList();

		var modelValidationResult = new DepoTransferFisiValidator(_selnotia, fis, kullaniciId).FisIsleIslemiHatalariniAl();

		if (modelValidationResult.Count > 0)
		{
			throw new InvalidOperationException($"{fis.FisNo} (#{fis.Id}) numaralı fiş işlenemez. " + string.Join(". ", modelValidationResult));
		}

		var periodLogoContext = logoContext.GetFirmContext(fis.FirmaNo);
		var periodContext = periodLogoContext.GetPeriodContext(fis.DonemNo);
		var periodServiceContext = new PeriodServiceContext(periodContext);

		// A SubeDb record is looked up only when a customer account is set; e-despatch is used
		// only when the firm is an e-despatch taxpayer and such a record exists for the account
		// and entry warehouse.
		var cariEIrsaliyeMukellefi = fis.CariId > 0 ? _selnotia.SubeDb.CariIdVeAmbarIleBul(fis.ERPVeritabani, fis.FirmaNo, fis.CariId, fis.GirisAmbarNo) : null;
		var eIrsaliyeKullan = sistemParametreleri.FirmaEIrsaliyeMukellefi && cariEIrsaliyeMukellefi != null;
		var eIrsaliyeMukellefi = false;
		L_LDOCNUM? eIrsaliyeSablon = null;

		if (eIrsaliyeKullan)
		{
			// A user template above zero wins over the system one; for example user 0 and system 7
			// gives 7, while no value or 0 in both throws.
			var eIrsaliyeSablonuId = kullaniciParametreleri.EIrsaliyeSablonu > 0 ? kullaniciParametreleri.EIrsaliyeSablonu : sistemParametreleri.EIrsaliyeSablonu;

			if (!eIrsaliyeSablonuId.HasValue || eIrsaliyeSablonuId == 0)
			{
				throw new InvalidOperationException($"{fis.FisNo} (#{fis.Id}) numaralı fiş için ayarlardan e-irsaliye şablonu seçilmesi gerekiyor.");
			}

			// ACCEPTEDESP equal to 1 marks the receiving account itself as an e-despatch taxpayer
			// for the converter; First throws if the chosen template id is not among the firm's
			// templates.
			eIrsaliyeMukellefi = periodLogoContext.CLCARD.IdIleBul(fis.CariId).ACCEPTEDESP == 1;
			eIrsaliyeSablon = logoContext.LDOCNUM.EIrsaliyeSablonBul(fis.FirmaNo).First(x => x.LOGICALREF == eIrsaliyeSablonuId.Value);
		}

		// Collected from the original slip before any splitting; the serial/lot objects in these
		// lists are the keys later looked up in the converter's entry-movement map.
		var uretimSarfSatirlari = UretimSarfSatirlariniAl(fis);
		var depoTransferFisi = fis;

		// With this parameter on, lines holding several serial/lot records are split so each
		// converted line carries one; otherwise the slip is converted as is.
		if (sistemParametreleri.DepoTransferFisiIslerkenIzlemeSatirlariniAyir)
		{
			depoTransferFisi = SeriLotSatirlariniAyir(fis, kullaniciId);
		}

		var converterResult = DepoTranseferiStokFisi.StokFisiOlustur(depoTransferFisi, eIrsaliyeKullan, eIrsaliyeMukellefi, kullaniciParametreleri);
		var stokFisi = converterResult.AmbarTransferFisi;

		if (eIrsaliyeSablon != null)
		{
			// With a template, the ERP slip number continues from the template's last assigned
			// number instead of the converter's.
			stokFisi.FICHENO = new TextHelper().IncrementText(eIrsaliyeSablon.LASTASGND);
		}

		// The write-back below reads LOGICALREF values from the slip and its serial/lot movements
		// after this call.
		periodServiceContext.StokFisi.Ekle(stokFisi, eIrsaliyeSablon?.LOGICALREF);

		fis.EIrsaliye = eIrsaliyeKullan;
		fis.ERPStokFisiIslendi = true;
		fis.Durum = DepoTransferFisiDurumu.Onaylandi;
		fis.StokFisiERPId = stokFisi.LOGICALREF;
		fis.ERPStokFisiNo = stokFisi.FICHENO;
		fis.KayitStatusu++;

		// Each serial/lot record gets both its exit and entry movement references; the entry map
		// is indexed directly, so a record in the exit map without an entry throws
		// KeyNotFoundException.
		foreach (var (fisSatiriSeriLot, seriLotHareketi) in converterResult.MapDepoTransferFisSatiriSeriLotCikis)
		{
			var seriLotGirisHareketi = converterResult.MapDepoTransferFisSatiriSeriLotGiris[fisSatiriSeriLot];
			fisSatiriSeriLot.AmbarTransferiCikisSeriLotHareketiId = seriLotHareketi.LOGICALREF;
			fisSatiriSeriLot.AmbarTransferiGirisSeriLotHareketiId = seriLotGirisHareketi.LOGICALREF;
			_selnotia.DepoTransferFisSatiriSeriLotDb.Guncelle(fisSatiriSeriLot);
		}

		// Runs after the ERP slip exists because planned records point at its entry movements; the
		// result lists what was added per production for compensation.
		var eklenenPlanlananSeriLotlar = await UretimPlanlananSeriLotlariniEkleAsync(fis, uretimSarfSatirlari, converterResult.MapDepoTransferFisSatiriSeriLotGiris, periodLogoContext);

		// VELNONIX lies outside both transactions, so if the local save fails its additions are
		// undone best-effort before rethrowing.
		try
		{
			_selnotia.DepoTransferFisiDb.Guncelle(fis);
			await _selnotia.SaveChangesAsync();
		}
		catch
		{
			await UretimPlanlananSeriLotEklemeleriniGeriAlAsync(fis, eklenenPlanlananSeriLotlar);
			throw;
		}

		return stokFisi;
	}

	/// <summary>
	/// geriAlmayaZorla skips the checks that the ERP slip still exists and is not an e-despatch, so
	/// a missing ERP slip is tolerated and only the local links are cleared. Unless
	/// malCikisFisiKontrolYapma is set, slips created from a goods-issue slip must be reversed
	/// through it. Opens no transaction of its own.
	/// </summary>
	public async Task ERPStokFisiGeriAlAsync(int id, bool geriAlmayaZorla, PeriodContext periodContext, bool malCikisFisiKontrolYapma = false)
	{
		var depoTransferFisi = _selnotia.DepoTransferFisiDb.IdIleBul(id);

		if (depoTransferFisi == null)
		{
			throw new InvalidOperationException("Fiş bulunamadı");
		}

		if (!depoTransferFisi.ERPStokFisiIslendi)
		{
			throw new InvalidOperationException("Fiş işlenmiş durumda olmadığı için işlem yapılmadı");
		}

		if (depoTransferFisi.StokFisiERPId == null)
		{
			throw new InvalidOperationException("ERP fiş referansı bulunamadı");
		}

		if (!malCikisFisiKontrolYapma && depoTransferFisi.MalCikisFisiId != null)
		{
			var malCikisFisi = _selnotia.MalCikisFisiDb.IdIleBul(depoTransferFisi.MalCikisFisiId.Value);
			throw new InvalidOperationException(depoTransferFisi.FisNo + " numarali Depo Transfer Fişi, Mal Çıkış Fişi’ne bağlı olarak oluşturulduğundan, ERP'den geri alma işlemi Mal Çıkış Fişi üzerinden yapılmalıdır. (Mal Çıkış Fişi No: " + malCikisFisi.FisNo + ")");
		}

		var stfiche = periodContext.STFICHE.IdIleBul(depoTransferFisi.StokFisiERPId.Value);

		if (!geriAlmayaZorla)
		{
			if (stfiche == null)
			{
				throw new ERPFicheNotFoundException("Stok fişi bulunamadı", depoTransferFisi.StokFisiERPId.Value);
			}

			if (depoTransferFisi.EIrsaliye)
			{
				throw new InvalidOperationException("E-İrsaliye fişi geri alınamaz");
			}
		}

		// Planned records are removed in VELNONIX before the ERP slip is deleted, so a refusal from a
		// processed production leaves the ERP slip in place.
		await UretimPlanlananSeriLotlariniSilAsync(depoTransferFisi);

		if (stfiche != null)
		{
			periodContext.STFICHE.Sil(depoTransferFisi.StokFisiERPId.Value);
		}

		// Resets every serial/lot movement reference to 0, which
		// UretimPlanlananSeriLotlariniSilAsync treats as having no entry movement on a later
		// reversal.
		depoTransferFisi.StokFisiERPId = null;
		depoTransferFisi.ERPStokFisiNo = string.Empty;
		depoTransferFisi.ERPStokFisiIslendi = false;
		depoTransferFisi.KayitStatusu++;

		foreach (var satir in depoTransferFisi.Satirlar)
		{
			foreach (var seriLot in satir.SeriLotlar)
			{
				seriLot.AmbarTransferiCikisSeriLotHareketiId = 0;
				seriLot.AmbarTransferiGirisSeriLotHareketiId = 0;
				_selnotia.DepoTransferFisSatiriSeriLotDb.Guncelle(seriLot);
			}
		}

		_selnotia.DepoTransferFisiDb.Guncelle(depoTransferFisi);
		await _selnotia.SaveChangesAsync();
	}

	/// <summary>
	/// For each line, every serial/lot after the first is split into a new line via the manager
	/// with that record's quantity, so a line with three records ends as three lines. A tracking
	/// number, when present, is copied to the line and its HareketOzelKodu2. Returns the manager's
	/// slip, which may be another object than the argument.
	/// </summary>
	public DepoTransferFisi SeriLotSatirlariniAyir(DepoTransferFisi depoTransferFisi, int kullaniciId)
	{
		var manager = new DepoTransferFisiManager(_selnotia, null, depoTransferFisi, false, kullaniciId);

		for (var i = 0; i < depoTransferFisi.Satirlar.Count; i++)
		{
			var satir = depoTransferFisi.Satirlar[i];

			// Always takes index 1 until one record remains, so records move in order and the
			// first stays on the original line.
			while (satir.SeriLotlar.Count > 1)
			{
				var seriLot = satir.SeriLotlar[1];
				var yeniSatir = manager.SatirAyir(i, seriLot.Miktar);
				if (!string.IsNullOrWhiteSpace(seriLot.GirisCikisIzlemeNumarasi))
				{
					yeniSatir.GirisCikisIzlemeNumarasi = seriLot.GirisCikisIzlemeNumarasi;
					yeniSatir.HareketOzelKodu2 = seriLot.GirisCikisIzlemeNumarasi;
				}
				satir.SeriLotlar.Remove(seriLot);
				yeniSatir.SeriLotlar.Add(seriLot);
			}

			if (satir.SeriLotlar.Count > 0)
			{
				var seriLot = satir.SeriLotlar[0];
				if (!string.IsNullOrWhiteSpace(seriLot.GirisCikisIzlemeNumarasi))
				{
					satir.GirisCikisIzlemeNumarasi = seriLot.GirisCikisIzlemeNumarasi;
					satir.HareketOzelKodu2 = seriLot.GirisCikisIzlemeNumarasi;
				}
			}
		}

		return manager.Get();
	}

	/// <summary>
	/// Keeps lines linked to production consumptions that have at least one serial/lot with
	/// SeriLotId above 0, pairing each with only those records; records with id 0 are left out of
	/// planning.
	/// </summary>
	private static List<UretimSarfSatiri> UretimSarfSatirlariniAl(DepoTransferFisi fis)
	{
		return fis
			.Satirlar
			.Where(x => x.UretimSarflar.Count > 0 && x.SeriLotlar.Any(y => y.SeriLotId > 0))
			.Select(x => new UretimSarfSatiri(x, x.SeriLotlar.Where(y => y.SeriLotId > 0).ToList()))
			.ToList();
	}

	/// <summary>
	/// Distributes each line's serial/lot quantities over its consumptions ordered by Id, converts
	/// each share into the consumption's unit and appends the records to each production's planned
	/// list. Returns production id mapped to the source entry-movement ids added, which the
	/// compensation uses.
	/// </summary>
	private async Task<Dictionary<int, HashSet<int>>> UretimPlanlananSeriLotlariniEkleAsync(DepoTransferFisi fis, List<UretimSarfSatiri> uretimSarfSatirlari, Dictionary<DepoTransferiFisSatiriSeriLot, LG_FFF_PP_SLTRANS> girisSeriLotHareketleri, FirmContext firmContext)
	{
		var eklenenler = new Dictionary<int, HashSet<int>>();

		if (uretimSarfSatirlari.Count == 0)
		{
			return eklenenler;
		}

		var velnonix = _selnotia.GetVELNONIXApiClientOrDefault(fis.ERPVeritabani, fis.FirmaNo, fis.DonemNo) ?? throw new InvalidOperationException("Üretim sarfına bağlı satırlar bulunduğu için VELNONIX ayarları yapılmalıdır");
		var uretimSarflari = new Dictionary<int, UretimSarf>();
		List<SeriLotPlanlanan> planlanacaklar = [];

		foreach (var (satir, seriLotlar) in uretimSarfSatirlari)
		{
			var uretimSarflarSirali = satir.UretimSarflar.OrderBy(x => x.Id).ToList();
			// Factor of the line's own unit; each share is converted with it and then with the
			// consumption unit's factor, so a line in one unit can feed consumptions in another.
			var malzemeBirimCarpani = firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(satir.MalzemeId, satir.BirimId) ?? throw new InvalidOperationException($"Birim çarpanı bulunamadı. Malzeme Id: {satir.MalzemeId}, Birim Id: {satir.BirimId}");
			var dagitimlar = SeriLotMiktarlariniSarflaraDagit(seriLotlar.Select(x => x.Miktar).ToList(), uretimSarflarSirali.Select(x => x.Miktar).ToList());

			foreach (var (seriLotIndis, uretimSarfIndis, miktar) in dagitimlar)
			{
				var seriLot = seriLotlar[seriLotIndis];

				if (!girisSeriLotHareketleri.TryGetValue(seriLot, out var seriLotGirisHareketi))
				{
					throw new InvalidOperationException($"'{satir.MalzemeKodu}' kodlu malzemenin '{seriLot.SeriLotKodu}' seri/lot kaydına ait giriş hareketi bulunamadı");
				}

				var uretimSarf = await UretimSarfBulAsync(velnonix, uretimSarflari, uretimSarflarSirali[uretimSarfIndis].UretimSarfId);
				var birimCarpani = firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(satir.MalzemeId, uretimSarf.BirimId) ?? throw new InvalidOperationException($"Birim çarpanı bulunamadı. Malzeme Id: {satir.MalzemeId}, Birim Id: {uretimSarf.BirimId}");
				var sarfMiktari = birimCarpani.AltBirimMiktariniHesapla(malzemeBirimCarpani.AnaBirimMiktariniHesapla(miktar));

				planlanacaklar.Add(new SeriLotPlanlanan
				{
					KayitTuru = UretimSeriLotKayitTuru.Sarf,
					UretimId = uretimSarf.UretimId,
					UretimSarfId = uretimSarf.Id,
					MalzemeId = seriLot.MalzemeId,
					SeriLotTuru = (SeriNoLotTuru)(int)seriLot.SeriLotTuru,
					SeriLotId = seriLot.SeriLotId,
					SeriLotKodu = seriLot.SeriLotKodu,
					BirimId = uretimSarf.BirimId,
					SonKullanmaTarihi = seriLot.SonKullanmaTarihi,
					AmbarNo = satir.GirisAmbarNo,
					KaynakSeriLotHareketiId = seriLotGirisHareketi.LOGICALREF,
					KaynakStokFisSatiriId = seriLotGirisHareketi.STTRANSREF,
					Miktar = sarfMiktari,
					KalanMiktar = sarfMiktari,
				});
			}
		}

		// On any failure, the productions already saved in this loop are undone before rethrowing.
		try
		{
			// Productions whose ERP slips are already posted are skipped with a warning and not
			// recorded. Each save writes the production's whole planned list, the fetched records
			// plus this group.
			foreach (var grup in planlanacaklar.GroupBy(x => x.UretimId))
			{
				if (!await UretimPlanlamayaUygunMuAsync(velnonix, grup.Key, fis))
				{
					continue;
				}

				await VELNONIXIstegiYapAsync(grup.Key, async () =>
				{
					var seriLotlar = await velnonix.UretimPlanlananSeriLotlarAsync(grup.Key, null);
					seriLotlar.AddRange(grup);
					await velnonix.UretimPlanlananSeriLotlarKaydetAsync(grup.Key, seriLotlar);
				});

				// Recorded only after the save succeeds, so a production whose save failed is not
				// compensated.
				eklenenler[grup.Key] = grup.Select(x => x.KaynakSeriLotHareketiId).ToHashSet();
			}
		}
		catch
		{
			await UretimPlanlananSeriLotEklemeleriniGeriAlAsync(fis, eklenenler);
			throw;
		}

		return eklenenler;
	}

	/// <summary>
	/// Best-effort compensation: failures are logged per production and never thrown, so the
	/// original exception reaches the caller. If no VELNONIX client is configured, nothing is undone.
	/// </summary>
	private async Task UretimPlanlananSeriLotEklemeleriniGeriAlAsync(DepoTransferFisi fis, Dictionary<int, HashSet<int>> eklenenler)
	{
		if (eklenenler.Count == 0)
		{
			return;
		}

		var velnonix = _selnotia.GetVELNONIXApiClientOrDefault(fis.ERPVeritabani, fis.FirmaNo, fis.DonemNo);

		if (velnonix == null)
		{
			return;
		}

		foreach (var (uretimId, hareketIdleri) in eklenenler)
		{
			try
			{
				var seriLotlar = await velnonix.UretimPlanlananSeriLotlarAsync(uretimId, null);

				// Removes only consumption records whose source movement was added for this
				// production, so records from other slips stay; saves only when something was
				// removed.
				if (seriLotlar.RemoveAll(x => x.KayitTuru == UretimSeriLotKayitTuru.Sarf && hareketIdleri.Contains(x.KaynakSeriLotHareketiId)) > 0)
				{
					await velnonix.UretimPlanlananSeriLotlarKaydetAsync(uretimId, seriLotlar);
				}
			}
			catch (Exception ex)
			{
				_logger.LogError(ex, "{FisNo} (#{FisId}) numaralı depo transfer fişi için #{UretimId} numaralı üretime eklenen planlanan seri/lot kayıtları geri alınamadı", fis.FisNo, fis.Id, uretimId);
			}
		}
	}

	/// <summary>
	/// Greedy split of serial/lot quantities over consumption quantities in order: each consumption
	/// takes up to what it still needs and the last takes whatever remains, even beyond its
	/// quantity. Example: lots [5, 3] and consumptions [4, 2] give (0,0,4), (0,1,1), (1,1,3), so
	/// the last gets 4 against 2. No consumptions gives an empty list.
	/// </summary>
	public static List<(int SeriLotIndis, int UretimSarfIndis, double Miktar)> SeriLotMiktarlariniSarflaraDagit(List<double> seriLotMiktarlari, List<double> sarfMiktarlari)
	{
		var dagitimlar = new List<(int SeriLotIndis, int UretimSarfIndis, double Miktar)>();

		if (sarfMiktarlari.Count == 0)
		{
			return dagitimlar;
		}

		var kalanSarfMiktarlari = sarfMiktarlari.ToList();

		for (var seriLotIndis = 0; seriLotIndis < seriLotMiktarlari.Count; seriLotIndis++)
		{
			var kalanSeriLotMiktari = seriLotMiktarlari[seriLotIndis];

			// Remainders at or below 0.000001 count as fully distributed, so floating rounding
			// does not produce tiny shares.
			for (var uretimSarfIndis = 0; uretimSarfIndis < kalanSarfMiktarlari.Count && kalanSeriLotMiktari > 0.000001; uretimSarfIndis++)
			{
				// Max(0, …) keeps an over-filled consumption from yielding a negative share; zero
				// shares are skipped by the check below.
				var dagitilacakMiktar = uretimSarfIndis == kalanSarfMiktarlari.Count - 1 ? kalanSeriLotMiktari : Math.Min(kalanSeriLotMiktari, Math.Max(0, kalanSarfMiktarlari[uretimSarfIndis]));

				if (dagitilacakMiktar <= 0)
				{
					continue;
				}

				kalanSarfMiktarlari[uretimSarfIndis] -= dagitilacakMiktar;
				kalanSeriLotMiktari -= dagitilacakMiktar;
				dagitimlar.Add((seriLotIndis, uretimSarfIndis, dagitilacakMiktar));
			}
		}

		return dagitimlar;
	}

	/// <summary>
	/// Removes the consumption records this slip added, matched by consumption id and by the slip's
	/// entry movements. All productions are checked before any save, so if one has posted ERP slips
	/// the method throws and no production is changed. Returns early when the slip has no
	/// consumption links or no recorded entry movements.
	/// </summary>
	private async Task UretimPlanlananSeriLotlariniSilAsync(DepoTransferFisi fis)
	{
		var uretimSarfSatirlari = fis.Satirlar.SelectMany(x => x.UretimSarflar).ToList();
		var girisSeriLotHareketiIdleri = fis.Satirlar.SelectMany(x => x.SeriLotlar).Where(x => x.AmbarTransferiGirisSeriLotHareketiId > 0).Select(x => x.AmbarTransferiGirisSeriLotHareketiId).ToHashSet();

		if (uretimSarfSatirlari.Count == 0 || girisSeriLotHareketiIdleri.Count == 0)
		{
			return;
		}

		var velnonix = _selnotia.GetVELNONIXApiClientOrDefault(fis.ERPVeritabani, fis.FirmaNo, fis.DonemNo) ?? throw new InvalidOperationException("Üretim sarfına bağlı satırlar bulunduğu için VELNONIX ayarları yapılmalıdır");
		var kaydedilecekler = new List<(int UretimId, List<SeriLotPlanlanan> SeriLotlar)>();

		foreach (var grup in uretimSarfSatirlari.GroupBy(x => x.UretimId))
		{
			var uretimSarfIdleri = grup.Select(x => x.UretimSarfId).ToHashSet();
			var seriLotlar = await VELNONIXIstegiYapAsync(grup.Key, () => velnonix.UretimPlanlananSeriLotlarAsync(grup.Key, null));

			// A production with no matching records needs no save and is not checked for posted
			// ERP slips.
			if (seriLotlar.RemoveAll(x => x.KayitTuru == UretimSeriLotKayitTuru.Sarf && x.UretimSarfId != null && uretimSarfIdleri.Contains(x.UretimSarfId.Value) && girisSeriLotHareketiIdleri.Contains(x.KaynakSeriLotHareketiId)) == 0)
			{
				continue;
			}

			var uretim = await VELNONIXIstegiYapAsync(grup.Key, () => velnonix.UretimAsync(grup.Key)) ?? throw new InvalidOperationException($"Üretim bilgisi bulunamadı. Id: {grup.Key}");

			if (uretim.ERPFisiIslendi == 1)
			{
				throw new InvalidOperationException("'" + uretim.UretimNo + "' numaralı üretimin ERP fişleri işlendiği ve bu fişin seri/lot hareketlerini kullandığı için geri alma işlemi yapılamaz");
			}

			kaydedilecekler.Add((grup.Key, seriLotlar));
		}

		foreach (var (uretimId, seriLotlar) in kaydedilecekler)
		{
			await VELNONIXIstegiYapAsync(uretimId, () => velnonix.UretimPlanlananSeriLotlarKaydetAsync(uretimId, seriLotlar));
		}
	}

	/// <summary>
	/// Caches lookups in the dictionary passed in, which lives for one call of
	/// UretimPlanlananSeriLotlariniEkleAsync; error messages from here carry no production id.
	/// </summary>
	private static async Task<UretimSarf> UretimSarfBulAsync(VELNONIXApiClient velnonix, Dictionary<int, UretimSarf> uretimSarflari, int uretimSarfId)
	{
		if (uretimSarflari.TryGetValue(uretimSarfId, out var cachedUretimSarf))
		{
			return cachedUretimSarf;
		}

		var uretimSarf = await VELNONIXIstegiYapAsync(null, () => velnonix.UretimSarfAsync(uretimSarfId)) ?? throw new InvalidOperationException($"Üretim sarf bilgisi bulunamadı. Id: {uretimSarfId}");
		uretimSarflari[uretimSarfId] = uretimSarf;
		return uretimSarf;
	}

	/// <summary>
	/// A missing production throws; one with posted ERP slips returns false so its records are
	/// skipped instead of failing the post.
	/// </summary>
	private async Task<bool> UretimPlanlamayaUygunMuAsync(VELNONIXApiClient velnonix, int uretimId, DepoTransferFisi fis)
	{
		var uretim = await VELNONIXIstegiYapAsync(uretimId, () => velnonix.UretimAsync(uretimId)) ?? throw new InvalidOperationException($"Üretim bilgisi bulunamadı. Id: {uretimId}");

		if (uretim.ERPFisiIslendi == 1)
		{
			_logger.LogWarning("{FisNo} (#{FisId}) numaralı depo transfer fişi için '{UretimNo}' numaralı üretimin ERP fişleri işlendiği için planlanan seri/lot kayıtları güncellenmedi", fis.FisNo, fis.Id, uretim.UretimNo);
			return false;
		}

		return true;
	}

	/// <summary>
	/// Adapts a call with no result to the generic overload by returning null.
	/// </summary>
	private static async Task VELNONIXIstegiYapAsync(int? uretimId, Func<Task> istek)
	{
		await VELNONIXIstegiYapAsync<object?>(uretimId, async () =>
		{
			await istek();
			return null;
		});
	}

	/// <summary>
	/// Converts HttpRequestException into InvalidOperationException carrying the production id, so
	/// the batch loop reports the VELNONIX message to the user; other exceptions pass unchanged.
	/// </summary>
	private static async Task<T> VELNONIXIstegiYapAsync<T>(int? uretimId, Func<Task<T>> istek)
	{
		try
		{
			return await istek();
		}
		catch (HttpRequestException ex)
		{
			throw new InvalidOperationException($"VELNONIX üretim planlanan seri/lot işlemi başarısız oldu. Üretim Id: {uretimId}. {ex.Message}", ex);
		}
	}

	/// <summary>
	/// Pairs a slip line with its serial/lot records that have SeriLotId above 0.
	/// </summary>
	private record UretimSarfSatiri(DepoTransferFisSatiri Satir, List<DepoTransferiFisSatiriSeriLot> SeriLotlar);
}
