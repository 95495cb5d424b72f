using SOLRETOR.Logo;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Views;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Text.Barcode;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;
using SOLRETOR.SELNOTIA.Infrastructure.Repositories;

namespace SOLRETOR.SELNOTIA.Infrastructure.Managers;

public partial class SayimFisiManager
{
	/// <summary>
	/// The unit of work is kept for the whole manager, because later calls read user parameters,
	/// the location table, the count order table and the duplicate-check table through it.
	/// </summary>
	private readonly SELNOTIAUnitOfWork _selnotia;
	private readonly string _erpVeritabani;
	private readonly short _firmaNo;
	private readonly short _donemNo;
	private readonly SayimFisi _sayimFisi;
	private readonly FirmContext _firmContext;
	private readonly PeriodContext _periodContext;
	private readonly bool _isTerminal;
	private readonly int _kullaniciId;
	/// <summary>
	/// This is null until StokYeriBazindaEmirMi runs the first time. After that it caches the
	/// answer, so the count order is looked up at most once per manager.
	/// </summary>
	private bool? _stokYeriBazindaEmir;

	/// <summary>
	/// All ERP contexts are resolved once, from the slip's own database, firm and period. If the
	/// slip is not a valid one, the constructor fails instead of the first operation.
	/// </summary>
	public SayimFisiManager(
		SELNOTIAUnitOfWork selnotia,
		SayimFisi sayimFisi,
		bool isTerminal,
		int kullaniciId)
	{
		_selnotia = selnotia;
		_erpVeritabani = sayimFisi.ERPVeritabani;
		_firmaNo = sayimFisi.FirmaNo;
		_donemNo = sayimFisi.DonemNo;
		_sayimFisi = sayimFisi;
		_firmContext = _selnotia.GetERPContext(_erpVeritabani)
			.GetFirmContext(_firmaNo);
		_periodContext = _firmContext.GetPeriodContext(_donemNo);
		_isTerminal = isTerminal;
		_kullaniciId = kullaniciId;
	}

	#region Malzeme Ekle/Cikar

	/// <summary>
	/// Malzeme listesinde bulunan malzemeleri fiş satırlarına ekler
	/// </summary>
	/// <param name="malzemeIdleri">Eklenecek olan malzemelerin listesi</param>
	/// <param name="sayimMiktari">Her bir malzeme için sayım miktarı alanına atanacak miktar</param>
	/// <param name="bilgiler">Malzemenin nereye eklenecegi ile ilgili bilgiler</param>
	/// <returns>Eklenen malzemenin bilgilerini ve izleme satırının indeksini taşıyan bir liste nesnesi döner</returns>
	public async Task<List<SayimFisiManagerMalzemeEkleSonuc>> MalzemeEkleAsync(
		IEnumerable<int> malzemeIdleri,
		double sayimMiktari,
		SayimFisiManagerMalzemeEkleBilgiler bilgiler)
	{
		List<SayimFisiManagerMalzemeEkleSonuc> sonuclar = [];

		foreach (int malzemeId in malzemeIdleri)
		{
			SayimFisiManagerMalzemeEkleSonuc sonuc = await MalzemeEkleAsync(malzemeId, sayimMiktari, bilgiler);
			sonuclar.Add(sonuc);
		}

		return sonuclar;
	}

