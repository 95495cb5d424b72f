/*
 * Keeps the ordered stops of a route plan, each a customer, optionally with one of its shipping
 * addresses. It can bulk-add stops from ERP records, move one stop to a new sequence number,
 * renumber the stops, and import stops from spreadsheet rows. Bulk add and import load the plan
 * with its stops, read customer cards (CLCARD) and shipping addresses (SHIPINFO) through the
 * firm's ERP context, and resolve country, province and district codes against lists loaded once
 * per call. A stop is identified by the pair of customer id and shipping address id, with a
 * missing address counted as 0. Bulk add throws on the first problem, while import collects
 * per-row messages and writes nothing when any exist.
 */
using SOLRETOR.Logo.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.DTO;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Utils;
using System.Globalization;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Services;

public partial class RutPlaniService
{
	/// <summary>
	/// Unit of work that supplies the plan, location and region repositories and the ERP contexts;
	/// each public method commits its changes with SaveChanges.
	/// </summary>
	private readonly SELNOTIAUnitOfWork _selnotia;

	public RutPlaniService(SELNOTIAUnitOfWork selnotia)
	{
		_selnotia = selnotia;
	}

	/// <summary>
	/// Inserts the selected customers or addresses as a block of consecutive stops and returns how
	/// many were added and how many were skipped as duplicates. Example: the stops are numbered 1,
	/// 2 and 3, the target is the stop numbered 2, the position is Altina and there are two
	/// selections. The start becomes 3, the old stop 3 moves to 5, and the new stops take 3 and 4.
	/// </summary>
	public RutPlaniLokasyonTopluEkleSonucDto TopluEkle(string erpVeritabani, short firmaNo, int rutPlaniId, int? hedefLokasyonId, EklemeKonumu konum, List<RutPlaniLokasyonTopluEkleIstekCari> secimler)
	{
		// An empty selection is rejected before any database read.
		if (secimler.Count == 0)
			throw new InvalidOperationException("En az bir lokasyon seçilmelidir.");

		var rutPlani = _selnotia.RutPlaniDb.IdIleBul(erpVeritabani, firmaNo, rutPlaniId) ?? throw new InvalidOperationException($"Rut planı bulunamadı. Id: {rutPlaniId}");
		// The sorted list holds the same objects as the plan's collection, so the SiraNo changes
		// below also apply to the plan's stops.
		var mevcutLokasyonlar = rutPlani.Lokasyonlar.OrderBy(x => x.SiraNo).ToList();

		// Appending starts one past the highest number, not at Count + 1, so existing gaps remain;
		// numbers 1, 2 and 5 give a start of 6.
		var baslangicSiraNo = mevcutLokasyonlar.Count == 0 ? 1 : mevcutLokasyonlar.Max(x => x.SiraNo) + 1;

		// A null, zero or negative target means the stops are appended at the end.
		if (hedefLokasyonId is > 0)
		{
			var hedefLokasyon = mevcutLokasyonlar.FirstOrDefault(x => x.Id == hedefLokasyonId.Value) ?? throw new InvalidOperationException($"Hedef rut planı lokasyonu bulunamadı. Id: {hedefLokasyonId}");

			// Altina places the block after the target. Any other position takes the target's own
			// number, which pushes the target and every stop after it down.
			baslangicSiraNo = konum == EklemeKonumu.Altina
				? hedefLokasyon.SiraNo + 1
				: hedefLokasyon.SiraNo;
		}

		// Duplicates are removed before any ERP read, so only the kept selections are looked up.
		var islenecekSecimler = MukerrerleriAyikla(mevcutLokasyonlar, secimler);

		// This is reached only when every selection was a duplicate.
		if (islenecekSecimler.Count == 0)
			throw new InvalidOperationException("Seçilen lokasyonların tamamı rut planında zaten mevcut.");

		// The skipped count covers selections already in the plan and selections repeated within
		// the request.
		var atlananAdet = secimler.Count - islenecekSecimler.Count;

		// Both lookups throw for any missing id before any sequence number is changed.
		var carilerById = CarileriBul(erpVeritabani, firmaNo, islenecekSecimler);
		var sevkiyatAdresleriById = SevkiyatAdresleriniBul(erpVeritabani, firmaNo, islenecekSecimler);

		// The region lists are read once with empty filters and shared by every call to
		// LokasyonOlustur below.
		var ulkeler = _selnotia.UlkeDb.Bul(new UlkeFiltre());
		var iller = _selnotia.IlDb.Bul(new IlFiltre());
		var ilceler = _selnotia.IlceDb.Bul(new IlceFiltre());

		// Yeni lokasyonlar eklenmeden önce mevcut kayıtlarının sırası aşağı kaydırılır.
		foreach (var mevcut in mevcutLokasyonlar.Where(x => x.SiraNo >= baslangicSiraNo).ToList())
		{
			// Each stop is shifted by the number of new stops, which frees the block from
			// baslangicSiraNo to baslangicSiraNo + n - 1. When appending, no stop matches and the
			// loop does nothing.
			mevcut.SiraNo += islenecekSecimler.Count;
			_selnotia.RutPlaniLokasyonDb.Guncelle(mevcut);
		}

		for (var i = 0; i < islenecekSecimler.Count; i++)
		{
			var secim = islenecekSecimler[i];
			// CarileriBul has already thrown for every id it could not find, so this lookup finds
			// each key.
			var cari = carilerById[secim.CariId];
			LG_FFF_SHIPINFO? sevkiyatAdresi = null;

			if (secim.SevkiyatAdresiId is > 0)
			{
				sevkiyatAdresi = sevkiyatAdresleriById[secim.SevkiyatAdresiId.Value];

				// An address belonging to a different customer aborts the whole call before
				// SaveChanges is reached.
				if (sevkiyatAdresi.CLIENTREF != cari.LOGICALREF)
					throw new InvalidOperationException($"{sevkiyatAdresi.CODE} kodlu sevkiyat adresi {cari.CODE} kodlu cariye ait değil.");
			}

			var lokasyon = LokasyonOlustur(cari, sevkiyatAdresi, ulkeler, iller, ilceler);
			// Coordinates are checked after they are taken from ERP, so a bad coordinate in ERP
			// stops the whole batch.
			KoordinatlariKontrolEt(lokasyon);

			lokasyon.RutPlaniId = rutPlani.Id;
			// The new stops are numbered consecutively in the order of the selection.
			lokasyon.SiraNo = baslangicSiraNo + i;
			_selnotia.RutPlaniLokasyonDb.Ekle(lokasyon);
		}

		_selnotia.SaveChanges();

		return new RutPlaniLokasyonTopluEkleSonucDto
		{
			EklenenAdet = islenecekSecimler.Count,
			AtlananAdet = atlananAdet
		};
	}

