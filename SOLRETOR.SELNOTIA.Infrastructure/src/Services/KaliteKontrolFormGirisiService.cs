/*
 * Maps quality-control form entries between entities and DTOs, saves them through a shared unit of
 * work, and keeps a quality-control status on each receipt, issue, shipment-plan or transfer
 * document, or document line, that an entry is linked to. KaydetTxAsync first stores newly
 * attached images in the file store and builds the entity. It then inserts or merges the entity,
 * saves, and calls BaglantiDurumlariniGuncelleTx once per link. Each status updater loads its
 * record, asks SonKayitDurumunuHesapla for the result of the latest entry pointing at that record,
 * and saves immediately. BaglantiliGirisleriSilTx removes links, and deletes an entry outright
 * when none of its links would remain.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.SELNOTIA.ApplicationCore.DTO;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Storage.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Services;

public class KaliteKontrolFormGirisiService
{
	/// <summary>
	/// Supplies every repository and the file store used in this class, and SaveChanges on it
	/// persists the changes staged through those repositories.
	/// </summary>
	private readonly SELNOTIAUnitOfWork _selnotia;
	private readonly ILogger<KaliteKontrolFormGirisiService> _logger;

	/// <summary>
	/// Removes the given links, grouped by their parent entry. If an entry's links are all in the
	/// deletion set, the entry itself is deleted instead of each link. Example: an entry has links
	/// 5 and 6. Passing {5} deletes link 5 only, while passing {5, 6} deletes the entry.
	/// SaveChanges is not called here, so persisting the removals is left to the caller.
	/// </summary>
	public void BaglantiliGirisleriSilTx(List<KaliteKontrolFormGirisiBaglanti> silinecekBaglantilar)
	{
		if (silinecekBaglantilar.Count == 0)
			return;

		// A HashSet keeps the per-link membership checks below constant-time.
		var silinecekBaglantiIdleri = silinecekBaglantilar
			.Select(x => x.Id)
			.ToHashSet();

		// Distinct ensures each parent entry is loaded and processed once even when several of its
		// links are being removed.
		var kaliteKontrolFormGirisiIdleri = silinecekBaglantilar
			.Select(x => x.KaliteKontrolFormGirisiId)
			.Distinct()
			.ToList();

		var kaliteKontrolFormGirisleri = _selnotia.KaliteKontrolFormGirisiDb
			.IdlerIleBul(kaliteKontrolFormGirisiIdleri);

		foreach (var kaliteKontrolFormGirisi in kaliteKontrolFormGirisleri)
		{
			var butunBaglantilariSilinecekMi = kaliteKontrolFormGirisi.Baglantilar
				.All(x => silinecekBaglantiIdleri.Contains(x.Id));

			if (butunBaglantilariSilinecekMi)
			{
				_selnotia.KaliteKontrolFormGirisiDb.Sil(kaliteKontrolFormGirisi);

				continue;
			}

			// ToList copies the matching links first, so Sil does not run while the Baglantilar
			// collection is still being enumerated.
			kaliteKontrolFormGirisi.Baglantilar
				.Where(x => silinecekBaglantiIdleri.Contains(x.Id))
				.ToList()
				.ForEach(_selnotia.KaliteKontrolFormGirisiBaglantiDb.Sil);

		}
	}

	/// <summary>
	/// Each nullable reference on the link is checked on its own, so a link that sets several of
	/// them updates each record. A link with all of them null changes nothing. Every updater calls
	/// SaveChanges itself.
	/// </summary>
	public void BaglantiDurumlariniGuncelleTx(KaliteKontrolFormGirisiBaglanti baglanti)
	{
		if (baglanti.MalKabulFisiId.HasValue)
		{
			MalKabulFisiKaliteKontrolDurumunuGuncelle(baglanti.MalKabulFisiId.Value);
		}

		if (baglanti.MalKabulFisSatiriId.HasValue)
		{
			MalKabulFisSatiriKaliteKontrolDurumunuGuncelle(baglanti.MalKabulFisSatiriId.Value);
		}

		if (baglanti.SevkiyatPlaniFisiId.HasValue)
		{
			SevkiyatPlaniFisiKaliteKontrolDurumunuGuncelle(baglanti.SevkiyatPlaniFisiId.Value);
		}

		if (baglanti.MalCikisFisiId.HasValue)
		{
			MalCikisFisiKaliteKontrolDurumunuGuncelle(baglanti.MalCikisFisiId.Value);
		}

		if (baglanti.MalCikisFisSatiriId.HasValue)
		{
			MalCikisFisSatiriKaliteKontrolDurumunuGuncelle(baglanti.MalCikisFisSatiriId.Value);
		}

		if (baglanti.DepoTransferFisiId.HasValue)
		{
			DepoTransferFisiKaliteKontrolDurumunuGuncelle(baglanti.DepoTransferFisiId.Value);
		}

		if (baglanti.DepoTransferFisSatiriId.HasValue)
		{
			DepoTransferFisSatiriKaliteKontrolDurumunuGuncelle(baglanti.DepoTransferFisSatiriId.Value);
		}
	}

	/// <summary>
	/// Throws when the document does not exist. The document serves both as the firm/period context
	/// and as the record whose latest entry decides the status.
	/// </summary>
	private void MalKabulFisiKaliteKontrolDurumunuGuncelle(int malKabulFisiId)
	{
		var malKabulFisi = _selnotia.MalKabulFisiDb.IdIleBul(malKabulFisiId)
			?? throw new InvalidOperationException($"Mal kabul fişi bulunamadı. Id: {malKabulFisiId}");

		var kaliteKontrolDurumu = SonKayitDurumunuHesapla(malKabulFisi, SonKaliteKontrolFormGirisiKayitTuru.MalKabulFisi, malKabulFisi.Id);

		malKabulFisi.KaliteKontrolDurumu = kaliteKontrolDurumu;

		_selnotia.MalKabulFisiDb.Guncelle(malKabulFisi);

		_selnotia.SaveChanges();
	}

	/// <summary>
	/// The header document is loaded only to supply the firm/period context. The lookup key is the
	/// line's own Id with the line kind. A missing line or a missing header throws.
	/// </summary>
	private void MalKabulFisSatiriKaliteKontrolDurumunuGuncelle(int malKabulFisSatiriId)
	{
		var malKabulFisSatiri = _selnotia.MalKabulFisSatiriDb.IdIleBul(malKabulFisSatiriId)
			?? throw new InvalidOperationException($"Mal kabul fiş satırı bulunamadı. Id: {malKabulFisSatiriId}");

		var malKabulFisi = _selnotia.MalKabulFisiDb.IdIleBul(malKabulFisSatiri.FisId)
			?? throw new InvalidOperationException($"Mal kabul fişi bulunamadı. Id: {malKabulFisSatiri.FisId}");

		var kaliteKontrolDurumu = SonKayitDurumunuHesapla(malKabulFisi, SonKaliteKontrolFormGirisiKayitTuru.MalKabulFisSatiri, malKabulFisSatiri.Id);

		malKabulFisSatiri.KaliteKontrolDurumu = kaliteKontrolDurumu;

		_selnotia.MalKabulFisSatiriDb.Guncelle(malKabulFisSatiri);

		_selnotia.SaveChanges();
	}

	/// <summary>
	/// Same pattern as the receipt document: load or throw, derive the status from the latest entry
	/// for this record, then save.
	/// </summary>
	private void SevkiyatPlaniFisiKaliteKontrolDurumunuGuncelle(int sevkiyatPlaniFisiId)
	{
		var sevkiyatPlaniFisi = _selnotia.SevkiyatPlaniFisiDb.IdIleBul(sevkiyatPlaniFisiId)
			?? throw new InvalidOperationException($"Sevkiyat planı fişi bulunamadı. Id: {sevkiyatPlaniFisiId}");

		var kaliteKontrolDurumu = SonKayitDurumunuHesapla(sevkiyatPlaniFisi, SonKaliteKontrolFormGirisiKayitTuru.SevkiyatPlaniFisi, sevkiyatPlaniFisi.Id);

		sevkiyatPlaniFisi.KaliteKontrolDurumu = kaliteKontrolDurumu;

		_selnotia.SevkiyatPlaniFisiDb.Guncelle(sevkiyatPlaniFisi);

		_selnotia.SaveChanges();
	}

	/// <summary>
	/// Same pattern for the issue document, keyed by its own Id and the MalCikisFisi kind.
	/// </summary>
	private void MalCikisFisiKaliteKontrolDurumunuGuncelle(int malCikisFisiId)
	{
		var malCikisFisi = _selnotia.MalCikisFisiDb.IdIleBul(malCikisFisiId)
			?? throw new InvalidOperationException($"Mal çıkış fişi bulunamadı. Id: {malCikisFisiId}");

		var kaliteKontrolDurumu = SonKayitDurumunuHesapla(malCikisFisi, SonKaliteKontrolFormGirisiKayitTuru.MalCikisFisi, malCikisFisi.Id);

		malCikisFisi.KaliteKontrolDurumu = kaliteKontrolDurumu;

		_selnotia.MalCikisFisiDb.Guncelle(malCikisFisi);

		_selnotia.SaveChanges();
	}

	/// <summary>
	/// Uses the parent issue document for the firm/period context and the line Id with the line
	/// kind as the key.
	/// </summary>
	private void MalCikisFisSatiriKaliteKontrolDurumunuGuncelle(int malCikisFisSatiriId)
	{
		var malCikisFisSatiri = _selnotia.MalCikisFisSatiriDb.IdIleBul(malCikisFisSatiriId)
			?? throw new InvalidOperationException($"Mal çıkış fiş satırı bulunamadı. Id: {malCikisFisSatiriId}");

		var malCikisFisi = _selnotia.MalCikisFisiDb.IdIleBul(malCikisFisSatiri.FisId)
			?? throw new InvalidOperationException($"Mal çıkış fişi bulunamadı. Id: {malCikisFisSatiri.FisId}");

		var kaliteKontrolDurumu = SonKayitDurumunuHesapla(malCikisFisi, SonKaliteKontrolFormGirisiKayitTuru.MalCikisFisSatiri, malCikisFisSatiri.Id);

		malCikisFisSatiri.KaliteKontrolDurumu = kaliteKontrolDurumu;

		_selnotia.MalCikisFisSatiriDb.Guncelle(malCikisFisSatiri);

		_selnotia.SaveChanges();
	}

	/// <summary>
	/// Same pattern for the transfer document, keyed by its own Id and the DepoTransferFisi kind.
	/// </summary>
	private void DepoTransferFisiKaliteKontrolDurumunuGuncelle(int depoTransferFisiId)
	{
		var depoTransferFisi = _selnotia.DepoTransferFisiDb.IdIleBul(depoTransferFisiId)
			?? throw new InvalidOperationException($"Depo transfer fişi bulunamadı. Id: {depoTransferFisiId}");

		var kaliteKontrolDurumu = SonKayitDurumunuHesapla(depoTransferFisi, SonKaliteKontrolFormGirisiKayitTuru.DepoTransferFisi, depoTransferFisi.Id);

		depoTransferFisi.KaliteKontrolDurumu = kaliteKontrolDurumu;

		_selnotia.DepoTransferFisiDb.Guncelle(depoTransferFisi);

		_selnotia.SaveChanges();
	}

	/// <summary>
	/// Uses the parent transfer document for the firm/period context and the line Id with the line
	/// kind as the key.
	/// </summary>
	private void DepoTransferFisSatiriKaliteKontrolDurumunuGuncelle(int depoTransferFisSatiriId)
	{
		var depoTransferFisSatiri = _selnotia.DepoTransferFisSatiriDb.IdIleBul(depoTransferFisSatiriId)
			?? throw new InvalidOperationException($"Depo transfer fiş satırı bulunamadı. Id: {depoTransferFisSatiriId}");

		var depoTransferFisi = _selnotia.DepoTransferFisiDb.IdIleBul(depoTransferFisSatiri.FisId)
			?? throw new InvalidOperationException($"Depo transfer fişi bulunamadı. Id: {depoTransferFisSatiri.FisId}");

		var kaliteKontrolDurumu = SonKayitDurumunuHesapla(depoTransferFisi, SonKaliteKontrolFormGirisiKayitTuru.DepoTransferFisSatiri, depoTransferFisSatiri.Id);

		depoTransferFisSatiri.KaliteKontrolDurumu = kaliteKontrolDurumu;

		_selnotia.DepoTransferFisSatiriDb.Guncelle(depoTransferFisSatiri);

		_selnotia.SaveChanges();
	}

	/// <summary>
	/// Finds the latest entry for the given record kind and Id within the firm/period and maps its
	/// result. No entry gives Yapilmadi, Basarili and Basarisiz map one to one, and any other Sonuc
	/// value throws.
	/// </summary>
	private KaliteKontrolDurumu SonKayitDurumunuHesapla(IFirmaDonem firmaDonem, SonKaliteKontrolFormGirisiKayitTuru tur, int id)
	{
		SonKaliteKontrolFormGirisiFiltre filtre = new()
		{
			KayitTuru = tur,
			KayitId = id
		};

		var sonGiris = _selnotia.KaliteKontrolFormGirisiDb.SonGirisBul(firmaDonem, filtre);

		if (sonGiris is null)
		{
			return KaliteKontrolDurumu.Yapilmadi;
		}

		return sonGiris.Sonuc switch
		{
			KaliteKontrolFormGirisiSonuc.Basarili => KaliteKontrolDurumu.Basarili,
			KaliteKontrolFormGirisiSonuc.Basarisiz => KaliteKontrolDurumu.Basarisiz,
			_ => throw new InvalidOperationException($"Kalite kontrol form girişi sonuç değeri beklenmeyen bir değer içeriyor. Sonuç: {sonGiris.Sonuc}")
		};
	}

	public KaliteKontrolFormGirisiService(SELNOTIAUnitOfWork selnotia, ILoggerFactory loggerFactory)
	{
		_selnotia = selnotia;
		_logger = loggerFactory.CreateLogger<KaliteKontrolFormGirisiService>();
	}

	/// <summary>
	/// Builds an editable DTO from a form, optionally merged with an existing entry. With giris
	/// null the result describes a new entry: Id 0, current time, result Basarisiz, empty texts,
	/// and the form's ERP database, firm and period. File details are filled in before the method
	/// returns.
	/// </summary>
	public async Task<KaliteKontrolFormGirisiDto> GirisDtoOlusturAsync(KaliteKontrolFormu form, KaliteKontrolFormGirisi? giris)
	{
		// Fields follow SiraNo order. A field's value comes from the entry's saved value when
		// there is one. Otherwise Formul fields get an empty string and other fields get
		// VarsayilanDeger, and Formul fields carry VarsayilanDeger as FormulIfadesi instead.
		// Dosyalar lists the field's own files first, followed by files attached to the entry's
		// value for that field.
		var dto = new KaliteKontrolFormGirisiDto
		{
			Id = giris?.Id ?? 0,
			KaliteKontrolFormuId = giris?.KaliteKontrolFormuId ?? form.Id,
			FormAdi = form.Aciklama,
			ERPVeritabani = giris?.ERPVeritabani ?? form.ERPVeritabani,
			FirmaNo = giris?.FirmaNo ?? form.FirmaNo,
			DonemNo = giris?.DonemNo ?? form.DonemNo,
			Tarih = giris?.Tarih ?? DateTime.Now,
			MalzemeId = giris?.MalzemeId ?? 0,
			MalzemeKodu = giris?.MalzemeKodu ?? string.Empty,
			MalzemeAciklamasi = giris?.MalzemeAciklamasi ?? string.Empty,
			Sonuc = giris?.Sonuc ?? KaliteKontrolFormGirisiSonuc.Basarisiz,
			Aciklama = giris?.Aciklama ?? string.Empty,

			Alanlar = form.Alanlar
				.OrderBy(alan => alan.SiraNo)
				.Select(alan => new KaliteKontrolFormGirisiAlanDto
				{
					AlanId = alan.Id,
					DegerId = giris?.Degerler.FirstOrDefault(d => d.KaliteKontrolFormAlaniId == alan.Id)?.Id ?? 0,
					AlanAdi = alan.Aciklama,
					EkAciklama = alan.EkAciklama,
					Tur = alan.Tur,
					BaslangicDeger = alan.BaslangicDeger,
					BitisDeger = alan.BitisDeger,
					Secenekler = alan.Secenekler.Select(s => s.Deger).ToList(),
					Deger = giris?.Degerler.FirstOrDefault(d => d.KaliteKontrolFormAlaniId == alan.Id)?.Deger
						?? (alan.Tur == KaliteKontrolFormAlanTuru.Formul ? string.Empty : alan.VarsayilanDeger),
					FormulIfadesi = alan.Tur == KaliteKontrolFormAlanTuru.Formul ? alan.VarsayilanDeger : string.Empty,

					Dosyalar = alan.Dosyalar
						.Select(alanDosya => new DosyaBilgisiDto
						{
							KayitId = alanDosya.Id,
							DosyaId = alanDosya.DosyaId
						}).Concat(giris?.Degerler.FirstOrDefault(deger => deger.KaliteKontrolFormAlaniId == alan.Id)?.Dosyalar
							.Select(alanDosya => new DosyaBilgisiDto
							{
								KayitId = alanDosya.Id,
								DosyaId = alanDosya.DosyaId
							}) ?? new List<DosyaBilgisiDto>()).ToList()
				}).ToList(),

			Baglantilar = giris?.Baglantilar.Select(baglanti =>
				new KaliteKontrolFormGirisiBaglantiDto
				{
					Id = baglanti.Id,
					KaliteKontrolFormGirisiId = baglanti.KaliteKontrolFormGirisiId,
					MalKabulFisiId = baglanti.MalKabulFisiId,
					MalKabulFisSatiriId = baglanti.MalKabulFisSatiriId,
					MalCikisFisiId = baglanti.MalCikisFisiId,
					MalCikisFisSatiriId = baglanti.MalCikisFisSatiriId,
					SevkiyatPlaniFisiId = baglanti.SevkiyatPlaniFisiId,
					DepoTransferFisiId = baglanti.DepoTransferFisiId,
					DepoTransferFisSatiriId = baglanti.DepoTransferFisSatiriId
				}).ToList() ?? new List<KaliteKontrolFormGirisiBaglantiDto>()
		};

		if (giris is not null)
		{
			// Audit information is copied only when an existing entry is being shown.
			dto.KayitBilgisiAta(giris);
		}

		await DosyalariDoldurAsync(dto);

		return dto;
	}

	/// <summary>
	/// Fills name, content type, size and Base64 content into every file item of the DTO, using a
	/// single batch lookup against the file store.
	/// </summary>
	public async Task DosyalariDoldurAsync(KaliteKontrolFormGirisiDto giris)
	{
		var dosyaIdleri = giris.Alanlar
			.SelectMany(x => x.Dosyalar)
			.Select(x => x.DosyaId)
			.ToList();

		// Skips the file store call entirely when no field has files.
		if (dosyaIdleri.Count == 0)
		{
			return;
		}

		var dosyalar = await _selnotia.DosyaDepoServisi.BulAsync(dosyaIdleri);

		foreach (var alan in giris.Alanlar)
		{
			foreach (var alanDosya in alan.Dosyalar)
			{
				// An item whose DosyaId is not returned by the store keeps its name and content
				// unset.
				var dosya = dosyalar.FirstOrDefault(x => x.Id == alanDosya.DosyaId);

				if (dosya != null)
				{
					alanDosya.DosyaAdi = dosya.DosyaAdi;
					alanDosya.IcerikTuru = dosya.IcerikTuru;
					alanDosya.BoyutByte = dosya.BoyutByte;
					alanDosya.Base64Data = Convert.ToBase64String(dosya.Data);
				}
			}
		}
	}

	/// <summary>
	/// Only files in EklenebilirGoruntu fields whose DosyaId is 0 count as new uploads. They are
	/// decoded and stored before the entity is built, so the entry can reference the new file Ids.
	/// </summary>
	public async Task KaydetTxAsync(KaliteKontrolFormGirisiDto girisDto, int kullaniciId)
	{
		var eklenecekDosyaBilgiler = girisDto.Alanlar
			.Where(alan => alan.Tur == KaliteKontrolFormAlanTuru.EklenebilirGoruntu)
			.SelectMany(x => x.Dosyalar)
			.Where(x => x.DosyaId == 0).ToList();

		// Maps each uploaded DTO item to its stored file, so the value mapping below can swap in
		// the new DosyaId for that same item.
		var dosyalar = new Dictionary<DosyaBilgisiDto, Dosya>();

		foreach (var eklenecekDosyaBilgisi in eklenecekDosyaBilgiler)
		{
			// Convert.FromBase64String throws FormatException when Base64Data is not valid Base64.
			byte[] dosyaDatasi = Convert.FromBase64String(eklenecekDosyaBilgisi.Base64Data);

			var dosya = await _selnotia.DosyaDepoServisi.KaydetAsync(
				eklenecekDosyaBilgisi.DosyaAdi,
				eklenecekDosyaBilgisi.IcerikTuru,
				dosyaDatasi,
				kullaniciId);

			dosyalar.Add(eklenecekDosyaBilgisi, dosya);
		}

		// Files are kept only for EklenebilirGoruntu fields and dropped for every other field
		// type. Example: a new image with DosyaId 0 that was stored as file 42 gets DosyaId 42,
		// while an already saved image keeps its existing DosyaId.
		var giris = new KaliteKontrolFormGirisi
		{
			Id = girisDto.Id,
			KaliteKontrolFormuId = girisDto.KaliteKontrolFormuId,
			ERPVeritabani = girisDto.ERPVeritabani,
			FirmaNo = girisDto.FirmaNo,
			DonemNo = girisDto.DonemNo,
			Tarih = girisDto.Tarih,
			MalzemeId = girisDto.MalzemeId,
			MalzemeKodu = girisDto.MalzemeKodu,
			MalzemeAciklamasi = girisDto.MalzemeAciklamasi,
			Sonuc = girisDto.Sonuc,
			Aciklama = girisDto.Aciklama,

			Degerler = girisDto.Alanlar.Select(x => new KaliteKontrolFormGirisiDeger
			{
				Id = x.DegerId,
				KaliteKontrolFormGirisiId = girisDto.Id,
				KaliteKontrolFormAlaniId = x.AlanId,
				Deger = x.Deger,

				Dosyalar = x.Dosyalar.Where(_ => x.Tur == KaliteKontrolFormAlanTuru.EklenebilirGoruntu).Select(dosyaBilgisi => new KaliteKontrolFormGirisiDegerDosya
				{
					Id = dosyaBilgisi.KayitId,
					DosyaId = dosyalar.GetValueOrDefault(dosyaBilgisi)?.Id ?? dosyaBilgisi.DosyaId
				}).ToList()
			}).ToList(),

			Baglantilar = girisDto.Baglantilar.Select(baglanti =>
				new KaliteKontrolFormGirisiBaglanti
				{
					Id = baglanti.Id,
					KaliteKontrolFormGirisiId = baglanti.KaliteKontrolFormGirisiId,
					MalKabulFisiId = baglanti.MalKabulFisiId,
					MalKabulFisSatiriId = baglanti.MalKabulFisSatiriId,
					MalCikisFisiId = baglanti.MalCikisFisiId,
					MalCikisFisSatiriId = baglanti.MalCikisFisSatiriId,
					SevkiyatPlaniFisiId = baglanti.SevkiyatPlaniFisiId,
					DepoTransferFisiId = baglanti.DepoTransferFisiId,
					DepoTransferFisSatiriId = baglanti.DepoTransferFisSatiriId
				}).ToList(),

			OlusturanId = girisDto.OlusturanId,
			OlusturmaTarihi = girisDto.OlusturmaTarihi,
			DegistirenId = girisDto.DegistirenId,
			DegistirmeTarihi = girisDto.DegistirmeTarihi,
			KayitStatusu = girisDto.KayitStatusu
		};

		// Runs before the insert or merge, so whatever it sets on the entity is part of the save.
		giris.KayitBilgisiGuncelle(giris.Id, kullaniciId);

		// Id 0 marks a new entry and is inserted. Any other Id goes through EkleGuncelleSil
		// together with its values, files and links.
		if (giris.Id == 0)
		{
			_selnotia.KaliteKontrolFormGirisiDb.Ekle(giris);
		}
		else
		{
			_selnotia.KaliteKontrolFormGirisiDb.EkleGuncelleSil(giris);
		}

		// Saving here means the latest-entry lookups in the status updates below run after this
		// entry is stored.
		_selnotia.SaveChanges();

		// The caller reads the saved entry's Id from the DTO.
		girisDto.Id = giris.Id;

		// Status is recomputed only for records referenced by links in the submitted DTO, and each
		// update saves separately.
		foreach (var baglanti in giris.Baglantilar)
		{
			BaglantiDurumlariniGuncelleTx(baglanti);
		}
	}
}