	/// <summary>
	/// Malzeme listesinde bulunan malzemeyi fiş satırlarına ekler
	/// </summary>
	/// <param name="malzemeId">Eklenecek olan malzemenin id'si</param>
	/// <param name="miktar">Malzeme miktar alanına atanacak miktar</param>
	/// <param name="bilgiler">Malzemenin nereye eklenecegi ile ilgili bilgiler</param>
	/// <returns>Eklenen malzemenin bilgilerini ve izleme satırının indeksini taşıyan bir nesne dönderir</returns>
	public Task<SayimFisiManagerMalzemeEkleSonuc> MalzemeEkleAsync(
		int malzemeId,
		double miktar,
		SayimFisiManagerMalzemeEkleBilgiler bilgiler)
	{
		// When the count order works per location, every add must name a location. A null, zero or
		// negative SELNOTIAStokYeriId is rejected before any row is touched.
		if (StokYeriBazindaEmirMi())
		{
			if (bilgiler.SELNOTIAStokYeriId is not > 0)
				throw new InvalidOperationException("Sayım emri stok yeri bazında olduğu için malzeme eklemeden önce stok yeri seçilmelidir");
		}

		// Fiş satırlarında malzeme varmı
		foreach (SayimFisSatiri satir in _sayimFisi.Satirlar)
		{
			// A row is reused only when both the material id and the other matching fields in
			// bilgiler agree. Otherwise the code below always creates a new row.
			if (satir.MalzemeId == malzemeId && bilgiler.EslesiyorMu(satir))
			{
				// Satırda HareketOzelKodu yoksa malzeme eklerken parametre olarak verilen hareketOzelKodunu at 
				if (string.IsNullOrWhiteSpace(satir.HareketOzelKodu))
				{
					satir.HareketOzelKodu = bilgiler.HareketOzelKodu;
				}

				// Satırda HareketOzelKodu2 yoksa malzeme eklerken parametre olarak verilen hareketOzelKodu altı at 
				if (string.IsNullOrWhiteSpace(satir.HareketOzelKodu2))
				{
					satir.HareketOzelKodu2 = bilgiler.HareketOzelKodu2;
				}

				if (string.IsNullOrWhiteSpace(satir.IzlemeNumarasi))
				{
					satir.IzlemeNumarasi = bilgiler.MalzemeIzlemeNumarasi;
				}

				// Eklenen malzemenin birim bilgisi ile miktar bilgisi - Satır birimi bilgisine çevirilmeli
				if (bilgiler.BirimId > 0 && satir.BirimId != bilgiler.BirimId.Value)
				{
					MalzemeBirimCarpani malzemeBirimCarpani = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(malzemeId, bilgiler.BirimId.Value);
					MalzemeBirimCarpani satirBirimCarpani = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(satir.MalzemeId, satir.BirimId);

					double anaBirimMiktar = malzemeBirimCarpani.AnaBirimMiktariniHesapla(miktar);
					miktar = satirBirimCarpani.AltBirimMiktariniHesapla(anaBirimMiktar);
				}

				// Varolan satıra miktar ekle
				satir.SayimMiktari += miktar;

				// Malzemenin için izleme satırlarını hazırla
				int? satirIzlemeIndeksi = IzlemeSatiriEkle(satir, miktar, bilgiler);

				return Task.FromResult(new SayimFisiManagerMalzemeEkleSonuc
				{
					Satir = satir,
					IzlemeIndeksi = satirIzlemeIndeksi,
				});
			}
		}

		// Malzeme id ile malzeme bilgileri bul
		SOLRETOR.Logo.Models.LG_FFF_ITEMS malzeme = _firmContext.ITEMS.IdIleBul(malzemeId) ?? throw new InvalidOperationException($"Malzeme bulunamadı. Id: {malzemeId}");

		// Malzemenin birim seti referısndan birimlerinı bul
		if (malzeme.UNITSETREF == 0)
			throw new InvalidOperationException($"Malzeme birim seti bulunamadı. Id: {malzemeId}");

		// The material's unit set must have a unit marked as the main unit, because every
		// conversion below goes through it.
		var birimler = _firmContext.UNITSETL.BirimSetiReferansiIleBul(malzeme.UNITSETREF);

		// Malzemenin ana birimini bul
		SOLRETOR.Logo.Models.LG_FFF_UNITSETL anaBirim =
			birimler.FirstOrDefault(x => x.MAINUNIT == 1) ?? throw new InvalidOperationException($"Ana birim bulunamadı. Malzeme Id: {malzemeId}");
		MalzemeBirimCarpani anaBirimCarpani = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(malzemeId, anaBirim.LOGICALREF);

		// Varyant varsa bul
		SOLRETOR.Logo.Models.LG_FFF_VARIANT? varyant = bilgiler.VaryantId > 0 ? _firmContext.VARIANT.IdIleBul(bilgiler.VaryantId.Value) : null;
		// If a variant id is given, it must resolve. A missing variant is an error, not a silent
		// null.
		if (bilgiler.VaryantId > 0 && varyant is null)
			throw new InvalidOperationException($"Varyant bulunamadı. Malzeme Id: {malzemeId}. Varyant Id: {bilgiler.VaryantId}");

		// Satırı ekleyecegimiz birimi belirle
		SOLRETOR.Logo.Models.LG_FFF_UNITSETL hedefBirim = bilgiler.BirimId > 0
			? birimler.FirstOrDefault(x => x.LOGICALREF == bilgiler.BirimId.Value) ?? throw new InvalidOperationException($"Hedef birim bulunamadı. Malzeme Id: {malzemeId}. Birim Id: {bilgiler.BirimId}")
			: anaBirim;
		MalzemeBirimCarpani hedefBirimCarpani = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(malzemeId, hedefBirim.LOGICALREF)
			?? throw new InvalidOperationException($"Hedef birim çarpanı bulunamadı. Malzeme Id: {malzemeId}. Birim Id: {hedefBirim.LOGICALREF}");

		// Kullanıcı ayarları incele - Satıra eklenen malzemenin birim bilgisini her zaman ana biriminde eklesinmi
		KullaniciParametreleri kullaniciParametreleri = _selnotia.KullaniciParametreleriniAl(_kullaniciId);
		// This user setting overrides the chosen unit. It must run before the conversion below, so
		// that the quantity ends up converted into the main unit and the row's multipliers match
		// that unit.
		if (kullaniciParametreleri.SayimFisiYeniSatirBiriminiAnaBirimeCevir)
		{
			hedefBirim = anaBirim;
			hedefBirimCarpani = anaBirimCarpani;
		}

		// Eklenen malzemenin birim bilgisi ile miktar bilgisi farklı ise miktarınbirim bilgisini satıra attığımız birime çevirelim
		if (bilgiler.BirimId > 0 && hedefBirim.LOGICALREF != bilgiler.BirimId.Value)
		{
			MalzemeBirimCarpani eklenenBirimCarpani = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(malzemeId, bilgiler.BirimId.Value);
			double anaBirimMiktar = eklenenBirimCarpani.AnaBirimMiktariniHesapla(miktar);
			miktar = hedefBirimCarpani.AltBirimMiktariniHesapla(anaBirimMiktar);
		}

		// Satır çıkarılacak olan index sırası
		int yeniSatirdanOnceki = (_sayimFisi.Satirlar.Count > 0) ? (_sayimFisi.Satirlar.Count - 1) : 0;

		// Yeni satır eklendiğindeki sıra
		int yeniKayitIndex = (_sayimFisi.Satirlar.Count == 0)
			? 0
			: yeniSatirdanOnceki + 1;

		// Terminal ekranında ise yeni eklenen fiş satıırnı nereye eklenecegini öğren
		if (_isTerminal && kullaniciParametreleri.TerminalYeniFisSatiriEklemeYeri == TerminalYeniFisSatiriEklemeYeri.IlkSatir)
		{
			// On the terminal, users may choose to have new rows at the top of the list. Every
			// existing row then shifts down one position.
			yeniKayitIndex = 0;
		}

		// Eklednek malzemeyi fiş satırlarına ekle
		SayimFisSatiri fisSatiri = new()
		{
			SiraNo = (short)(yeniKayitIndex + 1),
			MalzemeId = malzeme.LOGICALREF,
			MalzemeKodu = malzeme.CODE,
			MalzemeAciklamasi = malzeme.NAME,
			MalzemeAciklamasi2 = malzeme.NAME3,
			MalzemeAciklamasi3 = malzeme.NAME4,
			BirimSetiId = malzeme.UNITSETREF,
			BirimId = hedefBirim.LOGICALREF,
			Birim = hedefBirim.CODE,
			Carpan1 = hedefBirimCarpani.Carpan1,
			Carpan2 = hedefBirimCarpani.Carpan2,
			Izleme = malzeme.TRACKTYPE.Cast<MalzemeIzlemeTuru>(),
			StokYeriTakibi = malzeme.LOCTRACKING == 1,
			Varyantli = malzeme.CANCONFIGURE == 1,
			VaryantId = varyant?.LOGICALREF,
			VaryantKodu = varyant?.CODE ?? string.Empty,
			SayimMiktari = miktar,
			AmbarNo = _sayimFisi.AmbarNo,
			AmbarAdi = _sayimFisi.AmbarAdi,
			HareketOzelKodu = bilgiler.HareketOzelKodu,
			HareketOzelKodu2 = bilgiler.HareketOzelKodu2,
			IzlemeNumarasi = bilgiler.MalzemeIzlemeNumarasi,
			Guid = Guid.NewGuid().ToString().ToUpper()
		};

		// The row is inserted before its tracking rows are built, so the returned tracking index
		// refers to a row already in the slip.
		_sayimFisi.Satirlar.Insert(yeniKayitIndex, fisSatiri);

		// Malzemenin için izleme satırlarını hazırla
		int? izlemeIndeksi = IzlemeSatiriEkle(fisSatiri, miktar, bilgiler);

		// Satır eklendiği için sıra noları güncelle
		for (int i = yeniKayitIndex + 1; i < _sayimFisi.Satirlar.Count; i++)
			_sayimFisi.Satirlar[i].SiraNo = (short)(i + 1);

		return Task.FromResult(new SayimFisiManagerMalzemeEkleSonuc
		{
			Satir = fisSatiri,
			IzlemeIndeksi = izlemeIndeksi,
		});
	}