	/// <summary>
	/// HashSet.Add returns false for a key already present, so one pass drops selections already in
	/// the plan and later repeats within the request; the first occurrence wins and the order is
	/// kept. A null and a 0 address both become 0. Example: the plan has (10, 0) and the request is
	/// (10, null), (10, 7), (10, 7); only the first (10, 7) is kept and 2 are skipped.
	/// </summary>
	private static List<RutPlaniLokasyonTopluEkleIstekCari> MukerrerleriAyikla(List<RutPlaniLokasyon> mevcutLokasyonlar, List<RutPlaniLokasyonTopluEkleIstekCari> secimler)
	{
		var mevcutAnahtarlar = mevcutLokasyonlar.Select(x => (x.CariId, SevkiyatAdresiId: x.SevkiyatAdresiId ?? 0)).ToHashSet();
		var islenecekSecimler = new List<RutPlaniLokasyonTopluEkleIstekCari>();

		foreach (var secim in secimler)
		{
			var anahtar = (secim.CariId, SevkiyatAdresiId: secim.SevkiyatAdresiId ?? 0);

			if (!mevcutAnahtarlar.Add(anahtar))
				continue;

			islenecekSecimler.Add(secim);
		}

		return islenecekSecimler;
	}

	/// <summary>
	/// Fetches all requested customers in one query and returns them keyed by LOGICALREF. Throws
	/// for the first id the query did not return.
	/// </summary>
	private Dictionary<int, LG_FFF_CLCARD> CarileriBul(string erpVeritabani, short firmaNo, List<RutPlaniLokasyonTopluEkleIstekCari> secimler)
	{
		var cariIdler = secimler.Select(x => x.CariId).Distinct().ToList();

		if (cariIdler.Count == 0)
			return [];

		var context = _selnotia.GetERPContext(erpVeritabani).GetFirmContext(firmaNo);
		var cariler = context.CLCARD.Bul(new CariFiltre
		{
			Idler = cariIdler
		});

		var carilerById = cariler.ToDictionary(x => x.LOGICALREF);

		foreach (var cariId in cariIdler)
		{
			if (!carilerById.ContainsKey(cariId))
				throw new InvalidOperationException($"Cari bulunamadı. Id: {cariId}");
		}

		return carilerById;
	}

	private Dictionary<int, LG_FFF_SHIPINFO> SevkiyatAdresleriniBul(string erpVeritabani, short firmaNo, List<RutPlaniLokasyonTopluEkleIstekCari> secimler)
	{
		// Only positive address ids are fetched; null or 0 means the stop uses the customer card's
		// own address.
		var sevkiyatAdresiIdler = secimler.Where(x => x.SevkiyatAdresiId is > 0).Select(x => x.SevkiyatAdresiId!.Value).Distinct().ToList();

		if (sevkiyatAdresiIdler.Count == 0)
			return [];

		// The page size equals the number of ids, so a single page can hold every requested
		// address.
		var addressFilter = new SevkiyatAdresiSayfaFiltre
		{
			Idler = sevkiyatAdresiIdler,
			SayfaNo = 1,
			SatirLimiti = sevkiyatAdresiIdler.Count
		};

		var context = _selnotia.GetERPContext(erpVeritabani).GetFirmContext(firmaNo);
		var sayfaModel = context.SHIPINFO.Bul(addressFilter);

		var adresByID = sayfaModel.Liste.ToDictionary(x => x.LOGICALREF);

		foreach (var addressId in sevkiyatAdresiIdler)
		{
			if (!adresByID.ContainsKey(addressId))
				throw new InvalidOperationException($"Sevkiyat adresi bulunamadı. Id: {addressId}");
		}

		return adresByID;
	}

