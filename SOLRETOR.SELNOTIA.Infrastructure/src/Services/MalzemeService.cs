/*
 * Finds stock items in an ERP firm and period from typed text or a scanned barcode, adds item
 * barcodes, and reports item stock by warehouse, lot, tracking number and location. Every search
 * goes through Eslestir. It either reads the value with a barcode template (a smart barcode) or
 * tries a fixed chain of lookups, and yields an AramaEslesmesi holding the matches, a quantity and
 * a tracking number. Public methods then load item views, require a single match, or fall back to
 * pallet, box or location lookups. SiradakiBarkoduBulAtm proposes the next free template barcode
 * number, and BarkodEkleAtm inserts a barcode and advances that number when the proposal is the
 * one used. Stock methods merge a stock management report with Logo warehouse totals, limited to
 * the warehouses the user is allowed to see.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.Logo;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Views;
using SOLRETOR.SELNOTIA.ApplicationCore;
using static SOLRETOR.SELNOTIA.ApplicationCore.Constants;
using SOLRETOR.SELNOTIA.ApplicationCore.DTO;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Text.Barcode;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;
using SOLRETOR.SELNOTIA.Infrastructure.Reports.StokYonetimRaporu;

namespace SOLRETOR.SELNOTIA.Infrastructure.Services
{
	public class MalzemeService
	{
		/// <summary>
		/// Public limit for code and name search results; KelimelerIleAra applies the same limit of
		/// 50 as a literal.
		/// </summary>
		public const int MaksimumStokKoduAdiAramaSonucu = 50;
		private const int MaksimumAramaKelimesi = 10;
		private const int LogoInParcaBoyutu = 1000;
		/// <summary>
		/// Number of template numbers SiradakiBarkoduBulAtm tries before it gives up.
		/// </summary>
		public const int MaksimumBarkodUretmeDenemesi = 10;
		/// <summary>
		/// Longest barcode that BarkodDegeriniDogrula accepts after trimming.
		/// </summary>
		public const int MaksimumBarkodUzunlugu = 101;
		private const int BarkodSorgusuParcaBoyutu = 1000;
		/// <summary>
		/// Unit of work that gives the ERP contexts, SELNOTIA tables, transactions and parameters
		/// used by every method here.
		/// </summary>
		private readonly SELNOTIAUnitOfWork _selnotia;
		/// <summary>
		/// Internal search result. Quantity defaults to 1 unless a unit barcode or a template field
		/// sets it. SablonIleIslemYapildi, the field values and AkilliBarkod are filled only when a
		/// template read succeeds.
		/// </summary>
		private record AramaEslesmesi(
			MalzemeAramaEslesmeTuru EslesmeTuru,
			List<MalzemeAramaEslesmesi> Eslesmeler,
			bool SablonIleIslemYapildi = false,
			List<MalzemeAramaAkilliBarkodAlanDegeri>? AkilliBarkodAlanDegerleri = null,
			string? IzlemeNumarasi = null,
			double Miktar = 1,
			AkilliBarkodOkuSonuc? AkilliBarkod = null);

		public MalzemeService(SELNOTIAUnitOfWork selnotia)
		{
			_selnotia = selnotia;
		}

		/// <summary>
		/// Runs the matcher, then loads the full item views for the matched ids. A search can
		/// succeed in the matcher yet still throw here, when none of its ids load as items.
		/// </summary>
		public MalzemeAramaSonuc Ara(string erpVeritabani, short firmaNo, short donemNo, string arama, int? barkodSablonuId, bool genelAramaYap)
		{
			// A null input becomes empty and is rejected like blank input, so the lookups further
			// down always receive trimmed, non-empty text.
			arama = arama?.Trim() ?? string.Empty;
			if (arama.Length == 0)
			{
				throw new InvalidOperationException("Aranacak değer gereklidir");
			}

			var firmContext = _selnotia.GetERPContext(erpVeritabani).GetFirmContext(firmaNo);
			var eslesme = Eslestir(erpVeritabani, firmaNo, donemNo, arama, barkodSablonuId, genelAramaYap);
			// Match ids may repeat, for example several lots of one item; MalzemeleriBul removes
			// duplicates, while MalzemeEkBilgileri keeps every match.
			var malzemeler = MalzemeleriBul(firmContext, donemNo, eslesme.Eslesmeler.Select(x => x.MalzemeId).ToList());
			if (malzemeler.Count == 0)
			{
				throw new InvalidOperationException($"'{arama}' ile malzeme bulunamadı");
			}

			return new MalzemeAramaSonuc
			{
				EslesmeTuru = eslesme.EslesmeTuru,
				SablonIleIslemYapildi = eslesme.SablonIleIslemYapildi,
				Malzemeler = malzemeler,
				MalzemeEkBilgileri = eslesme.Eslesmeler,
				AkilliBarkodAlanDegerleri = eslesme.AkilliBarkodAlanDegerleri ?? new(),
				IzlemeNumarasi = eslesme.IzlemeNumarasi,
				Miktar = eslesme.Miktar
			};
		}

		private AramaEslesmesi Eslestir(string erpVeritabani, short firmaNo, short donemNo, string arama, int? barkodSablonuId, bool genelAramaYap)
		{
			var firmContext = _selnotia.GetERPContext(erpVeritabani).GetFirmContext(firmaNo);
			var periodContext = firmContext.GetPeriodContext(donemNo);

			// A lifted comparison on a nullable value: a null template id, or one of zero or less,
			// selects the sequential search.
			return barkodSablonuId > 0
				? BarkodSablonuIleAra(erpVeritabani, firmaNo, donemNo, firmContext, periodContext, arama, barkodSablonuId.Value, genelAramaYap)
				: SirayaGoreAra(erpVeritabani, firmaNo, donemNo, firmContext, periodContext, arama, genelAramaYap);
		}

		/// <summary>
		/// Throws if the template id does not exist. A value that the template cannot read is not
		/// an error: it goes to the sequential search instead.
		/// </summary>
		private AramaEslesmesi BarkodSablonuIleAra(string erpVeritabani, short firmaNo, short donemNo, FirmContext firmContext, PeriodContext periodContext, string barkod, int barkodSablonuId, bool genelAramaYap)
		{
			var barkodSablonu = _selnotia.BarkodSablonuDb.IdIleBul(barkodSablonuId) ?? throw new InvalidOperationException($"Barkod şablonu bulunamadı. Id: {barkodSablonuId}");
			// A raw scanned value found as a key in AkilliBarkodDonusumler is replaced by its
			// mapped value. The replacement is used both for the template read and for the
			// fallback search.
			if (AkilliBarkodDonusumler.TryGetValue(barkod, out string? donusum))
			{
				barkod = donusum;
			}

			var okuma = new AkilliBarkodOkuyucu().Oku(barkod, barkodSablonu);
			if (!okuma.Basarili)
			{
				return SirayaGoreAra(erpVeritabani, firmaNo, donemNo, firmContext, periodContext, barkod, genelAramaYap);
			}

			return AkilliBarkodIleBul(erpVeritabani, firmaNo, donemNo, firmContext, periodContext, okuma);
		}

		/// <summary>
		/// Uses only the first item-identifying field that the template holds, in this priority:
		/// item code, item barcode, unit barcode, serial/lot, manufacturer code. For example, a
		/// template with both a serial/lot field and a manufacturer code field searches by
		/// serial/lot only. The result can have no matches, and the callers then report the item as
		/// not found.
		/// </summary>
		private AramaEslesmesi AkilliBarkodIleBul(string erpVeritabani, short firmaNo, short donemNo, FirmContext firmContext, PeriodContext periodContext, AkilliBarkodOkuSonuc okuma)
		{
			AramaEslesmesi? aramaEslesmesi = null;
			if (okuma.AlanVarMi(BarkodSablonAlaniVeriTuru.MalzemeKodu))
			{
				aramaEslesmesi = MalzemeKoduIleAra(firmContext, okuma.DegerBul(BarkodSablonAlaniVeriTuru.MalzemeKodu));
			}
			else if (okuma.AlanVarMi(BarkodSablonAlaniVeriTuru.MalzemeBarkodu))
			{
				aramaEslesmesi = MalzemeBarkoduIleAra(firmContext, okuma.DegerBul(BarkodSablonAlaniVeriTuru.MalzemeBarkodu));
			}
			else if (okuma.AlanVarMi(BarkodSablonAlaniVeriTuru.MalzemeBirimliBarkod))
			{
				aramaEslesmesi = BirimliBarkodIleAra(erpVeritabani, firmaNo, donemNo, firmContext, okuma.DegerBul(BarkodSablonAlaniVeriTuru.MalzemeBirimliBarkod));
			}
			else if (okuma.AlanVarMi(BarkodSablonAlaniVeriTuru.MalzemeSeriLot))
			{
				aramaEslesmesi = SeriLotKoduIleAra(periodContext, okuma.DegerBul(BarkodSablonAlaniVeriTuru.MalzemeSeriLot));
			}
			else if (okuma.AlanVarMi(BarkodSablonAlaniVeriTuru.MalzemeUreticiKodu))
			{
				aramaEslesmesi = MalzemeUreticiKoduIleAra(firmContext, okuma.DegerBul(BarkodSablonAlaniVeriTuru.MalzemeUreticiKodu));
			}
			else
			{
				throw new InvalidOperationException("Akıllı barkod şablonunda malzeme bulma alanı bulunamadı");
			}

			string? izlemeNumarasi = (okuma.AlanVarMi(BarkodSablonAlaniVeriTuru.MalzemeIzlemeNumarasi) ? okuma.DegerBul(BarkodSablonAlaniVeriTuru.MalzemeIzlemeNumarasi) : null);
			// The quantity starts from the match itself, so a unit barcode's encoded quantity
			// survives unless the template has its own quantity field. A quantity field that
			// cannot be parsed throws.
			double miktar = aramaEslesmesi.Miktar;
			if (okuma.AlanVarMi(BarkodSablonAlaniVeriTuru.Miktar))
			{
				string miktarMetin = okuma.DegerBul(BarkodSablonAlaniVeriTuru.Miktar);
				miktar = AkilliBarkodOkuyucu.ParseNumber(miktarMetin) ?? throw new InvalidOperationException("Miktar alanındaki değer sayıya dönüştülemedi. Değer: " + miktarMetin);
			}

			return aramaEslesmesi with
			{
				SablonIleIslemYapildi = true,
				AkilliBarkodAlanDegerleri = okuma.Degerler.Select(x => new MalzemeAramaAkilliBarkodAlanDegeri
				{
					VeriTuru = x.Alan.VeriTuru,
					Deger = x.Deger
				}).ToList(),
				IzlemeNumarasi = (string.IsNullOrWhiteSpace(izlemeNumarasi) ? aramaEslesmesi.IzlemeNumarasi : izlemeNumarasi),
				Miktar = miktar,
				AkilliBarkod = okuma
			};
		}

		/// <summary>
		/// Each lookup is wrapped in a delegate. FirstOrDefault stops at the first lookup that
		/// returns matches, so later lookups are never run. For example, a value found as an item
		/// barcode never reaches the serial/lot, tracking number or item code queries. Any lookup
		/// that throws, such as the word search finding too many items, ends the whole search.
		/// </summary>
		private AramaEslesmesi SirayaGoreAra(string erpVeritabani, short firmaNo, short donemNo, FirmContext firmContext, PeriodContext periodContext, string arama, bool genelAramaYap)
		{
			List<Func<AramaEslesmesi>> list = new List<Func<AramaEslesmesi>>();
			// The unit barcode lookup goes first, but only for 13-character values with an
			// accepted prefix, because BirimliBarkodIleAra throws for any other value.
			if (arama.Length == 13 && BirimliBarkodBaslangiciMi(arama))
			{
				list.Add(() => BirimliBarkodIleAra(erpVeritabani, firmaNo, donemNo, firmContext, arama));
			}

			list.Add(() => MalzemeBarkoduIleAra(firmContext, arama));
			list.Add(() => SeriLotKoduIleAra(periodContext, arama));
			list.Add(() => IzlemeNumarasiIleAra(erpVeritabani, firmaNo, donemNo, arama));
			list.Add(() => MalzemeKoduIleAra(firmContext, arama));
			if (genelAramaYap)
			{
				// The free-text word search is last and only runs when asked for, since it matches
				// loosely and can throw on broad input.
				list.Add(() => KelimelerIleAra(firmContext, donemNo, arama));
			}

			return list.Select(ara => ara()).FirstOrDefault(x => x.Eslesmeler.Count > 0) ?? throw new InvalidOperationException($"'{arama}' ile malzeme bulunamadı");
		}

		/// <summary>
		/// Exact lookup by item code. It returns at most one match and has no variant or unit.
		/// </summary>
		private AramaEslesmesi MalzemeKoduIleAra(FirmContext firmContext, string malzemeKodu)
		{
			if (string.IsNullOrWhiteSpace(malzemeKodu))
			{
				throw new InvalidOperationException("Malzeme kodu boş olamaz");
			}

			LG_FFF_ITEMS? lG_FFF_ITEMS = firmContext.ITEMS.KodIleBul(malzemeKodu);
			List<MalzemeAramaEslesmesi> eslesmeler;
			if ((object)lG_FFF_ITEMS != null)
			{
				eslesmeler = new List<MalzemeAramaEslesmesi>
				{
			new MalzemeAramaEslesmesi
			{
				MalzemeId = lG_FFF_ITEMS.LOGICALREF
			}
				};
			}
			else
			{
				eslesmeler = new List<MalzemeAramaEslesmesi>();
			}

			List<MalzemeAramaEslesmesi> list = eslesmeler;
			return new AramaEslesmesi(MalzemeAramaEslesmeTuru.MalzemeKodu, list);
		}

		/// <summary>
		/// A barcode row's variant or unit reference of 0 becomes null, so callers can tell "not
		/// fixed by the barcode" apart from a real id. One barcode can give several matches.
		/// </summary>
		private AramaEslesmesi MalzemeBarkoduIleAra(FirmContext firmContext, string barkod)
		{
			if (string.IsNullOrWhiteSpace(barkod))
			{
				throw new InvalidOperationException("Malzeme barkodu boş olamaz");
			}

			List<MalzemeAramaEslesmesi> eslesmeler = (from x in firmContext.UNITBARCODE.Bul(new BarkodFiltre
			{
				Barkod = barkod
			})
				select new MalzemeAramaEslesmesi
				{
					MalzemeId = x.ITEMREF,
					VaryantId = ((x.VARIANTREF > 0) ? new int?(x.VARIANTREF) : ((int?)null)),
					BirimId = ((x.UNITLINEREF > 0) ? new int?(x.UNITLINEREF) : ((int?)null))
				}).ToList();
			return new AramaEslesmesi(MalzemeAramaEslesmeTuru.UrunBarkodu, eslesmeler);
		}

		/// <summary>
		/// Expects 13 characters. The first 7 identify the item unit, the next 5 are a quantity
		/// scaled by a digit count, and the last character is not read. Example: "2812345001505"
		/// looks up "2812345" and reads "00150" as 150; with a digit count of 3 the quantity is 150
		/// / 10^3 = 0.15.
		/// </summary>
		private AramaEslesmesi BirimliBarkodIleAra(string erpVeritabani, short firmaNo, short donemNo, FirmContext firmContext, string barkod)
		{
			if (string.IsNullOrWhiteSpace(barkod))
			{
				throw new InvalidOperationException("Birimli barkod değeri boş olamaz");
			}

			if (!BirimliBarkodBaslangiciMi(barkod))
			{
				throw new InvalidOperationException("Birimli barkod başlangıcı 27, 28 veya 29 olmalıdır. Barkod: " + barkod);
			}

			if (barkod.Length != 13)
			{
				throw new InvalidOperationException($"Birimli barkod {13} uzunluğunda olmalıdır. Barkod: {barkod}");
			}

			LG_FFF_ITMUNITA? lG_FFF_ITMUNITA = firmContext.ITMUNITA.BirimliBarkodIleBul(barkod[..7]);
			// An unknown prefix gives an empty match list instead of an error, so the sequential
			// search goes on to the next lookup.
			if ((object)lG_FFF_ITMUNITA == null)
			{
				return new AramaEslesmesi(MalzemeAramaEslesmeTuru.BirimliBarkod, new List<MalzemeAramaEslesmesi>());
			}

			var parametre = _selnotia.SistemParametreleriniAl(erpVeritabani, firmaNo, donemNo);
			double num = double.Parse(barkod.Substring(7, 5));
			// The system parameter is used only when it is between 1 and 4; any other value falls
			// back to the item unit's own WBARCODESHIFT.
			int num2 = ((parametre.BirimliBarkodHaneSayisi > 0 && parametre.BirimliBarkodHaneSayisi < 5) ? parametre.BirimliBarkodHaneSayisi : lG_FFF_ITMUNITA.WBARCODESHIFT);
			MalzemeAramaEslesmeTuru item = MalzemeAramaEslesmeTuru.BirimliBarkod;
			List<MalzemeAramaEslesmesi> eslesmeler = new List<MalzemeAramaEslesmesi>
			{
		new MalzemeAramaEslesmesi
		{
			MalzemeId = lG_FFF_ITMUNITA.ITEMREF,
			VaryantId = ((lG_FFF_ITMUNITA.VARIANTREF > 0) ? new int?(lG_FFF_ITMUNITA.VARIANTREF) : ((int?)null)),
			BirimId = ((lG_FFF_ITMUNITA.UNITLINEREF > 0) ? new int?(lG_FFF_ITMUNITA.UNITLINEREF) : ((int?)null))
		}
			};
			return new AramaEslesmesi(item, eslesmeler, false, null, null, num / Math.Pow(10.0, num2));
		}

		private AramaEslesmesi SeriLotKoduIleAra(PeriodContext periodContext, string seriLotKodu)
		{
			if (string.IsNullOrWhiteSpace(seriLotKodu))
			{
				throw new InvalidOperationException("Seri/lot kodu boş olamaz");
			}

			// Each lot row becomes its own match, carrying the lot id and code. StokDurumuAra
			// later reads the code back, and BarkodIleMalzemeBul rejects a value that matches more
			// than one lot.
			List<MalzemeAramaEslesmesi> eslesmeler = periodContext.SERILOTN.KodIdIleBul(seriLotKodu).Select(delegate(LG_FFF_PP_SERILOTN x)
			{
				MalzemeAramaEslesmesi obj = new MalzemeAramaEslesmesi
				{
					MalzemeId = x.ITEMREF,
					VaryantId = ((x.VARIANTREF > 0) ? new int?(x.VARIANTREF) : ((int?)null))
				};
				obj.SeriLotId = x.LOGICALREF;
				obj.SeriLotKodu = x.CODE;
				return obj;
			}).ToList();
			return new AramaEslesmesi(MalzemeAramaEslesmeTuru.SeriLotKodu, eslesmeler);
		}

		private AramaEslesmesi IzlemeNumarasiIleAra(string erpVeritabani, short firmaNo, short donemNo, string izlemeNumarasi)
		{
			if (string.IsNullOrWhiteSpace(izlemeNumarasi))
			{
				throw new InvalidOperationException("İzleme numarası boş olamaz");
			}

			List<MalzemeAramaEslesmesi> eslesmeler = _selnotia.MalzemeIzlemeHareketiDb.IzlemeNumarasiIleMalzemeEslesmeleriniBul(erpVeritabani, firmaNo, donemNo, izlemeNumarasi);
			// The searched number is stored in the result, so callers get the tracking number even
			// though the matches come from SELNOTIA movement data.
			return new AramaEslesmesi(MalzemeAramaEslesmeTuru.IzlemeNumarasi, eslesmeler, false, null, izlemeNumarasi);
		}

		private AramaEslesmesi MalzemeUreticiKoduIleAra(FirmContext firmContext, string malzemeUreticiKodu)
		{
			if (string.IsNullOrWhiteSpace(malzemeUreticiKodu))
			{
				throw new InvalidOperationException("Malzeme üretici kodu boş olamaz");
			}

			List<MalzemeAramaEslesmesi> eslesmeler = (from x in firmContext.ITEMS.Bul(new MalzemeFiltre
			{
				UreticiKodu = malzemeUreticiKodu
			})
				select new MalzemeAramaEslesmesi
				{
					MalzemeId = x.LOGICALREF
				}).ToList();
			return new AramaEslesmesi(MalzemeAramaEslesmeTuru.MalzemeUreticiKodu, eslesmeler);
		}

		/// <summary>
		/// Asks for page 1 with 50 rows. If more than 50 items match, it throws and asks the user
		/// to narrow the search, so it never silently cuts the list.
		/// </summary>
		private AramaEslesmesi KelimelerIleAra(FirmContext firmContext, short donemNo, string arama)
		{
			List<string> list = AramaKelimeleriniAyikla(arama);
			if (list.Count == 0)
			{
				throw new InvalidOperationException("Aranacak kelime bulunamadı");
			}

			MalzemeViewSayfaFiltre filtre = new MalzemeViewSayfaFiltre
			{
				Aramalar = list,
				SayfaNo = 1,
				SatirLimiti = 50
			};
			SayfaListe<Malzeme> sayfaListe = firmContext.ITEMS.ViewBul(donemNo, filtre);
			if (sayfaListe.ToplamAdet > 50)
			{
				throw new InvalidOperationException($"'{arama}' araması {sayfaListe.ToplamAdet} malzemeyle eşleşti. Lütfen aramayı daraltın.");
			}

			List<MalzemeAramaEslesmesi> eslesmeler = sayfaListe.Liste.Select(x => new MalzemeAramaEslesmesi
			{
				MalzemeId = x.Id
			}).ToList();
			return new AramaEslesmesi(MalzemeAramaEslesmeTuru.GenelArama, eslesmeler);
		}

		public List<string> AramaKelimeleriniAyikla(string arama)
		{
			// Splits on whitespace, drops duplicates ignoring case while keeping the first
			// spelling, and keeps at most 10 words. Example: "vida Vida  M8 somun" gives ["vida",
			// "M8", "somun"]. Null input gives an empty list.
			return (arama ?? string.Empty).Split((char[]?)null, StringSplitOptions.RemoveEmptyEntries).Distinct(StringComparer.OrdinalIgnoreCase).Take(10).ToList();
		}

		private bool BirimliBarkodBaslangiciMi(string barkod)
		{
			// The accepted prefixes are the same ones named in BirimliBarkodIleAra's error
			// message.
			return barkod.StartsWith("27") || barkod.StartsWith("28") || barkod.StartsWith("29");
		}

		private List<Malzeme> MalzemeleriBul(FirmContext firmContext, short donemNo, List<int> malzemeIdleri)
		{
			List<Malzeme> list = new List<Malzeme>();
			// Ids are made distinct and queried in chunks of 1000, each with a row limit equal to
			// the chunk size. For example, 2500 ids need three queries: 1000, 1000 and 500. Items
			// that do not load are left out of the result without an error.
			int[][] array = malzemeIdleri.Distinct().Chunk(1000).ToArray();
			foreach (int[] array2 in array)
			{
				MalzemeViewSayfaFiltre malzemeViewSayfaFiltre = new MalzemeViewSayfaFiltre
				{
					Idler = array2.ToList(),
					SayfaNo = 1,
					SatirLimiti = array2.Length
				};
				list.AddRange(firmContext.ITEMS.ViewBul(donemNo, malzemeViewSayfaFiltre).Liste);
			}

			return list;
		}

		/// <summary>
		/// Single-item wrapper over the batch method. It returns an empty list when the item has no
		/// non-blank barcodes.
		/// </summary>
		public List<LG_FFF_UNITBARCODE> BarkodlariBul(string erpVeritabani, short firmaNo, int malzemeId)
		{
			var barkodlar = MalzemelerinBarkodlariniBul(erpVeritabani, firmaNo, new[] { malzemeId });
			return barkodlar.GetValueOrDefault(malzemeId) ?? new List<LG_FFF_UNITBARCODE>();
		}

		public Dictionary<int, List<LG_FFF_UNITBARCODE>> MalzemelerinBarkodlariniBul(string erpVeritabani, short firmaNo, IEnumerable<int> malzemeIdleri)
		{
			var parcaBoyutu = 1000;
			// Ids of zero or less are dropped before any query is made. If none are left, no
			// database access happens.
			var ids = malzemeIdleri.Where(x => x > 0).Distinct().ToList();
			if (ids.Count == 0)
			{
				return new Dictionary<int, List<LG_FFF_UNITBARCODE>>();
			}

			var firmContext = _selnotia.GetERPContext(erpVeritabani).GetFirmContext(firmaNo);
			var barkodlar = ids.Chunk(parcaBoyutu).SelectMany(parca => firmContext.UNITBARCODE.Bul(new BarkodFiltre
				{
					MalzemeIdleri = parca.ToList(),
					BirimleriDahilEt = true
				}))
				.Where(x => !string.IsNullOrWhiteSpace(x.BARCODE))
				.GroupBy(x => x.ITEMREF)
				.ToDictionary(g => g.Key, g => g.OrderBy(x => x.UNITSETL?.LINENR ?? short.MaxValue).ThenBy(x => x.LINENR).ToList());
			return barkodlar;
		}

		/// <summary>
		/// Gives the next template number that no existing barcode uses exactly, without using it
		/// up. A free number is left in place for BarkodEkleAtm to advance when it is saved.
		/// </summary>
		public string SiradakiBarkoduBulAtm(string erpVeritabani, short firmaNo, short donemNo)
		{
			var firmContext = _selnotia.GetERPContext(erpVeritabani).GetFirmContext(firmaNo);
			var genelNumaraSablonlariService = _selnotia.ServiceContext.GenelNumaraSablonlariService;
			try
			{
				_selnotia.BeginTransaction();
				for (var deneme = 0; deneme < MaksimumBarkodUretmeDenemesi; deneme++)
				{
					var barkodNumarasi = genelNumaraSablonlariService.SiradakiNumarayiBul(erpVeritabani, firmaNo, donemNo, GenelNumaraSablonTuru.MalzemeErpBarkodu) ?? throw new InvalidOperationException($"'{GenelNumaraSablonTuru.MalzemeErpBarkodu.ToDisplayString()}' şablon tanımı bulunamadı");
					var siraBarkod = BarkodDegeriniDogrula(barkodNumarasi);
					// A number already taken by some barcode is skipped by advancing the template
					// and asking again, up to MaksimumBarkodUretmeDenemesi times.
					if (BarkodlariBirebirBul(firmContext, siraBarkod, false).Count == 0)
					{
						_selnotia.CommitTransaction();
						return siraBarkod;
					}

					genelNumaraSablonlariService.NumaraArttir(erpVeritabani, firmaNo, donemNo, GenelNumaraSablonTuru.MalzemeErpBarkodu, 1);
				}

				// Throwing here lands in the catch below, which rolls back the transaction,
				// including the template increments made by the loop.
				throw new InvalidOperationException($"Malzeme ERP barkodu şablonunun sıradaki {10} numarası ERP'de kullanılıyor. Şablondaki son numarayı kontrol ediniz");
			}
			catch
			{
				_selnotia.RollbackTransaction();
				throw;
			}
		}

		/// <summary>
		/// Checks the barcode, the item, and the unit belonging to the item's unit set before any
		/// transaction starts. A missing or non-positive unit id is reported as "unit not found".
		/// </summary>
		public LG_FFF_UNITBARCODE BarkodEkleAtm(string erpVeritabani, short firmaNo, short donemNo, int kullaniciId, int malzemeId, MalzemeBarkoduEkleIstek istek)
		{
			var barkod = BarkodDegeriniDogrula(istek.Barkod);
			var firmContext = _selnotia.GetERPContext(erpVeritabani).GetFirmContext(firmaNo);
			var malzeme = firmContext.ITEMS.IdIleBul(malzemeId);
			if ((object)malzeme == null)
			{
				throw new InvalidOperationException($"Malzeme bulunamadı. Id: {malzemeId}");
			}
			LG_FFF_UNITSETL? lG_FFF_UNITSETL = ((istek.BirimId > 0) ? firmContext.UNITSETL.IdIleBul(istek.BirimId) : null);
			if ((object)lG_FFF_UNITSETL == null)
			{
				throw new InvalidOperationException($"Birim bulunamadı. Id: {istek.BirimId}");
			}
			if (lG_FFF_UNITSETL.UNITSETREF != malzeme.UNITSETREF)
			{
				throw new InvalidOperationException("'" + lG_FFF_UNITSETL.CODE + "' birimi malzemenin birim setinde değil. Malzeme: " + malzeme.CODE);
			}

			var itmUnita = firmContext.ITMUNITA.MalzemeVeBirimIdIleBul(malzeme.LOGICALREF, lG_FFF_UNITSETL.LOGICALREF);
			if ((object)itmUnita == null)
			{
				throw new InvalidOperationException("Malzemenin '" + lG_FFF_UNITSETL.CODE + "' birim bilgisi bulunamadı. Malzeme: " + malzeme.CODE);
			}

			var kullaniciParametreleri = _selnotia.KullaniciParametreleriniAl(kullaniciId);
			var keyValuePairs = kullaniciParametreleri.ERPKullaniciNo;
			var genelNumaraSablonlariService = _selnotia.ServiceContext.GenelNumaraSablonlariService;
			try
			{
				// Both the ERP firm database and SELNOTIA are in transactions, so the barcode
				// insert and the template increment are committed or rolled back together. The
				// firm database transaction is always ended in the finally block.
				firmContext.Database.BeginTransaction();
				_selnotia.BeginTransaction();
				// Runs inside the transactions, so the conflict check and the insert see the same
				// data.
				BarkodCakismasiniKontrolEt(firmContext, barkod, malzeme.LOGICALREF);
				var numara = genelNumaraSablonlariService.SiradakiNumarayiBul(erpVeritabani, firmaNo, donemNo, GenelNumaraSablonTuru.MalzemeErpBarkodu);
				// Saving the number SiradakiBarkoduBulAtm proposed (compared trimmed and ignoring
				// case) advances the template. Any other barcode leaves the template unchanged.
				if (numara != null && string.Equals(numara.Trim(), barkod, StringComparison.OrdinalIgnoreCase))
				{
					genelNumaraSablonlariService.NumaraArttir(erpVeritabani, firmaNo, donemNo, GenelNumaraSablonTuru.MalzemeErpBarkodu, 1);
				}

				var num = firmContext.UNITBARCODE.MalzemeVeBirimIdIleBul(malzeme.LOGICALREF, lG_FFF_UNITSETL.LOGICALREF).DefaultIfEmpty().Max(x => x?.LINENR ?? 0);
				var createdDate = DateTime.Now;
				LG_FFF_UNITBARCODE lG_FFF_UNITBARCODE = new LG_FFF_UNITBARCODE
				{
					CAPIBLOCK_CREATEDBY = keyValuePairs,
					CAPIBLOCK_CREADEDDATE = createdDate,
					CAPIBLOCK_CREATEDHOUR = (short)createdDate.Hour,
					CAPIBLOCK_CREATEDMIN = (short)createdDate.Minute,
					CAPIBLOCK_CREATEDSEC = (short)createdDate.Second,
					ITMUNITAREF = itmUnita.LOGICALREF,
					ITEMREF = malzeme.LOGICALREF,
					VARIANTREF = 0,
					UNITLINEREF = lG_FFF_UNITSETL.LOGICALREF,
					LINENR = (short)(num + 1),
					BARCODE = barkod,
					TYP = UNITBARCODE_TYP.Ana,
					GLOBALID = string.Empty
				};
				var newBarkod = lG_FFF_UNITBARCODE;
				firmContext.UNITBARCODE.Ekle(newBarkod);
				firmContext.Database.CommitTransaction();
				_selnotia.CommitTransaction();
				// Set after commit so the returned barcode carries its unit record for the caller.
				newBarkod.UNITSETL = lG_FFF_UNITSETL;
				return newBarkod;
			}
			catch
			{
				firmContext.Database.RollbackTransaction();
				_selnotia.RollbackTransaction();
				throw;
			}
			finally
			{
				firmContext.Database.EndTransaction();
			}
		}

		/// <summary>
		/// Trims the value and requires 1 to 101 characters. Null counts as empty.
		/// </summary>
		private static string BarkodDegeriniDogrula(string barkod)
		{
			var yeniBarkod = (barkod?.Trim()) ?? string.Empty;
			if (yeniBarkod.Length == 0)
			{
				throw new InvalidOperationException("Barkod zorunludur");
			}

			if (yeniBarkod.Length > 101)
			{
				throw new InvalidOperationException($"Barkod {101} karakterden uzun olamaz. Barkod: {yeniBarkod}");
			}

			return yeniBarkod;
		}

		/// <summary>
		/// Uses exact matches including their items. The same item having the barcode throws
		/// "already registered". Other items having it throws with their "code - name" list, using
		/// "Id: n" when the item did not load, with duplicates removed.
		/// </summary>
		private static void BarkodCakismasiniKontrolEt(FirmContext firmContext, string barkod, int malzemeId)
		{
			var mevcutBarkodlar = BarkodlariBirebirBul(firmContext, barkod, true);
			if (mevcutBarkodlar.Count == 0)
			{
				return;
			}

			if (mevcutBarkodlar.Any(x => x.ITEMREF == malzemeId))
			{
				throw new InvalidOperationException("'" + barkod + "' barkodu bu malzemede zaten kayıtlı");
			}

			var malzemeler = string.Join(", ", mevcutBarkodlar.Select(x => x.ITEMS == null ? $"Id: {x.ITEMREF}" : (x.ITEMS.CODE + " - " + x.ITEMS.NAME)).Distinct());
			throw new InvalidOperationException("'" + barkod + "' barkodu başka bir malzemede kullanılıyor: " + malzemeler);
		}

		/// <summary>
		/// Whatever rows Bul returns for the filter, only those whose trimmed barcode equals the
		/// value ignoring case are kept. A partial match therefore never counts as a conflict.
		/// </summary>
		private static List<LG_FFF_UNITBARCODE> BarkodlariBirebirBul(FirmContext firmContext, string barkod, bool malzemeleriDahilEt)
		{
			return firmContext.UNITBARCODE.Bul(new BarkodFiltre
			{
				Barkod = barkod,
				MalzemeleriDahilEt = malzemeleriDahilEt
			})
				.Where(x => string.Equals(x.BARCODE?.Trim(), barkod, StringComparison.OrdinalIgnoreCase))
				.ToList();
		}

		/// <summary>
		/// Resolves a barcode to exactly one item line. It never runs the free-text word search.
		/// </summary>
		public BarkodMalzemesi BarkodIleMalzemeBul(string erpVeritabani, short firmaNo, short donemNo, string barkod, int? barkodSablonuId, short? ambarNo = null)
		{
			barkod = barkod?.Trim() ?? string.Empty;
			if (barkod.Length == 0)
			{
				throw new InvalidOperationException("Barkod gereklidir");
			}

			var eslesme = Eslestir(erpVeritabani, firmaNo, donemNo, barkod, barkodSablonuId, false);
			// With a warehouse given, matches from other warehouses are dropped, while matches
			// without a warehouse are kept.
			var ham = eslesme.Eslesmeler.Where(x => !ambarNo.HasValue || !x.AmbarNo.HasValue || x.AmbarNo == ambarNo)
				.ToList();
			if (ham.Count == 0)
			{
				throw new InvalidOperationException("'" + barkod + "' ile malzeme bulunamadı");
			}

			// Checked in order: no match, more than one item, then more than one match for the
			// same item. For example, two lots of one item pass the second check and fail the
			// third.
			if (ham.Select(x => x.MalzemeId).Distinct().Count() > 1)
			{
				throw new InvalidOperationException("'" + barkod + "' ile birden fazla malzeme bulundu");
			}

			if (ham.Count > 1)
			{
				throw new InvalidOperationException("'" + barkod + "' ile birden fazla seri/lot veya stok yeri bulundu. Malzemeyi seri/lot seçimi ile ekleyiniz");
			}

			// Date fields are checked only after a unique match is found, and only for values read
			// through a template.
			if (eslesme.AkilliBarkod != null)
			{
				AkilliBarkodTarihleriniKontrolEt(eslesme.AkilliBarkod);
			}

			MalzemeAramaEslesmesi malzemeAramaEslesmesi = ham[0];
			return new BarkodMalzemesi
			{
				MalzemeId = malzemeAramaEslesmesi.MalzemeId,
				VaryantId = malzemeAramaEslesmesi.VaryantId,
				BirimId = malzemeAramaEslesmesi.BirimId,
				SeriLotId = malzemeAramaEslesmesi.SeriLotId,
				ERPStokYeriId = malzemeAramaEslesmesi.ERPStokYeriId,
				SELNOTIAStokYeriId = malzemeAramaEslesmesi.SELNOTIAStokYeriId,
				IzlemeNumarasi = (string.IsNullOrWhiteSpace(eslesme.IzlemeNumarasi) ? null : eslesme.IzlemeNumarasi),
				Miktar = eslesme.Miktar,
				AkilliBarkod = eslesme.AkilliBarkod
			};
		}

		/// <summary>
		/// Any InvalidOperationException from the item lookup, including ambiguity or date errors,
		/// starts the fallbacks: pallet, then box (when KoliPaletAra is set), then location (when
		/// StokYeriAra is set and a warehouse is given). If none match, the original exception is
		/// rethrown.
		/// </summary>
		public BarkodCozumu BarkodCoz(string erpVeritabani, short firmaNo, short donemNo, string barkod, int? barkodSablonuId, BarkodCozumSecenekleri secenekler)
		{
			try
			{
				return new BarkodCozumu
				{
					Malzeme = BarkodIleMalzemeBul(erpVeritabani, firmaNo, donemNo, barkod, barkodSablonuId, secenekler.AmbarNo)
				};
			}
			catch (InvalidOperationException)
			{
				var temizBarkod = barkod?.Trim() ?? string.Empty;
				if (secenekler.KoliPaletAra)
				{
					var palet = _selnotia.PaletDb.PaletNoIleBul(temizBarkod, erpVeritabani, firmaNo, donemNo);
					if ((object)palet != null)
					{
						return new BarkodCozumu
						{
							Palet = palet
						};
					}

					var koli = _selnotia.KoliDb.KoliNoIleBul(temizBarkod, erpVeritabani, firmaNo, donemNo);
					if ((object)koli != null)
					{
						return new BarkodCozumu
						{
							Koli = koli
						};
					}
				}

				if (secenekler.StokYeriAra && secenekler.AmbarNo.HasValue)
				{
					StokYeri stokYeri = _selnotia.StokYeriDb.KodVeAmbarNoIleBul(erpVeritabani, firmaNo, temizBarkod, secenekler.AmbarNo.Value);
					if ((object)stokYeri != null)
					{
						return new BarkodCozumu
						{
							SELNOTIAStokYeri = stokYeri
						};
					}
				}

				throw;
			}
		}

		/// <summary>
		/// Only the first field of each date type is checked. An "before" date must not be in the
		/// future, and an "after" date must not be in the past, both compared with local
		/// DateTime.Now. A date that cannot be parsed throws.
		/// </summary>
		private static void AkilliBarkodTarihleriniKontrolEt(AkilliBarkodOkuSonuc okuma)
		{
			AkilliBarkodAlanDegeri akilliBarkodAlanDegeri = okuma.Degerler.FirstOrDefault(x => x.Alan.VeriTuru == BarkodSablonAlaniVeriTuru.OnceTarihKontrol);
			if ((object)akilliBarkodAlanDegeri != null)
			{
				DateTime? dateTime = AkilliBarkodOkuyucu.ParseDate(akilliBarkodAlanDegeri.Deger, akilliBarkodAlanDegeri.Alan.Format);
				if (!dateTime.HasValue)
				{
					throw new InvalidOperationException("(Önce) Tarih alanındaki değer tarihe dönüştülemedi. Değer: " + akilliBarkodAlanDegeri.Deger + ". Format: " + akilliBarkodAlanDegeri.Alan.Format);
				}

				if (dateTime.Value > DateTime.Now)
				{
					throw new InvalidOperationException("Barkod içindeki tarih bilgisi ileri tarihli olduğu için işlem yapılamaz. Tarih: " + akilliBarkodAlanDegeri.Deger);
				}
			}

			AkilliBarkodAlanDegeri akilliBarkodAlanDegeri2 = okuma.Degerler.FirstOrDefault(x => x.Alan.VeriTuru == BarkodSablonAlaniVeriTuru.SonraTarihKontrol);
			if ((object)akilliBarkodAlanDegeri2 != null)
			{
				DateTime? dateTime2 = AkilliBarkodOkuyucu.ParseDate(akilliBarkodAlanDegeri2.Deger, akilliBarkodAlanDegeri2.Alan.Format);
				if (!dateTime2.HasValue)
				{
					throw new InvalidOperationException("(Sonra) Tarih alanındaki değer tarihe dönüştülemedi. Değer: " + akilliBarkodAlanDegeri2.Deger + ". Format: " + akilliBarkodAlanDegeri2.Alan.Format);
				}

				if (dateTime2.Value < DateTime.Now)
				{
					throw new InvalidOperationException("Barkod içindeki tarih bilgisi eski tarihli olduğu için işlem yapılamaz. Tarih: " + akilliBarkodAlanDegeri2.Deger);
				}
			}
		}

		/// <summary>
		/// Builds a flat, sorted list of stock rows at four levels for one item, unit and
		/// warehouse. Level 1 is the warehouse total, level 2 a serial/lot total, level 3 a
		/// tracking number total, and level 4 each tracking row with its location. A missing item,
		/// unit or warehouse throws Exception.
		/// </summary>
		public MalzemeVeIzlemeToplamMiktarlari MalzemeSeriLotStokYeriIzlemeNumarasiToplamlariniBul(int malzemeId, int birimId, short ambarNo, string erpVeritabani, short firmaNo, short donemNo)
		{
			LogoContext logoContext = _selnotia.GetERPContext(erpVeritabani);
			FirmContext firmContext = logoContext.GetFirmContext(firmaNo);
			PeriodContext periodContext = firmContext.GetPeriodContext(donemNo);
			LG_FFF_ITEMS? lG_FFF_ITEMS = firmContext.ITEMS.IdIleBul(malzemeId);
			if ((object)lG_FFF_ITEMS == null)
			{
				throw new Exception($"Malzeme bulunamadı. Id: {malzemeId}");
			}
			LG_FFF_UNITSETL? lG_FFF_UNITSETL = firmContext.UNITSETL.IdIleBul(birimId);
			if ((object)lG_FFF_UNITSETL == null)
			{
				throw new Exception($"Birim bulunamadı. BirimId: {birimId}");
			}
			L_CAPIWHOUSE? l_CAPIWHOUSE = logoContext.CAPIWHOUSE.FirmaNoIleBul(firmaNo).FirstOrDefault(x => x.NR == ambarNo);
			if ((object)l_CAPIWHOUSE == null)
			{
				throw new Exception($"Ambar bulunamadı. No: {ambarNo}");
			}

			MalzemeAmbarMiktariFiltre filtre = new MalzemeAmbarMiktariFiltre
			{
				MalzemeId = malzemeId,
				AmbarNo = ambarNo
			};
			// With no warehouse total row, level 1 shows 0 after passing through the unit
			// multiplier helper.
			MalzemeAmbarStokMiktari? malzemeAmbarStokMiktari = periodContext.GNTOTST.ViewBul(filtre).FirstOrDefault();
			// Lots whose type is YokKapandi are dropped only when their quantity is exactly zero.
			List<SeriLot> source = periodContext.SERILOTN.MalzemeIdVeAmbarNoIleBul(malzemeId, ambarNo, birimId).Where(x => x.Tur != SERILOTN_SLTYPE.YokKapandi || x.Miktar != 0.0)
				.ToList();
			MalzemeBirimCarpani malzemeBirimCarpani = firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(malzemeId, birimId);
			List<MalzemeIzlemeToplami> list = _selnotia.MalzemeIzlemeHareketiDb.MalzemeIzlemeToplamlariniBul(malzemeId, ambarNo, malzemeBirimCarpani.Carpan1, malzemeBirimCarpani.Carpan2);
			List<MalzemeIzlemeToplamMiktariSeviye> list2 = new List<MalzemeIzlemeToplamMiktariSeviye>();
			list2.Add(new MalzemeIzlemeToplamMiktariSeviye
			{
				Seviye = 1,
				AmbarNo = l_CAPIWHOUSE.NR,
				AmbarAdi = l_CAPIWHOUSE.NAME,
				SeriLotId = 0,
				SeriLotTuru = 0,
				SeriLotKodu = string.Empty,
				IzlemeNumarasi = string.Empty,
				SELNOTIAStokYeriId = null,
				SELNOTIAStokYeriKodu = string.Empty,
				ERPStokYeriId = 0,
				ERPStokYeriKodu = string.Empty,
				KalanMiktar = malzemeBirimCarpani.AltBirimMiktariniHesapla(1.0 * ((malzemeAmbarStokMiktari != null) ? malzemeAmbarStokMiktari.FiiliStokMiktari : 0.0))
			});
			foreach (IGrouping<int, SeriLot> list3 in source.GroupBy(x => x.Id))
			{
				SeriLot seriLot = list3.First();
				list2.Add(new MalzemeIzlemeToplamMiktariSeviye
				{
					Seviye = 2,
					AmbarNo = l_CAPIWHOUSE.NR,
					AmbarAdi = l_CAPIWHOUSE.NAME,
					SeriLotId = seriLot.Id,
					SeriLotTuru = (short)seriLot.Tur,
					SeriLotKodu = seriLot.Kod,
					IzlemeNumarasi = string.Empty,
					SELNOTIAStokYeriId = null,
					SELNOTIAStokYeriKodu = string.Empty,
					ERPStokYeriId = 0,
					ERPStokYeriKodu = string.Empty,
					KalanMiktar = list3.Sum((SeriLot x) => x.Miktar)
				});
			}

			// Level 3 totals are made only for non-blank tracking numbers, but level 4 rows are
			// added for every tracking row, blank ones included.
			foreach (IGrouping<string, MalzemeIzlemeToplami> list4 in list.GroupBy((MalzemeIzlemeToplami x) => x.IzlemeNumarasi))
			{
				if (!string.IsNullOrWhiteSpace(list4.Key))
				{
					MalzemeIzlemeToplami malzemeIzlemeToplami = list4.First();
					list2.Add(new MalzemeIzlemeToplamMiktariSeviye
					{
						Seviye = 3,
						AmbarNo = l_CAPIWHOUSE.NR,
						AmbarAdi = l_CAPIWHOUSE.NAME,
						SeriLotId = malzemeIzlemeToplami.SeriLotId,
						SeriLotTuru = malzemeIzlemeToplami.SeriLotTuru,
						SeriLotKodu = malzemeIzlemeToplami.SeriLotKodu,
						IzlemeNumarasi = malzemeIzlemeToplami.IzlemeNumarasi,
						SELNOTIAStokYeriId = null,
						SELNOTIAStokYeriKodu = string.Empty,
						ERPStokYeriId = 0,
						ERPStokYeriKodu = string.Empty,
						KalanMiktar = list4.Sum((MalzemeIzlemeToplami x) => x.KalanMiktar)
					});
				}

				foreach (MalzemeIzlemeToplami item in list4)
				{
					list2.Add(new MalzemeIzlemeToplamMiktariSeviye
					{
						Seviye = 4,
						AmbarNo = l_CAPIWHOUSE.NR,
						AmbarAdi = l_CAPIWHOUSE.NAME,
						SeriLotId = item.SeriLotId,
						SeriLotTuru = item.SeriLotTuru,
						SeriLotKodu = item.SeriLotKodu,
						IzlemeNumarasi = item.IzlemeNumarasi,
						SELNOTIAStokYeriId = item.SELNOTIAStokYeriId,
						SELNOTIAStokYeriKodu = item.SELNOTIAStokYeriKodu,
						ERPStokYeriId = 0,
						ERPStokYeriKodu = string.Empty,
						KalanMiktar = item.KalanMiktar
					});
				}
			}

			// Level 1 is kept even at zero stock; other levels need a positive quantity. The sort
			// puts each total just before its detail rows, because rows that share warehouse, lot,
			// tracking number and location are ordered by level.
			list2 = list2.Where(x => x.Seviye == 1 || x.KalanMiktar > 0.0).OrderBy(x => x.AmbarNo)
				.ThenBy(x => x.SeriLotId)
				.ThenBy(x => x.IzlemeNumarasi)
				.ThenBy(x => x.SELNOTIAStokYeriId)
				.ThenBy(x => x.Seviye)
				.ToList();

			return new MalzemeVeIzlemeToplamMiktarlari
			{
				MalzemeId = lG_FFF_ITEMS.LOGICALREF,
				Kod = lG_FFF_ITEMS.CODE,
				Aciklama = lG_FFF_ITEMS.NAME,
				Aciklama2 = lG_FFF_ITEMS.NAME3,
				Aciklama3 = lG_FFF_ITEMS.NAME4,
				BirimSetiId = lG_FFF_ITEMS.UNITSETREF,
				BirimId = birimId,
				Birim = lG_FFF_UNITSETL.CODE,
				MalzemeToplamMiktarlari = list2
			};
		}

		/// <summary>
		/// A non-general search runs first. If it fails and the text is a pallet or box number,
		/// box/pallet stock is returned. Only after that does the broader search with the word
		/// search run, and its exception reaches the caller. Checking pallets and boxes before the
		/// word search stops their numbers from matching items by words.
		/// </summary>
		public MalzemeStokDurumuSonucDto StokDurumuAra(string erpVeritabani, short firmaNo, short donemNo, int kullaniciId, string arama, int? barkodSablonuId)
		{
			arama = arama?.Trim() ?? string.Empty;
			MalzemeAramaSonuc malzemeAramaSonuc;
			try
			{
				malzemeAramaSonuc = Ara(erpVeritabani, firmaNo, donemNo, arama, barkodSablonuId, false);
			}
			catch (InvalidOperationException)
			{
				malzemeAramaSonuc = null;
			}
			if ((object)malzemeAramaSonuc == null && ((object)_selnotia.PaletDb.PaletNoIleBul(arama, erpVeritabani, firmaNo, donemNo) != null || (object)_selnotia.KoliDb.KoliNoIleBul(arama, erpVeritabani, firmaNo, donemNo) != null))
			{
				return KoliPaletStokDurumunuBul(erpVeritabani, firmaNo, donemNo, kullaniciId, arama);
			}
			if (malzemeAramaSonuc == null)
			{
				malzemeAramaSonuc = Ara(erpVeritabani, firmaNo, donemNo, arama, barkodSablonuId, true);
			}
			MalzemeStokDurumuSonucDto malzemeStokDurumuSonucDto = MalzemelerinStokDurumunuBul(erpVeritabani, firmaNo, donemNo, kullaniciId, malzemeAramaSonuc.Malzemeler);
			malzemeStokDurumuSonucDto.EslesmeTuru = malzemeAramaSonuc.EslesmeTuru;
			malzemeStokDurumuSonucDto.IzlemeNumarasi = (string.IsNullOrWhiteSpace(malzemeAramaSonuc.IzlemeNumarasi) ? null : malzemeAramaSonuc.IzlemeNumarasi);

			// The lot code is returned only for serial/lot matches, taken from the first match
			// with a non-blank code.
			malzemeStokDurumuSonucDto.SeriLotKodu = ((malzemeAramaSonuc.EslesmeTuru == MalzemeAramaEslesmeTuru.SeriLotKodu) ? malzemeAramaSonuc.MalzemeEkBilgileri.Select((MalzemeAramaEslesmesi x) => x.SeriLotKodu).FirstOrDefault((string x) => !string.IsNullOrWhiteSpace(x)) : null);
			return malzemeStokDurumuSonucDto;
		}

		/// <summary>
		/// Same result as a search, for one item id. Throws if the item view does not load.
		/// </summary>
		public MalzemeStokDurumuSonucDto StokDurumuBul(string erpVeritabani, short firmaNo, short donemNo, int kullaniciId, int malzemeId)
		{
			MalzemeViewSayfaFiltre filtre = new MalzemeViewSayfaFiltre
			{
				Idler = new List<int> { malzemeId },
				SayfaNo = 1,
				SatirLimiti = 1
			};
			List<Malzeme> liste = _selnotia.GetERPContext(erpVeritabani).GetFirmContext(firmaNo).ITEMS.ViewBul(donemNo, filtre).Liste;
			if (liste.Count == 0)
			{
				throw new InvalidOperationException($"Malzeme bulunamadı. Id: {malzemeId}");
			}

			return MalzemelerinStokDurumunuBul(erpVeritabani, firmaNo, donemNo, kullaniciId, liste);
		}

		/// <summary>
		/// Combines report rows filtered to the item ids with Logo warehouse totals for the allowed
		/// warehouses. Each item then gets its own warehouse breakdown by filtering both lists on
		/// its id.
		/// </summary>
		private MalzemeStokDurumuSonucDto MalzemelerinStokDurumunuBul(string erpVeritabani, short firmaNo, short donemNo, int kullaniciId, List<Malzeme> malzemeler)
		{
			List<int> malzemeIdleri = malzemeler.Select((Malzeme x) => x.Id).Distinct().ToList();
			Dictionary<short, string> ambarAdlari = IzinliAmbarAdlariniBul(erpVeritabani, firmaNo, kullaniciId);
			StokYonetimRaporuProvider stokYonetimRaporuProvider = new StokYonetimRaporuProvider(_selnotia, erpVeritabani, firmaNo, donemNo, kullaniciId);
			stokYonetimRaporuProvider.Parametreler.MalzemeIdleri = malzemeIdleri;
			List<StokYonetimRaporuRM> satirlar = (List<StokYonetimRaporuRM>)stokYonetimRaporuProvider.GenerateReportData();
			List<MalzemeAmbarStokMiktari> logoToplamlari = _selnotia.GetERPContext(erpVeritabani).GetFirmContext(firmaNo).GetPeriodContext(donemNo)
				.GNTOTST.ViewBul(new MalzemeAmbarMiktariFiltre
				{
					MalzemeIdleri = malzemeIdleri,
					AmbarNolari = ambarAdlari.Keys.ToList()
				});
			return new MalzemeStokDurumuSonucDto
			{
				Malzemeler = malzemeler.Select((Malzeme malzeme) => new MalzemeStokDurumuDto
				{
					MalzemeId = malzeme.Id,
					Kod = (malzeme.Kod ?? string.Empty),
					Aciklama = (malzeme.Aciklama ?? string.Empty),
					AnaBirim = (malzeme.AnaBirim ?? string.Empty),
					Izleme = malzeme.Izleme,
					Ambarlar = AmbarStokDurumlariniOlustur(satirlar.Where((StokYonetimRaporuRM x) => x.MalzemeId == malzeme.Id).ToList(), logoToplamlari.Where((MalzemeAmbarStokMiktari x) => x.MalzemeId == malzeme.Id).ToList(), ambarAdlari)
				}).ToList()
			};
		}

		/// <summary>
		/// Items come from the report rows for the box/pallet number, sorted by code. Logo totals
		/// are not passed in, so the Logo stock fields stay null. Tracking types are loaded only
		/// when there are rows; an item with no loaded view gets the default tracking type.
		/// </summary>
		private MalzemeStokDurumuSonucDto KoliPaletStokDurumunuBul(string erpVeritabani, short firmaNo, short donemNo, int kullaniciId, string numara)
		{
			Dictionary<short, string> ambarAdlari = IzinliAmbarAdlariniBul(erpVeritabani, firmaNo, kullaniciId);
			List<StokYonetimRaporuRM> satirlar = (List<StokYonetimRaporuRM>)new StokYonetimRaporuProvider(_selnotia, erpVeritabani, firmaNo, donemNo, kullaniciId)
			{
				Parametreler = 
				{
					KoliPaletNumaralari = new List<string> { numara }
				}
			}.GenerateReportData();
			List<int> list = satirlar.Select((StokYonetimRaporuRM x) => x.MalzemeId).Distinct().ToList();
			var izlemeTurleri = (list.Count == 0)
				? new Dictionary<int, ITEMS_TRACKTYPE>()
				: _selnotia.GetERPContext(erpVeritabani).GetFirmContext(firmaNo).ITEMS
					.ViewBul(donemNo, new MalzemeViewSayfaFiltre
					{
						Idler = list,
						SayfaNo = 1,
						SatirLimiti = list.Count
					}).Liste.ToDictionary((Malzeme x) => x.Id, (Malzeme x) => x.Izleme);
			return new MalzemeStokDurumuSonucDto
			{
				KoliPaletNumarasi = numara,
				Malzemeler = satirlar.GroupBy((StokYonetimRaporuRM x) => x.MalzemeId).Select(delegate(IGrouping<int, StokYonetimRaporuRM> grp)
				{
					StokYonetimRaporuRM stokYonetimRaporuRM = grp.First();
					MalzemeStokDurumuDto obj = new MalzemeStokDurumuDto
					{
						MalzemeId = grp.Key,
						Kod = stokYonetimRaporuRM.MalzemeKodu,
						Aciklama = stokYonetimRaporuRM.MalzemeAciklamasi,
						AnaBirim = stokYonetimRaporuRM.AnaBirimKodu,
						Izleme = izlemeTurleri.GetValueOrDefault(grp.Key)
					};
					List<MalzemeAmbarStokDurumuDto> obj2 = AmbarStokDurumlariniOlustur(grp.ToList(), null, ambarAdlari);
					obj.Ambarlar = obj2;
					return obj;
				}).OrderBy((MalzemeStokDurumuDto x) => x.Kod)
				.ToList()
			};
		}

		/// <summary>
		/// Warehouses are the union of those in the report rows and those where Logo shows actual
		/// or real stock above 1e-6 in absolute value, in ascending order. The name comes from the
		/// allowed list, then Logo, then empty. Logo figures are null when no totals are given and
		/// 0 for a warehouse with no total row. Report rows are split into tracked and untracked
		/// sums by their flag.
		/// </summary>
		private static List<MalzemeAmbarStokDurumuDto> AmbarStokDurumlariniOlustur(List<StokYonetimRaporuRM> satirlar, List<MalzemeAmbarStokMiktari>? logoToplamlari, Dictionary<short, string> ambarAdlari)
		{
			IEnumerable<short> source = (logoToplamlari ?? new List<MalzemeAmbarStokMiktari>()).Where((MalzemeAmbarStokMiktari x) => Math.Abs(x.FiiliStokMiktari) > 1E-06 || Math.Abs(x.GercekStokMiktari) > 1E-06).Select((MalzemeAmbarStokMiktari x) => x.AmbarNo);
			return (from ambarNo in satirlar.Select((StokYonetimRaporuRM x) => x.AmbarNo).Union(source).OrderBy((short x) => x)
				select new MalzemeAmbarStokDurumuDto
				{
					AmbarNo = ambarNo,
					AmbarAdi = (ambarAdlari.GetValueOrDefault(ambarNo) ?? logoToplamlari?.FirstOrDefault((MalzemeAmbarStokMiktari x) => x.AmbarNo == ambarNo)?.AmbarAdi ?? string.Empty),
					LogoFiiliStok = (logoToplamlari != null) ? new double?(logoToplamlari?.FirstOrDefault((MalzemeAmbarStokMiktari x) => x.AmbarNo == ambarNo)?.FiiliStokMiktari ?? 0.0) : ((double?)null),
					LogoGercekStok = (logoToplamlari != null) ? new double?(logoToplamlari?.FirstOrDefault((MalzemeAmbarStokMiktari x) => x.AmbarNo == ambarNo)?.GercekStokMiktari ?? 0.0) : ((double?)null),
					IzlenenMiktar = satirlar.Where((StokYonetimRaporuRM x) => x.AmbarNo == ambarNo).ToList().Where((StokYonetimRaporuRM x) => !x.IzlenmeyenMiktar).Sum((StokYonetimRaporuRM x) => x.Miktar),
					IzlenmeyenMiktar = satirlar.Where((StokYonetimRaporuRM x) => x.AmbarNo == ambarNo).ToList().Where((StokYonetimRaporuRM x) => x.IzlenmeyenMiktar).Sum((StokYonetimRaporuRM x) => x.Miktar),
					Satirlar = satirlar.Where((StokYonetimRaporuRM x) => x.AmbarNo == ambarNo).ToList().Select((StokYonetimRaporuRM x) => new MalzemeAmbarStokDurumuSatiriDto
					{
						SELNOTIAStokYeriId = x.SELNOTIAStokYeriId,
						SELNOTIAStokYeriKodu = (x.SELNOTIAStokYeriKodu ?? string.Empty),
						SELNOTIAStokYeriAciklamasi = (x.SELNOTIAStokYeriAciklamasi ?? string.Empty),
						ERPStokYeriId = x.ERPStokYeriId,
						ERPStokYeriKodu = (x.ERPStokYeriKodu ?? string.Empty),
						SeriLotId = x.SeriLotId,
						SeriLotKodu = (x.SeriLotKodu ?? string.Empty),
						IzlemeNumarasi = (x.IzlemeNumarasi ?? string.Empty),
						KoliId = x.KoliId,
						KoliNumarasi = (x.KoliNumarasi ?? string.Empty),
						PaletId = x.PaletId,
						PaletNumarasi = (x.PaletNumarasi ?? string.Empty),
						Miktar = x.Miktar,
						IzlenmeyenMiktar = x.IzlenmeyenMiktar
					}).ToList()
				}).ToList();
		}

		/// <summary>
		/// An empty permission list means every warehouse of the firm is allowed. Warehouses that
		/// share a number keep the first one's name, and a null name becomes empty.
		/// </summary>
		private Dictionary<short, string> IzinliAmbarAdlariniBul(string erpVeritabani, short firmaNo, int kullaniciId)
		{
			List<L_CAPIWHOUSE> ambarlar = _selnotia.GetERPContext(erpVeritabani).CAPIWHOUSE.FirmaNoIleBul(firmaNo);
			List<short> izinliAmbarlar = _selnotia.KullaniciParametreleriniAl(kullaniciId).Ambarlar;
			return ambarlar.Where((L_CAPIWHOUSE x) => izinliAmbarlar.Count == 0 || izinliAmbarlar.Contains(x.NR)).GroupBy((L_CAPIWHOUSE x) => x.NR).ToDictionary((IGrouping<short, L_CAPIWHOUSE> g) => g.Key, (IGrouping<short, L_CAPIWHOUSE> g) => g.First().NAME ?? string.Empty);
		}
	}
}