	/// <summary>
	/// Adds the quantity to the tracking row matching the caller's serial/lot, tracking number and
	/// locations, creating one with quantity 0 first if there is none. Returns the row's index, or
	/// null when the caller gives none of these.
	/// </summary>
	private int? IzlemeSatiriEkle(SayimFisSatiri satir, double miktar, SayimFisiManagerMalzemeEkleBilgiler bilgiler)
	{
		if (!bilgiler.MalzemeIzlemeBilgileriVarMi())
			return null;

		SayimFisSatiriIzleme? izleme = satir.Izlemeler.FirstOrDefault(x => bilgiler.MalzemeIzlemeBilgileriEslesiyorMu(x));
		if (izleme == null)
		{
			var seriLot = bilgiler.SeriLotId > 0 ? _periodContext.SERILOTN.IdIleBul(bilgiler.SeriLotId.Value) : null;
			var erpStokYeri = bilgiler.ERPStokYeriId > 0 ? _firmContext.LOCATION.IdIleBul(bilgiler.ERPStokYeriId.Value) : null;
			var stokYeri = bilgiler.SELNOTIAStokYeriId > 0 ? _selnotia.StokYeriDb.IdIleBul(bilgiler.SELNOTIAStokYeriId.Value) : null;
			izleme = new SayimFisSatiriIzleme
			{
				MalzemeId = satir.MalzemeId,
				BirimId = satir.BirimId,
				SayimMiktari = 0,
				IzlemeNumarasi = bilgiler.MalzemeIzlemeNumarasi,
				SeriLotId = seriLot?.LOGICALREF ?? 0,
				SeriLotTuru = (short)(seriLot?.SLTYPE ?? 0),
				SeriLotKodu = seriLot?.CODE ?? string.Empty,
				ERPStokYeriId = erpStokYeri?.LOGICALREF ?? 0,
				ERPStokYeriKodu = erpStokYeri?.CODE ?? string.Empty,
				SELNOTIAStokYeriId = bilgiler.SELNOTIAStokYeriId > 0 ? bilgiler.SELNOTIAStokYeriId : null,
				SELNOTIAStokYeri = stokYeri,
				SonKullanmaTarihi = ApplicationCore.Constants.VarsayilanSonKullanmaTarihi
			};
			satir.Izlemeler.Add(izleme);
		}
		izleme.SayimMiktari += miktar;
		return satir.Izlemeler.IndexOf(izleme);
	}