	/// <summary>
	/// Moves one stop to a new 1-based position and shifts the stops in between by one. Example:
	/// with stops 1 to 5, moving stop 2 to 4 turns 3 and 4 into 2 and 3; moving 4 to 2 turns 2 and
	/// 3 into 3 and 4. Every stop of the plan is passed to Guncelle, including those that did not
	/// change.
	/// </summary>
	public void SiraNumarasiDegistir(string erpVeritabani, short firmaNo, int id, int yeniSiraNo)
	{
		if (yeniSiraNo <= 0)
			throw new InvalidOperationException("Yeni sıra no 0'dan büyük olmalıdır.");

		var lokasyon = _selnotia.RutPlaniLokasyonDb.IdIleBul(id) ?? throw new InvalidOperationException($"Rut planı lokasyonu bulunamadı. Id: {id}");
		var rutPlani = _selnotia.RutPlaniDb.IdIleBul(erpVeritabani, firmaNo, lokasyon.RutPlaniId);

		// The upper bound is the number of stops, which keeps the target within 1..n when the plan
		// is numbered without gaps.
		if (yeniSiraNo > rutPlani.Lokasyonlar.Count)
			throw new InvalidOperationException($"Yeni sıra no 1 ile {rutPlani.Lokasyonlar.Count} (dahil) arasında olmalıdır.");

		var eskiSiraNo = lokasyon.SiraNo;

		// Returns before any update or save when the stop is already at that position.
		if (eskiSiraNo == yeniSiraNo)
			return;

		// When moving later, stops in (old, new] move up one place; the else branch moves stops in
		// [new, old) down one place.
		if (eskiSiraNo < yeniSiraNo)
		{
			for (var i = 0; i < rutPlani.Lokasyonlar.Count; i++)
			{
				var rutLokasyon = rutPlani.Lokasyonlar[i];

				if (rutLokasyon.Id == id)
				{
					rutLokasyon.SiraNo = yeniSiraNo;
				}
				else if (rutLokasyon.SiraNo > eskiSiraNo && rutLokasyon.SiraNo <= yeniSiraNo)
				{
					rutLokasyon.SiraNo--;
				}

				_selnotia.RutPlaniLokasyonDb.Guncelle(rutLokasyon);
			}
		}
		else
		{
			for (var i = 0; i < rutPlani.Lokasyonlar.Count; i++)
			{
				var rutLokasyon = rutPlani.Lokasyonlar[i];

				if (rutLokasyon.Id == id)
				{
					rutLokasyon.SiraNo = yeniSiraNo;
				}
				else if (rutLokasyon.SiraNo >= yeniSiraNo && rutLokasyon.SiraNo < eskiSiraNo)
				{
					rutLokasyon.SiraNo++;
				}

				_selnotia.RutPlaniLokasyonDb.Guncelle(rutLokasyon);
			}
		}

		_selnotia.SaveChanges();
	}

	/// <summary>
	/// Renumbers the given stops 1..n in their current SiraNo order, which closes gaps and breaks
	/// ties. OrderBy is stable, so tied stops keep their list order; for example 2, 2, 7 becomes 1,
	/// 2, 3. Only the objects change; the caller's list is not reordered.
	/// </summary>
	public void YenidenSirala(List<RutPlaniLokasyon> lokasyonlar)
	{
		if (lokasyonlar.Count == 0)
			return;

		lokasyonlar = lokasyonlar.OrderBy(x => x.SiraNo).ToList();

		for (var i = 0; i < lokasyonlar.Count; i++)
		{
			var lokasyon = lokasyonlar[i];
			lokasyon.SiraNo = i + 1;

			_selnotia.RutPlaniLokasyonDb.Guncelle(lokasyon);
		}

		_selnotia.SaveChanges();
	}

	/// <summary>
	/// Builds a new, unsaved stop from the customer card, or from the shipping address when one is
	/// given. The address lines, coordinates and region codes all come from that one source. A
	/// province is searched within the matched country, or in any country when no country matched,
	/// and a district is searched only within a found province.
	/// </summary>
	private RutPlaniLokasyon LokasyonOlustur(LG_FFF_CLCARD cari, LG_FFF_SHIPINFO? sevkiyatAdresi, List<Ulke> ulkeler, List<Il> iller, List<Ilce> ilceler)
	{
		var lokasyon = new RutPlaniLokasyon
		{
			CariId = cari.LOGICALREF,
			CariKod = cari.CODE,
			CariUnvan = cari.DEFINITION_ ?? string.Empty,
		};

		// These codes are always assigned by one of the two branches below.
		string ulkeKodu, ilKodu, ilceKodu;

		if (sevkiyatAdresi == null)
		{
			lokasyon.Adres1 = cari.ADDR1 ?? string.Empty;
			lokasyon.Adres2 = cari.ADDR2 ?? string.Empty;
			lokasyon.Enlem = cari.LATITUTE.DecimalaCevir();
			lokasyon.Boylam = cari.LONGITUDE.DecimalaCevir();
			ulkeKodu = cari.COUNTRYCODE;
			ilKodu = cari.CITYCODE;
			ilceKodu = cari.TOWNCODE;
		}
		else
		{
			lokasyon.SevkiyatAdresiId = sevkiyatAdresi.LOGICALREF;
			lokasyon.SevkiyatAdresiKod = sevkiyatAdresi.CODE;
			lokasyon.SevkiyatAdresiAciklama = sevkiyatAdresi.NAME ?? string.Empty;
			lokasyon.Adres1 = sevkiyatAdresi.ADDR1 ?? string.Empty;
			lokasyon.Adres2 = sevkiyatAdresi.ADDR2 ?? string.Empty;
			lokasyon.Enlem = sevkiyatAdresi.LATITUTE.DecimalaCevir();
			lokasyon.Boylam = sevkiyatAdresi.LONGITUDE.DecimalaCevir();
			ulkeKodu = sevkiyatAdresi.COUNTRYCODE;
			ilKodu = sevkiyatAdresi.CITYCODE;
			ilceKodu = sevkiyatAdresi.TOWNCODE;
		}

		var ulke = ulkeler.FirstOrDefault(x => x.Kod == ulkeKodu);
		var il = iller.Where(x => ulke == null || x.UlkeId == ulke.Id).FirstOrDefault(x => x.Kod == ilKodu);
		var ilce = il == null ? null : ilceler.Where(x => x.IlId == il.Id).FirstOrDefault(x => x.Kod == ilceKodu);

		// When the country code does not match but the province is found, the country is taken
		// from the province.
		lokasyon.UlkeId = ulke?.Id ?? il?.UlkeId;
		lokasyon.IlId = il?.Id;
		lokasyon.IlceId = ilce?.Id;

		return lokasyon;
	}

	/// <summary>
	/// Fills the fields a new row left empty from its cari, or from its shipping address when one
	/// is set, as LokasyonOlustur builds them. The location fields (country, province, district)
	/// and the coordinates go as groups: they are taken from ERP only when the row gives none of
	/// the group.
	/// </summary>
	private void BosAlanlariERPdenDoldur(ExcelIceAktarSatirDto satir, RutPlaniLokasyon lokasyon, Dictionary<int, LG_FFF_CLCARD> carilerById, Dictionary<int, LG_FFF_SHIPINFO> sevkiyatAdresleriById, List<Ulke> ulkeler, List<Il> iller, List<Ilce> ilceler)
	{
		// A customer missing from the lookup leaves the row as the spreadsheet set it.
		if (!carilerById.TryGetValue(lokasyon.CariId, out var cari))
			return;

		// When the address id is not in the dictionary, null is passed, so the ERP values come
		// from the customer card.
		LG_FFF_SHIPINFO? sevkiyatAdresi = lokasyon.SevkiyatAdresiId is > 0 ? sevkiyatAdresleriById.GetValueOrDefault(lokasyon.SevkiyatAdresiId.Value) : null;
		// This stop is used only as a source of values and is never added.
		var erpLokasyonu = LokasyonOlustur(cari, sevkiyatAdresi, ulkeler, iller, ilceler);

		if (BosMu(satir, ExcelAktarimAyarAlaniDegerRutPlani.CariUnvan))
			lokasyon.CariUnvan = erpLokasyonu.CariUnvan;

		if (BosMu(satir, ExcelAktarimAyarAlaniDegerRutPlani.SevkiyatAdresiAciklama))
			lokasyon.SevkiyatAdresiAciklama = erpLokasyonu.SevkiyatAdresiAciklama;

		if (BosMu(satir, ExcelAktarimAyarAlaniDegerRutPlani.Adres1))
			lokasyon.Adres1 = erpLokasyonu.Adres1;

		if (BosMu(satir, ExcelAktarimAyarAlaniDegerRutPlani.Adres2))
			lokasyon.Adres2 = erpLokasyonu.Adres2;

		// The three region ids are replaced together only when all three code cells are blank; if
		// any code is given, the row's own resolution is kept.
		if (BosMu(satir, ExcelAktarimAyarAlaniDegerRutPlani.UlkeKod, ExcelAktarimAyarAlaniDegerRutPlani.IlKod, ExcelAktarimAyarAlaniDegerRutPlani.IlceKod))
		{
			lokasyon.UlkeId = erpLokasyonu.UlkeId;
			lokasyon.IlId = erpLokasyonu.IlId;
			lokasyon.IlceId = erpLokasyonu.IlceId;
		}

		if (BosMu(satir, ExcelAktarimAyarAlaniDegerRutPlani.Enlem, ExcelAktarimAyarAlaniDegerRutPlani.Boylam))
		{
			lokasyon.Enlem = erpLokasyonu.Enlem;
			lokasyon.Boylam = erpLokasyonu.Boylam;
		}
	}

	/// <summary>
	/// Both ranges are inclusive. The message names the customer code, and the address code when
	/// the stop has one.
	/// </summary>
	private static void KoordinatlariKontrolEt(RutPlaniLokasyon lokasyon)
	{
		var lokasyonAciklamasi = lokasyon.SevkiyatAdresiId is > 0 ? $"'{lokasyon.CariKod}' kodlu carinin '{lokasyon.SevkiyatAdresiKod}' kodlu sevkiyat adresindeki" : $"'{lokasyon.CariKod}' kodlu carideki";

		if (lokasyon.Enlem < -90 || lokasyon.Enlem > 90)
			throw new InvalidOperationException($"{lokasyonAciklamasi} enlem değeri ({lokasyon.Enlem}) geçersiz. Enlem -90 ile 90 arasında olmalıdır.");

		if (lokasyon.Boylam < -180 || lokasyon.Boylam > 180)
			throw new InvalidOperationException($"{lokasyonAciklamasi} boylam değeri ({lokasyon.Boylam}) geçersiz. Boylam -180 ile 180 arasında olmalıdır.");
	}