	/// <summary>
	/// Satıra izleme satırı ekler
	/// </summary>
	/// <param name="satirIndeks">Fiş satırı indeksidir</param>
	/// <param name="izlemeSatirIndeksi">Fiş satır izlemelerndaki indeksi</param>
	/// <param name="izlemeBilgileri">Eklenecek izleme bilgileri - Yalnıız ilk eleman kullanılır, dinamik bir fiş satırı eklemeden önce seçilmiş olması gerekir</param>
	public List<int> IzlemeSatiriEkle(int satirIndeks, int izlemeSatirIndeksi, List<IzlemeBilgisi> izlemeBilgileri)
	{
		// satirIndeks must be a valid position in the slip's rows, and izlemeSatirIndeksi must be
		// valid within that row's tracking rows.
		if (satirIndeks >= _sayimFisi.Satirlar.Count)
			throw new InvalidOperationException($"Satır bulunamadı. İndeks: {satirIndeks}");

		if (izlemeBilgileri.Count == 0)
			throw new InvalidOperationException("İzleme satırı eklemek için İzleme referansı gereklidir");


		SayimFisSatiri satir = _sayimFisi.Satirlar[satirIndeks];
		if (izlemeSatirIndeksi >= satir.Izlemeler.Count)
			throw new InvalidOperationException($"İzleme satırı bulunamadı. İndeks: {izlemeSatirIndeksi}");

		SayimFisSatiriIzleme izlemeSatiri = satir.Izlemeler[izlemeSatirIndeksi];
		// Only the first entry fills the existing tracking row, in place. Each extra entry creates
		// a new tracking row with quantity 0.
		IzlemeBilgisi izlemeBilgisi = izlemeBilgileri[0];

		// A serial/lot or location given here must exist, or the call throws. Fields whose id is
		// not positive are left as they were.
		if (izlemeBilgisi.SeriLotId > 0)
		{
			LG_FFF_PP_SERILOTN serilot = _periodContext.SERILOTN.IdIleBul(izlemeBilgisi.SeriLotId) ?? throw new InvalidOperationException($"Id ile seri/lot bulunamadı. Id: {izlemeBilgisi.SeriLotId}");
			izlemeSatiri.SeriLotId = serilot.LOGICALREF;
			izlemeSatiri.SeriLotKodu = serilot.CODE;
			izlemeSatiri.SeriLotTuru = (short)serilot.SLTYPE;
		}

		if (izlemeBilgisi.ERPStokYeriId > 0)
		{
			LG_FFF_LOCATION erpStokYeri = _firmContext.LOCATION.IdIleBul(izlemeBilgisi.ERPStokYeriId) ?? throw new InvalidOperationException($"Id ile ERP stok yeri bulunamadı. Id: {izlemeBilgisi.ERPStokYeriId}");
			izlemeSatiri.ERPStokYeriId = erpStokYeri.LOGICALREF;
			izlemeSatiri.ERPStokYeriKodu = erpStokYeri.CODE;
		}

		if (izlemeBilgisi.SELNOTIAStokYeriId > 0)
		{
			izlemeSatiri.SELNOTIAStokYeriId = izlemeBilgisi.SELNOTIAStokYeriId;
			izlemeSatiri.SELNOTIAStokYeri = _selnotia.StokYeriDb.IdIleBul(izlemeBilgisi.SELNOTIAStokYeriId.Value);
		}

		// The tracking number is always overwritten, even with an empty value.
		izlemeSatiri.IzlemeNumarasi = izlemeBilgisi.IzlemeNumarasi;

		// Fazla gelen izleme bilgileri için satır ekleyeceğiz
		List<int> eklenenIndeksler = [];
		for (var i = 1; i < izlemeBilgileri.Count; i++)
		{
			var ibs = izlemeBilgileri[i];
			var yeniEklemeBilgileri = new SayimFisiManagerMalzemeEkleBilgiler
			{
				SeriLotId = ibs.SeriLotId > 0 ? ibs.SeriLotId : null,
				MalzemeIzlemeNumarasi = ibs.IzlemeNumarasi,
				ERPStokYeriId = ibs.ERPStokYeriId,
				SELNOTIAStokYeriId = ibs.SELNOTIAStokYeriId,
			};
			var indeks = IzlemeSatiriEkle(satir, 0, yeniEklemeBilgileri);
			if (indeks is not null)
			{
				var yeniSatir = satir.Izlemeler[indeks.Value];

				// ERPStokYeriDurum
				if (ibs.ERPStokYeriId > 0)
				{
					// For the extra tracking rows, an ERP location that cannot be found is skipped
					// silently. For the first row, the same case throws.
					if (_firmContext.LOCATION.IdIleBul(ibs.ERPStokYeriId) is { } erpStokYeriDurum)
					{
						yeniSatir.ERPStokYeriId = erpStokYeriDurum.LOGICALREF;
						yeniSatir.ERPStokYeriKodu = erpStokYeriDurum.CODE;
					}
				}

				if (ibs.SELNOTIAStokYeriId > 0)
				{
					yeniSatir.SELNOTIAStokYeriId = ibs.SELNOTIAStokYeriId;
					yeniSatir.SELNOTIAStokYeri = _selnotia.StokYeriDb.IdIleBul(ibs.SELNOTIAStokYeriId.Value);
				}

				eklenenIndeksler.Add(indeks.Value);
			}
		}

		// The result lists only the newly created tracking rows. The row updated in place is not
		// included.
		return eklenenIndeksler;
	}