	/// <summary>
	/// Imports rows in two phases: first build and validate every row, then save only if no row
	/// reported an error. A row without an Id creates a stop, and a row with an Id updates a stop
	/// of this plan. CarileriAta must run before SevkiyatAdresleriniAta, because the latter reads
	/// the CariId that the former sets.
	/// </summary>
	public RutPlaniLokasyonIceAktarSonucDto IceAktar(string erpVeritabani, short firmaNo, int rutPlaniId, List<ExcelIceAktarSatirDto> satirlar)
	{
		if (satirlar.Count == 0)
			throw new InvalidOperationException("Aktarılacak satır bulunamadı.");

		var rutPlani = _selnotia.RutPlaniDb.IdIleBul(erpVeritabani, firmaNo, rutPlaniId) ?? throw new InvalidOperationException($"Rut planı bulunamadı. Id: {rutPlaniId}");
		var mevcutLokasyonlar = rutPlani.Lokasyonlar.OrderBy(x => x.SiraNo).ToList();
		// Records each stop's key before row values change those same objects, so a later step can
		// tell whether an updated row changed its customer or address.
		var oncekiAnahtarlar = mevcutLokasyonlar.ToDictionary(x => x.Id, LokasyonAnahtari);

		var ulkeler = _selnotia.UlkeDb.Bul(new UlkeFiltre());
		var iller = _selnotia.IlDb.Bul(new IlFiltre());
		var ilceler = _selnotia.IlceDb.Bul(new IlceFiltre());

		var hatalar = new List<string>();
		var eklenecekLokasyonlar = new List<RutPlaniLokasyon>();
		var guncellenecekLokasyonlar = new List<RutPlaniLokasyon>();
		var islenecekler = new List<(ExcelIceAktarSatirDto satir, RutPlaniLokasyon lokasyon, bool yeniKayit)>();

		foreach (var satir in satirlar)
		{
			// A row with no Id value becomes a new stop attached to this plan.
			var alanId = satir.Deger(ExcelAktarimAyarAlaniDegerRutPlani.Id);

			if (alanId == null)
			{
				var yeniLokasyon = new RutPlaniLokasyon
				{
					RutPlaniId = rutPlani.Id
				};

				islenecekler.Add((satir, yeniLokasyon, true));
			}
			else
			{
				// The Id is parsed through decimal, so "12.0" is accepted and "12.5" is rejected.
				if (!TamSayiyaCevrilebilirMi(alanId, out var lokasyonId))
				{
					hatalar.Add($"Satır {satir.SatirNo}: Geçersiz Id değeri '{alanId}'");
					continue;
				}

				// Only ids of stops in this plan are accepted; an id from another plan is reported
				// as not found.
				var mevcutLokasyon = mevcutLokasyonlar.FirstOrDefault(x => x.Id == lokasyonId);

				if (mevcutLokasyon == null)
				{
					hatalar.Add($"Satır {satir.SatirNo}: {lokasyonId} numaralı lokasyon bu rut planında bulunamadı");
					continue;
				}

				islenecekler.Add((satir, mevcutLokasyon, false));
			}
		}

		// Both lookups run even after earlier errors, so all row problems are reported in one
		// response.
		var carilerById = CarileriAta(erpVeritabani, firmaNo, islenecekler, hatalar);
		var sevkiyatAdresleriById = SevkiyatAdresleriniAta(erpVeritabani, firmaNo, islenecekler, oncekiAnahtarlar, hatalar);

		foreach (var (satir, lokasyon, yeniKayit) in islenecekler)
		{
			SatirdanLokasyonuDoldur(satir, lokasyon, ulkeler, iller, ilceler, hatalar);

			if (yeniKayit)
				eklenecekLokasyonlar.Add(lokasyon);
			else
				guncellenecekLokasyonlar.Add(lokasyon);
		}

		// The duplicate check runs only on fully resolved rows, because a row with an unresolved
		// customer would produce a misleading key.
		if (hatalar.Count == 0)
			MukerrerleriKontrolEt(mevcutLokasyonlar, islenecekler, oncekiAnahtarlar, hatalar);

		if (hatalar.Count > 0)
			return new RutPlaniLokasyonIceAktarSonucDto
			{
				Hatalar = hatalar
			};

		// Only new stops are filled from ERP. An updated row keeps what the spreadsheet gave, so a
		// blank mapped text cell clears that field.
		foreach (var (satir, lokasyon, _) in islenecekler.Where(x => x.yeniKayit))
		{
			BosAlanlariERPdenDoldur(satir, lokasyon, carilerById, sevkiyatAdresleriById, ulkeler, iller, ilceler);
		}

		// Whether the SiraNo column was mapped is read from the first row only.
		var siraNoGirildimi = satirlar[0].Tanimli(ExcelAktarimAyarAlaniDegerRutPlani.SiraNo);
		var siraNo = mevcutLokasyonlar.Count == 0 ? 1 : mevcutLokasyonlar.Max(x => x.SiraNo) + 1;

		foreach (var lokasyon in eklenecekLokasyonlar)
		{
			// When the column is mapped, a new stop keeps a positive number and otherwise appends.
			// Example: the highest existing number is 4 and the new rows have 0, 2 and a blank;
			// they get 5, 2 and 6.
			if (!siraNoGirildimi || lokasyon.SiraNo <= 0)
				lokasyon.SiraNo = siraNo++;
		}

		eklenecekLokasyonlar.ForEach(_selnotia.RutPlaniLokasyonDb.Ekle);
		guncellenecekLokasyonlar.ForEach(_selnotia.RutPlaniLokasyonDb.Guncelle);

		_selnotia.SaveChanges();

		// Existing and new stops are renumbered together; in the example above the new stop
		// numbered 2 sorts after the existing stop 2 and ends up third. This second call also
		// saves.
		if (siraNoGirildimi)
			YenidenSirala([.. mevcutLokasyonlar, .. eklenecekLokasyonlar]);

		return new RutPlaniLokasyonIceAktarSonucDto
		{
			EklenenAdet = eklenecekLokasyonlar.Count,
			GuncellenenAdet = guncellenecekLokasyonlar.Count
		};

	}

	/// <summary>
	/// Builds the same (customer, address-or-0) key that MukerrerleriAyikla uses.
	/// </summary>
	private static (int CariId, int SevkiyatAdresiId) LokasyonAnahtari(RutPlaniLokasyon lokasyon)
	{
		return (lokasyon.CariId, lokasyon.SevkiyatAdresiId ?? 0);
	}

	/// <summary>
	/// Sets each row's CariId and CariKod from its customer-code cell and caches lookups by code
	/// and by id. A row without a code is accepted only when it is an existing stop whose current
	/// customer still exists in ERP. Returns every customer found, keyed by LOGICALREF.
	/// </summary>
	private Dictionary<int, LG_FFF_CLCARD> CarileriAta(string erpVeritabani, short firmaNo, List<(ExcelIceAktarSatirDto satir, RutPlaniLokasyon lokasyon, bool yeniKayit)> islenecekler, List<string> hatalar)
	{
		if (islenecekler.Count == 0)
			return [];

		var context = _selnotia.GetERPContext(erpVeritabani).GetFirmContext(firmaNo);
		// The cache key ignores case, so "abc" and "ABC" are looked up only once.
		var aramaSonuclari = new Dictionary<string, LG_FFF_CLCARD?>(StringComparer.OrdinalIgnoreCase);
		var idSonuclari = new Dictionary<int, LG_FFF_CLCARD?>();

		foreach (var (satir, lokasyon, yeniKayit) in islenecekler)
		{
			var kod = satir.Deger(ExcelAktarimAyarAlaniDegerRutPlani.CariKod);

			if (kod != null)
			{
				if (!aramaSonuclari.TryGetValue(kod, out var cari))
				{
					cari = context.CLCARD.KodIleBul(kod);
					aramaSonuclari[kod] = cari;
				}

				if (cari == null)
				{
					hatalar.Add($"Satır {satir.SatirNo}: '{kod}' kodlu cari bulunamadı");
					continue;
				}

				// When the customer changes and the address column is not mapped, the old address
				// is cleared, because it would belong to the previous customer.
				if (cari.LOGICALREF != lokasyon.CariId && !satir.Tanimli(ExcelAktarimAyarAlaniDegerRutPlani.SevkiyatAdresiKod))
				{
					lokasyon.SevkiyatAdresiId = null;
					lokasyon.SevkiyatAdresiKod = string.Empty;
				}

				lokasyon.CariId = cari.LOGICALREF;
				lokasyon.CariKod = cari.CODE;

				continue;
			}

			if (yeniKayit)
			{
				hatalar.Add($"Satır {satir.SatirNo}: Yeni kayıt için cari kodu zorunludur");
				continue;
			}

			if (lokasyon.CariId <= 0)
			{
				hatalar.Add($"Satır {satir.SatirNo}: Kaydın carisi ERP'de bulunamadı. Cari kodu: '{lokasyon.CariKod}'");
				continue;
			}

			if (!idSonuclari.TryGetValue(lokasyon.CariId, out var mevcutCari))
			{
				mevcutCari = context.CLCARD.IdIleBul(lokasyon.CariId);
				idSonuclari[lokasyon.CariId] = mevcutCari;
			}

			if (mevcutCari == null)
				hatalar.Add($"Satır {satir.SatirNo}: Kaydın carisi ERP'de bulunamadı. Cari kodu: '{lokasyon.CariKod}'");
		}

		// OfType drops cached misses, and DistinctBy merges a customer that was found both by code
		// and by id.
		return aramaSonuclari.Values.Concat(idSonuclari.Values).OfType<LG_FFF_CLCARD>().DistinctBy(x => x.LOGICALREF).ToDictionary(x => x.LOGICALREF);
	}

	/// <summary>
	/// Handles only rows whose address column is mapped. It loads every address of the involved
	/// customers in one query. For an existing stop whose customer did not change, an address code
	/// that the customer does not have is searched across all customers, and the stop moves to that
	/// address's owner. Returns only the addresses from the customer-wide load.
	/// </summary>
	private Dictionary<int, LG_FFF_SHIPINFO> SevkiyatAdresleriniAta(string erpVeritabani, short firmaNo, List<(ExcelIceAktarSatirDto satir, RutPlaniLokasyon lokasyon, bool yeniKayit)> islenecekler, Dictionary<int, (int CariId, int SevkiyatAdresiId)> oncekiAnahtarlar, List<string> hatalar)
	{
		var adresIsteyenler = islenecekler.Where(x => x.satir.Tanimli(ExcelAktarimAyarAlaniDegerRutPlani.SevkiyatAdresiKod)).ToList();

		if (adresIsteyenler.Count == 0)
			return [];

		var context = _selnotia.GetERPContext(erpVeritabani).GetFirmContext(firmaNo);

		// Customer ids of zero or less come from rows whose customer was not resolved; those rows
		// are skipped below.
		var cariIdler = adresIsteyenler.Select(x => x.lokasyon.CariId).Where(x => x > 0).Distinct().ToList();

		var carisininAdresleri = new List<LG_FFF_SHIPINFO>();

		if (cariIdler.Count > 0)
		{
			var filtre = new SevkiyatAdresiSayfaFiltre
			{
				CariIdler = cariIdler,
				SayfaNo = 1,
				SatirLimiti = int.MaxValue
			};

			carisininAdresleri = context.SHIPINFO.Bul(filtre).Liste;
		}

		var kodIleBulunanlar = new Dictionary<string, List<LG_FFF_SHIPINFO>>(StringComparer.OrdinalIgnoreCase);
		var carilerById = new Dictionary<int, LG_FFF_CLCARD?>();

		foreach (var (satir, lokasyon, yeniKayit) in adresIsteyenler)
		{
			var kod = satir.Deger(ExcelAktarimAyarAlaniDegerRutPlani.SevkiyatAdresiKod);

			// A mapped but blank address cell removes the stop's address.
			if (kod == null)
			{
				lokasyon.SevkiyatAdresiId = null;
				lokasyon.SevkiyatAdresiKod = string.Empty;

				continue;
			}

			if (lokasyon.CariId <= 0)
				continue;

			var adres = carisininAdresleri.FirstOrDefault(x => x.CLIENTREF == lokasyon.CariId && string.Equals(x.CODE, kod, StringComparison.OrdinalIgnoreCase));

			if (adres == null)
			{
				// Because of short-circuiting, the snapshot is read only for existing stops, which
				// are the only ones it contains.
				if (yeniKayit || lokasyon.CariId != oncekiAnahtarlar[lokasyon.Id].CariId)
				{
					hatalar.Add($"Satır {satir.SatirNo}: '{kod}' kodlu sevkiyat adresi '{lokasyon.CariKod}' kodlu cariye ait değil.");
					continue;
				}

				if (!kodIleBulunanlar.TryGetValue(kod, out var adresler))
				{
					var filtre = new SevkiyatAdresiSayfaFiltre
					{
						Kod = kod,
						SayfaNo = 1,
						SatirLimiti = 2
					};

					adresler = context.SHIPINFO.Bul(filtre).Liste;
					kodIleBulunanlar[kod] = adresler;
				}

				if (adresler.Count == 0)
				{
					hatalar.Add($"Satır {satir.SatirNo}: '{kod}' kodlu sevkiyat adresi bulunamadı");
					continue;
				}

				if (adresler.Count > 1)
				{
					hatalar.Add($"Satır {satir.SatirNo}: '{kod}' kodlu sevkiyat adresi birden fazla caride var. Adresin ait olduğu cari kodu da girilmelidir");
					continue;
				}

				adres = adresler[0];

				if (!carilerById.TryGetValue(adres.CLIENTREF, out var cariler))
				{
					// A non-positive CLIENTREF is cached as null without a query. Despite its
					// name, this variable holds one customer.
					cariler = adres.CLIENTREF > 0 ? context.CLCARD.IdIleBul(adres.CLIENTREF) : null;
					carilerById[adres.CLIENTREF] = cariler;
				}

				if (cariler == null)
				{
					hatalar.Add($"Satır {satir.SatirNo}: '{kod}' kodlu sevkiyat adresinin carisi ERP'de bulunamadı");
					continue;
				}

				// This branch is reached only for existing stops, which are not filled from ERP
				// afterwards.
				lokasyon.CariId = cariler.LOGICALREF;
				lokasyon.CariKod = cariler.CODE;
			}

			lokasyon.SevkiyatAdresiId = adres.LOGICALREF;
			lokasyon.SevkiyatAdresiKod = adres.CODE;
		}

		return carisininAdresleri.ToDictionary(x => x.LOGICALREF);
	}