	#endregion

	#region Barkod ile malzeme ekle/çıkar

	/// <summary>
	/// Verilen barkodu çözer ve malzeme stok kodu veya stok yeri kodu olma durumlarına göre malzeme verir veya stok yeri değiştirir.
	/// </summary>
	/// <param name="barkod">Okunun barkod değeri</param>
	/// <param name="miktar">Ekleyecek malzeme sayısı</param>
	/// <param name="barkodSablonuId">Eğer belli bir barkod şablonu seçildiyse seçilen şablonun id bilgisi</param>
	/// <param name="bilgiler">Malzeme ekleme bilgileri - eğer barkod stok yeri ise sadece SELNOTIAStokYeriId bilgisi dikkate alınır</param>
	/// <returns>SayimFisiBarkodSonucu nesnesi dönderir - Sonuç malzeme ise MalzemeEkleSonucu değeri doldurulur - Sonuç stok yeri ise SELNOTIAStokYeri değeri atanır</returns>
	public async Task<SayimFisiBarkodSonucu> BarkodIleEkleAsync(string barkod, double miktar, int? barkodSablonuId,
		SayimFisiManagerMalzemeEkleBilgiler bilgiler)
	{
		// Barkodu çöz
		BarkodCozumu barkodCozumu = _selnotia.ServiceContext.MalzemeService.BarkodCoz(
			_erpVeritabani, _firmaNo, _donemNo, barkod, barkodSablonuId,
			new BarkodCozumSecenekleri
			{
				AmbarNo = _sayimFisi.AmbarNo,
				StokYeriAra = true,
			});

		// Sonuç stok yeri ise işlemi bitir
		if (barkodCozumu.SELNOTIAStokYeri != null)
		{
			return new SayimFisiBarkodSonucu
			{
				SELNOTIAStokYeri = barkodCozumu.SELNOTIAStokYeri,
			};
		}

		// When no location is resolved, the result is expected to carry a material.
		BarkodMalzemesi barkodMalzemesi = barkodCozumu.Malzeme!;

		// Barkod malzemesi bilgilerini ekleme bilgilere ata
		bilgiler.BarkodMalzemesiniAta(barkodMalzemesi);

		// Malzemenin birimi ne olursa olsun mutlaka birim çarpanı ile çarpılmalı diğer türlü malzeme birim bilgisini kullanırken miktarda buna göre işlem yapmalı
		// Okutulan barkodun BirimId'sine göre miktarı çarp

		// BarkodMalzemesi objesinden gelen BirimId artık MalzemeBirimCarpani objesinden oluştuğu için tekrar ERP üzerinde bakmaya gerek yok

		// Tekrar kontrol no daha önce okutulduysa satıra miktar eklenmeden hata fırlat
		if (barkodMalzemesi.AkilliBarkod is not null && barkodMalzemesi.AkilliBarkod.AlanVarMi(BarkodSablonAlaniVeriTuru.TekrarKontrolu))
		{
			var tekrarKontrolNo = barkodMalzemesi.AkilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.TekrarKontrolu);
			if (_sayimFisi.Satirlar.Any(x => x.Kontroller.Any(y => y.KontrolNo == tekrarKontrolNo)) ||
				_selnotia.SayimFisSatiriKontrolDb.TekrarKontrolNoVarMi(tekrarKontrolNo))
			{
				throw new InvalidOperationException("Bu barkod daha önce okutulduğu için işlem yapılamaz");
			}
		}