	/// <summary>
	/// Counts keys over the plan's stops, which already carry updated rows' new values, together
	/// with the new stops. Rows whose key did not change are not reported. Example: the plan has
	/// (10, 0) and a new row resolves to customer 10 without an address; the count is 2, so only
	/// the new row is reported. Two new rows with the same key are both reported.
	/// </summary>
	private static void MukerrerleriKontrolEt(List<RutPlaniLokasyon> mevcutLokasyonlar, List<(ExcelIceAktarSatirDto satir, RutPlaniLokasyon lokasyon, bool yeniKayit)> islenecekler, Dictionary<int, (int CariId, int SevkiyatAdresiId)> oncekiAnahtarlar, List<string> hatalar)
	{
		var toplamSayilar = mevcutLokasyonlar.Concat(islenecekler.Where(x => x.yeniKayit).Select(x => x.lokasyon)).GroupBy(LokasyonAnahtari).ToDictionary(x => x.Key, x => x.Count());

		foreach (var (satir, lokasyon, yeniKayit) in islenecekler)
		{
			var anahtar = LokasyonAnahtari(lokasyon);

			if (!yeniKayit && oncekiAnahtarlar[lokasyon.Id] == anahtar)
				continue;

			// Every row's stop is part of the counted set, so this lookup always finds its key.
			if (toplamSayilar[anahtar] <= 1)
				continue;

			var sevkiyatAdresiAciklamasi = lokasyon.SevkiyatAdresiId is > 0 ? $" ve '{lokasyon.SevkiyatAdresiKod}' kodlu sevkiyat adresi" : string.Empty;

			hatalar.Add($"Satır {satir.SatirNo}: '{lokasyon.CariKod}' kodlu cari{sevkiyatAdresiAciklamasi} rut planında birden fazla kez yer alıyor");
		}
	}

	private static bool BosMu(ExcelIceAktarSatirDto satir, params ExcelAktarimAyarAlaniDegerRutPlani[] alanlar)
	{
		// With several fields, returns true only when every one of them is blank.
		return alanlar.All(x => satir.Deger(x) == null);
	}

	/// <summary>
	/// Each helper touches only mapped columns and adds an error instead of throwing, so a single
	/// row can collect several messages.
	/// </summary>
	private static void SatirdanLokasyonuDoldur(ExcelIceAktarSatirDto satir, RutPlaniLokasyon lokasyon, List<Ulke> ulkeler, List<Il> iller, List<Ilce> ilceler, List<string> hatalar)
	{
		MetniAta(satir, ExcelAktarimAyarAlaniDegerRutPlani.CariUnvan, 201, x => lokasyon.CariUnvan = x, hatalar);
		MetniAta(satir, ExcelAktarimAyarAlaniDegerRutPlani.SevkiyatAdresiAciklama, 51, x => lokasyon.SevkiyatAdresiAciklama = x, hatalar);
		MetniAta(satir, ExcelAktarimAyarAlaniDegerRutPlani.Adres1, 201, x => lokasyon.Adres1 = x, hatalar);
		MetniAta(satir, ExcelAktarimAyarAlaniDegerRutPlani.Adres2, 201, x => lokasyon.Adres2 = x, hatalar);

		// The cast truncates toward zero, so 3.7 becomes 3; a value outside the int range throws
		// OverflowException.
		SayiyiAta(satir, ExcelAktarimAyarAlaniDegerRutPlani.SiraNo, x => lokasyon.SiraNo = (int)x, hatalar);
		SayiyiAta(satir, ExcelAktarimAyarAlaniDegerRutPlani.Enlem, x => lokasyon.Enlem = x, hatalar);
		SayiyiAta(satir, ExcelAktarimAyarAlaniDegerRutPlani.Boylam, x => lokasyon.Boylam = x, hatalar);
		
		KonumuAta(satir, lokasyon, ulkeler, iller, ilceler, hatalar);
	}

	/// <summary>
	/// Resolves country, then province, then district, each only when its column is mapped. A
	/// changed higher level clears the levels below it, and a found lower level pulls its parents
	/// into line. An unknown or ambiguous code adds one error and returns, which leaves the later
	/// levels untouched.
	/// </summary>
	private static void KonumuAta(ExcelIceAktarSatirDto satir, RutPlaniLokasyon lokasyon, List<Ulke> ulkeler, List<Il> iller, List<Ilce> ilceler, List<string> hatalar)
	{
		if (satir.Tanimli(ExcelAktarimAyarAlaniDegerRutPlani.UlkeKod))
		{
			var kod = satir.Deger(ExcelAktarimAyarAlaniDegerRutPlani.UlkeKod);
			Ulke? ulke = null;

			if (kod != null)
			{
				ulke = ulkeler.FirstOrDefault(x => x.Kod == kod);

				if (ulke == null)
				{
					hatalar.Add($"Satır {satir.SatirNo}: '{kod}' kodlu ülke bulunamadı");
					return;
				}
			}

			// Restating the current country keeps the province and district; only an actual change
			// clears them.
			if (ulke?.Id != lokasyon.UlkeId)
			{
				lokasyon.UlkeId = ulke?.Id;
				lokasyon.IlId = null;
				lokasyon.IlceId = null;
			}
		}

		if (satir.Tanimli(ExcelAktarimAyarAlaniDegerRutPlani.IlKod))
		{
			var kod = satir.Deger(ExcelAktarimAyarAlaniDegerRutPlani.IlKod);
			Il? il = null;

			if (kod != null)
			{
				var ilAdaylari = iller.Where(x => x.Kod == kod).ToList();

				// With a country cell present, only provinces in that country qualify. Otherwise a
				// single candidate is taken, and among several the one in the stop's current
				// country wins. Example: the code exists in countries 1 and 2 and the current
				// country is 2, so country 2's province is used; with current country 3 the result
				// is the ambiguity error.
				if (satir.Deger(ExcelAktarimAyarAlaniDegerRutPlani.UlkeKod) != null)
					ilAdaylari = ilAdaylari.Where(x => x.UlkeId == lokasyon.UlkeId).ToList();

				il = ilAdaylari.Count == 1 ? ilAdaylari[0] : ilAdaylari.FirstOrDefault(x => x.UlkeId == lokasyon.UlkeId);

				if (il == null)
				{
					hatalar.Add(ilAdaylari.Count > 1 ? $"Satır {satir.SatirNo}: '{kod}' kodlu il birden fazla ülkede var. Ülke kodu da girilmelidir" : $"Satır {satir.SatirNo}: '{kod}' kodlu il bulunamadı");
					return;
				}
			}

			if (il?.Id != lokasyon.IlId)
			{
				lokasyon.IlId = il?.Id;
				lokasyon.IlceId = null;
			}

			// A found province also sets the country.
			if (il != null)
				lokasyon.UlkeId = il.UlkeId;
		}

		if (satir.Tanimli(ExcelAktarimAyarAlaniDegerRutPlani.IlceKod))
		{
			var kod = satir.Deger(ExcelAktarimAyarAlaniDegerRutPlani.IlceKod);
			Ilce? ilce = null;

			if (kod != null)
			{
				var ilceAdaylari = ilceler.Where(x => x.Kod == kod).ToList();

				// This works like the province step, but uses the province cell and the stop's
				// current province.
				if (satir.Deger(ExcelAktarimAyarAlaniDegerRutPlani.IlKod) != null)
					ilceAdaylari = ilceAdaylari.Where(x => x.IlId == lokasyon.IlId).ToList();

				ilce = ilceAdaylari.Count == 1 ? ilceAdaylari[0] : ilceAdaylari.FirstOrDefault(x => x.IlId == lokasyon.IlId);

				if (ilce == null)
				{
					hatalar.Add(ilceAdaylari.Count > 1 ? $"Satır {satir.SatirNo}: '{kod}' kodlu ilçe birden fazla ilde var. İl kodu da girilmelidir" : $"Satır {satir.SatirNo}: '{kod}' kodlu ilçe bulunamadı");
					return;
				}
			}

			lokasyon.IlceId = ilce?.Id;

			// A district found in another province moves the province and the country to match it.
			if (ilce != null && ilce.IlId != lokasyon.IlId)
			{
				lokasyon.IlId = ilce.IlId;
				lokasyon.UlkeId = iller.FirstOrDefault(x => x.Id == ilce.IlId)?.UlkeId;
			}
		}
	}

	/// <summary>
	/// An unmapped column leaves the field unchanged, and a mapped blank cell becomes an empty
	/// string. A value longer than the limit adds an error and leaves the field unchanged, so
	/// exactly the limit is allowed.
	/// </summary>
	private static void MetniAta(ExcelIceAktarSatirDto satir, ExcelAktarimAyarAlaniDegerRutPlani alan, int maksimumUzunluk, Action<string> ata, List<string> hatalar)
	{
		if (!satir.Tanimli(alan))
			return;

		var deger = satir.Deger(alan) ?? string.Empty;

		if (deger.Length > maksimumUzunluk)
		{
			hatalar.Add($"Satır {satir.SatirNo}: {alan.ToDisplayString()} en fazla {maksimumUzunluk} karakter olabilir. Gönderilen uzunluk: {deger.Length}");
			return;
		}

		ata(deger);
	}

	private static void SayiyiAta(ExcelIceAktarSatirDto satir, ExcelAktarimAyarAlaniDegerRutPlani alan, Action<decimal> ata, List<string> hatalar)
	{
		if (!satir.Tanimli(alan))
			return;

		var deger = satir.Deger(alan);

		// Unlike text, a mapped blank numeric cell leaves the current value unchanged.
		if (deger == null)
			return;

		if (!OndaligaCevrilebilirMi(deger, out var sonuc))
		{
			hatalar.Add($"Satır {satir.SatirNo}: {alan.ToDisplayString()} sayıya çevrilemedi: '{deger}'");
			return;
		}

		ata(sonuc);
	}

	private static bool OndaligaCevrilebilirMi(string metin, out decimal sonuc)
	{
		var gercekMetin = metin.OndalikAyraciniDuzelt();

		// NumberStyles.Float with the invariant culture accepts a sign, a '.' decimal point, an
		// exponent and surrounding whitespace, but not thousands separators; "1e3" parses as 1000.
		return decimal.TryParse(gercekMetin, NumberStyles.Float, CultureInfo.InvariantCulture, out sonuc);
	}

	private static bool TamSayiyaCevrilebilirMi(string metin, out int sonuc)
	{
		sonuc = 0;

		if (string.IsNullOrWhiteSpace(metin))
			return false;

		if (!OndaligaCevrilebilirMi(metin, out var ondalik))
			return false;

		// Rejects fractional values and values outside the int range before the cast, so the cast
		// cannot overflow.
		if (ondalik != decimal.Truncate(ondalik) || ondalik < int.MinValue || ondalik > int.MaxValue)
			return false;

		sonuc = (int)ondalik;
		return true;
	}
}