		// MalzemeEkle metodu ile fiş satırına malzemeyi ekle
		SayimFisiManagerMalzemeEkleSonuc malzemeEkleSonucu = await MalzemeEkleAsync(
			barkodMalzemesi.MalzemeId,
			miktar * barkodMalzemesi.Miktar,
			bilgiler);

		// Akıllı barkod objesi dolu ise alanlarını fişe ve satıra ata
		if (barkodMalzemesi.AkilliBarkod is not null)
			AkilliBarkodAlanlariniAta(barkodMalzemesi.AkilliBarkod, malzemeEkleSonucu.Satir);

		return new SayimFisiBarkodSonucu
		{
			MalzemeEkleSonucu = malzemeEkleSonucu,
		};
	}

	/// <summary>
	/// Verilen barkodu çözer ve malzemeyi sayım fişi satırından çıkarır
	/// </summary>
	/// <param name="barkod">Okunun barkod değeri</param>
	/// <param name="miktar">Çıkarılacak malzeme sayısı</param>
	/// <param name="barkodSablonuId">Eğer belli bir barkod şablonu seçildiyse seçilen şablonun id bilgisi</param>
	/// <param name="bilgiler">Malzemenin nereden çıkarılacagı ile ilgili bilgiler</param>
	/// <returns>Çıkarılan malzemenin bilgilerini ve izleme satırının indeksini taşıyan bir nesne dönderir</returns>
	public SayimFisiManagerMalzemeEkleSonuc BarkodIleMalzemeCikar(string barkod, double miktar, int? barkodSablonuId, SayimFisiManagerMalzemeEkleBilgiler bilgiler)
	{
		// Barkodu çöz
		BarkodMalzemesi barkodMalzemesi = _selnotia.ServiceContext.MalzemeService.BarkodIleMalzemeBul(
			_erpVeritabani, _firmaNo, _donemNo, barkod, barkodSablonuId, _sayimFisi.AmbarNo);

		// Barkod malzemesi bilgilerini ekleme bilgilere ata
		bilgiler.BarkodMalzemesiniAta(barkodMalzemesi);

		// Malzemenin birimi ne olursa olsun mutlaka birim çarpanı ile çarpılmalı diğer türlü malzeme birim bilgisini kullanırken miktarda buna göre işlem yapmalı
		// Okutulan barkodun BirimId'sine göre miktarı çarp

		// BarkodMalzemesi objesinden gelen BirimId artık MalzemeBirimCarpani objesinden oluştuğu için tekrar ERP üzerinde bakmaya gerek yok

		// MalzemeCikar metodu ile fiş satırından malzemeyi çıkar
		SayimFisiManagerMalzemeEkleSonuc malzemeEkleSonucu = MalzemeCikar(
			barkodMalzemesi.MalzemeId,
			miktar * barkodMalzemesi.Miktar,
			bilgiler);

		return malzemeEkleSonucu;
	}

	#endregion

	#region Sonuc objesinden alanları ata

	private void AkilliBarkodAlanlariniAta(AkilliBarkodOkuSonuc akilliBarkod, SayimFisSatiri satir)
	{
		// A repeat-check number already on this slip or stored in the database was refused by the
		// caller before the quantity was added, so the same label is not counted twice.
		if (akilliBarkod.AlanVarMi(BarkodSablonAlaniVeriTuru.TekrarKontrolu))
		{
			var tekrarKontrolNo = akilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.TekrarKontrolu);

			satir.Kontroller.Add(new SayimFisSatiriKontrol
			{
				KontrolNo = tekrarKontrolNo,
				Tarih = DateTime.Now
			});
		}

		if (akilliBarkod.AlanVarMi(BarkodSablonAlaniVeriTuru.BelgeNo))
		{
			// Slip-level fields are replaced with the last value scanned, not merged with earlier
			// values.
			_sayimFisi.BelgeNo = akilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.BelgeNo);
		}

		if (akilliBarkod.AlanVarMi(BarkodSablonAlaniVeriTuru.OzelKod))
		{
			_sayimFisi.OzelKod = akilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.OzelKod);
		}

		if (akilliBarkod.AlanVarMi(BarkodSablonAlaniVeriTuru.FisAciklamasi))
		{
			_sayimFisi.Aciklama = akilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.FisAciklamasi);
		}

		if (akilliBarkod.AlanVarMi(BarkodSablonAlaniVeriTuru.SatirAciklamasi))
		{
			satir.SatirAciklamasi = akilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.SatirAciklamasi);
		}
	}

	#endregion

	#region Malzeme Çıkar

	/// <summary>
	/// Malzeme listesinde bulunan malzemeleri fiş satırlarından çıkarır
	/// </summary>
	/// <param name="malzemeIdleri">Sayım fişi satırlarından çıkarılacak olan malzemenin idsi</param>
	/// <param name="miktar">Her bir malzeme için miktar alanından düşülecek miktar</param>
	/// <param name="bilgiler">Malzemenin nereden çıkarılacagı ile ilgili bilgiler</param>
	/// <returns>Çıkarılan malzemenin bilgilerini ve izleme satırının indeksini taşıyan bir nesne dönderir</returns>		 		 
	public async Task<List<SayimFisiManagerMalzemeEkleSonuc>> MalzemeCikarAsync(IEnumerable<int> malzemeIdleri, double miktar, SayimFisiManagerMalzemeEkleBilgiler bilgiler)
	{
		// Each material is removed independently. If one fails, the rows already changed for
		// earlier materials stay changed.
		List<SayimFisiManagerMalzemeEkleSonuc> sonuclar = [];

		foreach (int malzemeId in malzemeIdleri)
		{
			SayimFisiManagerMalzemeEkleSonuc sonuc = MalzemeCikar(malzemeId, miktar, bilgiler);

			sonuclar.Add(sonuc);
		}

		return sonuclar;
	}

	/// <summary>
	/// Malzeme listesinde bulunan malzemeyi fiş satırlarından çıkarır
	/// </summary>
	/// <param name="malzemeId">Sayım fişi satırlarından çıkarılacak olan malzemenin idsi</param>
	/// <param name="miktar">Malzeme miktar alanından düşülecek miktar</param>
	/// <param name="bilgiler">Malzemenin nereden çıkarılacagı ile ilgili bilgiler</param>
	/// <returns>Çıkarılan malzemenin bilgilerini ve izleme satırının indeksini taşıyan bir nesne dönderir</returns>	
	public SayimFisiManagerMalzemeEkleSonuc MalzemeCikar(int malzemeId, double miktar, SayimFisiManagerMalzemeEkleBilgiler bilgiler)
	{
		// The first search looks for a row whose tracking rows match the given serial, lot or
		// location. If none is found, the search falls back to any row with the same material and
		// matching fields.
		var index = _sayimFisi.Satirlar.FindIndex(x =>
			   x.MalzemeId == malzemeId &&
			   bilgiler.EslesiyorMu(x) &&
			   (!bilgiler.MalzemeIzlemeBilgileriVarMi() || x.Izlemeler.Any(iz => bilgiler.MalzemeIzlemeBilgileriEslesiyorMu(iz))));

		if (index < 0)
		{
			index = _sayimFisi.Satirlar.FindIndex(x =>
				   x.MalzemeId == malzemeId &&
				   bilgiler.EslesiyorMu(x));

			if (index < 0)
				throw new InvalidOperationException($"Fiş satırlarında malzeme bulunamadı. Id: {malzemeId}");
		}

		var satir = _sayimFisi.Satirlar[index];

		// Fiş satırlarında bulunan malzemenin birim bilgisi ile malzemenin birim bilgisi farklıysa miktarı yazılacak birime göre çevir
		if (bilgiler.BirimId > 0 && satir.BirimId != bilgiler.BirimId.Value)
		{
			MalzemeBirimCarpani malzemeBirimCarpani = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(satir.MalzemeId, bilgiler.BirimId.Value);
			MalzemeBirimCarpani satirBirimCarpani = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(satir.MalzemeId, satir.BirimId);

			double anaBirimMiktar = malzemeBirimCarpani.AnaBirimMiktariniHesapla(miktar);
			miktar = satirBirimCarpani.AltBirimMiktariniHesapla(anaBirimMiktar);
		}

		// The check happens after converting into the row's unit, so a row never goes below zero
		// through this path.
		if (satir.SayimMiktari < miktar)
			throw new InvalidOperationException($"Sayım miktarı yetersiz. Mevcut: {satir.SayimMiktari}, İstenen: {miktar}");

		int? izlemeIndeksi = null;

		if (bilgiler.MalzemeIzlemeBilgileriVarMi() && satir.Izlemeler.Count > 0)
		{
			// Malzeme izleme bilgileri eşleşen ve sayım miktarı yeteri belgenin indisini bul
			var izlemeIndeksiTemp = satir.Izlemeler.FindIndex(x => bilgiler.MalzemeIzlemeBilgileriEslesiyorMu(x) && x.SayimMiktari >= miktar);
			if (izlemeIndeksiTemp < 0)
				throw new InvalidOperationException("Malzeme izleme satırında yeterli sayım miktarı bulunmuyor");

			SayimFisSatiriIzleme seriLotSatiri = satir.Izlemeler[izlemeIndeksiTemp];
			seriLotSatiri.SayimMiktari -= miktar;

			izlemeIndeksi = satir.Izlemeler.IndexOf(seriLotSatiri);
		}

		// Sayım miktarından çıkar
		satir.SayimMiktari -= miktar;

		return new SayimFisiManagerMalzemeEkleSonuc
		{
			Satir = satir,
			IzlemeIndeksi = izlemeIndeksi,
		};
	}

	#endregion

	#region Satır Sil - Birim Değiştir - Sayım Miktarı Değiştir

	/// <summary>
	/// Fiş satırını index üzerinden siler
	/// </summary>
	/// <param name="index">Silinecek olan satırın indeksi</param>
	/// <exception cref="InvalidOperationException"></exception>
	public void SatirSil(int index)
	{
		if (index >= _sayimFisi.Satirlar.Count)
			throw new InvalidOperationException($"Satır bulunamadı. İndeks: {index}");

		// Rows after the removed one move up one position, and their SiraNo is renumbered to
		// match.
		_sayimFisi.Satirlar.RemoveAt(index);
		for (int i = index; i < _sayimFisi.Satirlar.Count; i++)
			_sayimFisi.Satirlar[i].SiraNo = (short)(i + 1);
	}

	/// <summary>
	/// Verilen index'deki satırın birim değerini değiştirir
	/// </summary>
	/// <param name="index">Satırın index değeri</param>
	/// <param name="birimId">LOGOKURUM..LG_{FIRMANO}_UNITSETL tablosunun LOGICALREF sütunu referansı - Satır.BirimSetId ile eşleşmeli</param>
	public void BirimDegistir(int index, int birimId)
	{
		if (index >= _sayimFisi.Satirlar.Count)
			throw new InvalidOperationException($"Satır bulunamadı. İndeks: {index}");

		SayimFisSatiri satir = _sayimFisi.Satirlar[index];

		var birim = _firmContext.UNITSETL.IdIleBul(birimId);
		if (birim is null)
			throw new InvalidOperationException($"Birim bulunamadı. Id: {birimId}");

		// The new unit must belong to the row's unit set. Without this, multipliers from another
		// material's set could be written.
		if (satir.BirimSetiId != birim.UNITSETREF)
			throw new InvalidOperationException($"Birim seti referansları uyuşmuyor. Satır Birim Seti Id: {satir.BirimSetiId}. Birim Id: {birimId}");

		MalzemeBirimCarpani? malzemeBirimCarapani = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(satir.MalzemeId, birimId);
		if (malzemeBirimCarapani is null)
			throw new InvalidOperationException($"Birim çarpanları bilgisi bulunamadı. Malzeme Id: {satir.MalzemeId}. Id: {birimId}");

		satir.BirimId = birim.LOGICALREF;
		satir.Birim = birim.CODE;
		satir.Carpan1 = malzemeBirimCarapani.Carpan1;
		satir.Carpan2 = malzemeBirimCarapani.Carpan2;
		// SayimMiktari is not converted. Tracking rows are cleared because their quantities were
		// in the old unit.
		satir.Izlemeler?.Clear();
	}

	/// <summary>
	/// Verilen indexdeki satırın SayimMiktari değerini değiştirir
	/// </summary>
	/// <param name="index">Fiş satırının listedeki index değeri</param>
	/// <param name="sayimMiktari">Yeni miktar değeri</param>
	public void SayimMiktariDegistir(int index, double sayimMiktari)
	{
		if (index >= _sayimFisi.Satirlar.Count)
			throw new InvalidOperationException($"Satır bulunamadı. İndeks: {index}");

		// The value is set as given, with no unit conversion and no check against the tracking
		// totals.
		_sayimFisi.Satirlar[index].SayimMiktari = sayimMiktari;
	}

	/// <summary>
	/// Verilen indexdeki satırın SayimMiktari değerini değiştirir
	/// </summary>
	/// <param name="satirIndeks">Fiş satırının listedeki index değeri</param>
	/// <param name="seriLotSatirIndeks">Seri/Lot satırının listedeki index değeri</param>
	/// <param name="sayimMiktari">Yeni miktar değeri</param>
	public void SeriLotSayimMiktariDegistir(int satirIndeks, int seriLotSatirIndeks, double sayimMiktari)
	{
		if (satirIndeks >= _sayimFisi.Satirlar.Count)
			throw new InvalidOperationException($"Satır bulunamadı. İndeks: {satirIndeks}");

		var satir = _sayimFisi.Satirlar[satirIndeks];
		if (seriLotSatirIndeks >= satir.Izlemeler.Count)
			throw new InvalidOperationException($"Seri/Lot satırı bulunamadı. İndeks: {seriLotSatirIndeks}");

		satir.Izlemeler[seriLotSatirIndeks].SayimMiktari = sayimMiktari;
	}

	/// <summary>
	/// Bu manager içinde bulunan sayım fişi 
	/// </summary>
	/// <returns>Sayım emrinin stok yeri bazında olup olmadığını döner</returns>
	private bool StokYeriBazindaEmirMi()
	{
		// A slip with no count order, meaning id zero or below, counts as not per-location, and
		// the database is not queried.
		_stokYeriBazindaEmir ??= _sayimFisi.SayimEmriId > 0
			? _selnotia.SayimEmriDb.StokYeriBazindaMi(_sayimFisi.SayimEmriId)
			: false;

		return _stokYeriBazindaEmir.Value;
	}

	#endregion

	/// <summary>
	/// Sayım fişi nesnesini döndürür
	/// </summary>
	/// <returns>SayimFisi nesnesini döner</returns>
	public SayimFisi Get()
	{
		// This returns the same instance the manager changes, not a copy.
		return _sayimFisi;
	}
}
