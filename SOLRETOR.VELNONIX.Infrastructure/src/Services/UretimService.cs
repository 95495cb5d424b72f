/*
 * Manages production orders through the shared `_velnonix` unit of work. Its main jobs are guarded
 * status changes with a history trail, production and tracking number generation, stock-shortfall
 * checks against ERP quantities, property-value lookups, planning lists and Gantt rows, manual
 * ordering by sequence number, and partial-production movement totals. Tracking numbers come from
 * a configured template when one is usable and fall back to a date-plus-number form otherwise.
 * Reordering first renumbers every production of the company and period into a gap-free 1..n
 * sequence, then shifts the rows between the old and new positions. Some write methods only call
 * Guncelle or Ekle and never SaveChanges. The date stamps, sequence normalization and reordering
 * save on their own.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore;
using SOLRETOR.VELNONIX.ApplicationCore.Configuration;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Text;
using SOLRETOR.VELNONIX.ApplicationCore.Utils;
using SOLRETOR.VELNONIX.ApplicationCore.Views;
using SOLRETOR.VELNONIX.Infrastructure.Repositories;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
	/// <summary>
	/// The only state is the unit of work and a logger, so every method works from whatever the
	/// repositories return at the moment of the call.
	/// </summary>
	public class UretimService
	{
		/// <summary>
		/// One shared entry point to the repositories (the ...Db members), the system settings, the
		/// ERP firm contexts and sibling services reached through ServiceContext.
		/// </summary>
		private readonly VELNONIXUnitOfWork _velnonix;
		private readonly ILogger<UretimService> _logger;

		public UretimService(VELNONIXUnitOfWork velnonix, ILoggerFactory loggerFactory)
		{
			_velnonix = velnonix;
			_logger = loggerFactory.CreateLogger<UretimService>();
		}

		/// <summary>
		/// The guards run in a fixed order: the production must exist, its ERP slips must not be
		/// processed, and two more checks apply only to completion. Only after all guards pass are
		/// the status, the update and the history row staged. This method itself never calls
		/// SaveChanges.
		/// </summary>
		public void UretimDurumunuDegistir(int id, UretimDurumu durum)
		{
			_logger.LogDebug("Üretim durumu değiştiriliyor. Id: {}, Durum: {}", id, durum);

			var uretim = _velnonix.UretimDb.IdIleBul(id);
			if (uretim == null)
			{
				throw new VELNONIXException($"Üretim bulunamadı. Id: {id}");
			}

			// A value of 1 blocks every transition, including a change to the status the
			// production already has.
			if (uretim.ERPFisiIslendi == 1)
			{
				throw new InvalidOperationException($"{uretim.UretimNo} numaralı üretim erp fişleri işlendiği için durum değişikliği yapılamaz");
			}

			// The forced-save flag blocks only the move to Tamamlandi; every other target status
			// passes this check.
			if (durum == UretimDurumu.Tamamlandi && uretim.DEGISTIR_KAYDET_ZORLA.HasValue && uretim.DEGISTIR_KAYDET_ZORLA.Value)
			{
				throw new InvalidOperationException($"{uretim.UretimNo} numaralı üretimde maliyetleri etkileyen bir değişiklik yapıldığı için tamamlamak için maliyetleri kontrol edip kaydediniz");
			}

			// The planned-versus-moved quantity comparison runs only when at least one work-order
			// material movement exists, so a production with no movements can be completed without
			// it.
			if (durum == UretimDurumu.Tamamlandi && _velnonix.IsEmriMalzemeHareketiDb.IsEmriMalzemeHareketiVarMi(id))
			{
				var uyusmayanMiktarlar = _velnonix.ServiceContext.IsEmriMalzemeHareketiService.MalzemelerinGirisCikisMiktariIlePlanlamaMiktariFarklariniAl(id);

				if (uyusmayanMiktarlar.Any())
				{
					// Each mismatch becomes its own line prefixed with "- ". For example, two
					// mismatches A and B give a newline, "- A", a newline, "- B", appended after
					// the colon of the message.
					var hataMesaji = string.Join(string.Empty, uyusmayanMiktarlar.Select(x => Environment.NewLine + "- " + x));
					throw new InvalidOperationException($"{uretim.UretimNo} numaralı üretimde, üretimden giriş miktarları ile üretim miktarları uyuşmadığı için tamamlandı durumuna alınamaz:{hataMesaji}");
				}
			}

			uretim.Durum = durum;
			_velnonix.UretimDb.Guncelle(uretim);

			// The history row stores the new status in Tur, with date and clock time in separate
			// fields from two DateTime.Now reads. UretimAktifCalismaSuresiniHesapla later rebuilds
			// the moment from these through TamTarih.
			_velnonix.UretimHareketiDb.Ekle(new UretimHareketi
			{
				UretimId = id,
				Tur = durum,
				Tarih = DateTime.Now,
				Saat = DateTime.Now.ToString("HH:mm:ss"),
			});

			if (durum == UretimDurumu.Tamamlandi)
			{
				// Planned serial/lot records are copied to realized ones only on completion, after
				// the status and history row have been staged.
				_velnonix.ServiceContext.SeriLotService.PlanlananSeriLotlariGerceklesenlereKopyala(id);
			}

			_logger.LogDebug("Üretim durumu değiştirildi. Id: {}, Durum: {}", id, durum);
		}

		// Üretimin aktif çalışma durumunda geçen süreyi hesaplar
		public TimeSpan UretimAktifCalismaSuresiniHesapla(int uretimId)
		{
			// Transitions are read in the order the repository returns them; anything before the
			// first Yapiliyor is dropped. Each Yapiliyor opens a period and the next transition of
			// another kind closes it.
			var uretimHareketleri = _velnonix.UretimHareketiDb.UretimIdIleBul(uretimId)
				.SkipWhile(x => x.Tur != UretimDurumu.Basladi)
				.ToList();

			// A null start means no working period is currently open.
			DateTime? baslangic = null;
			TimeSpan toplamSure = TimeSpan.Zero;

			foreach (var hareket in uretimHareketleri)
			{
				// A second Basladi while a period is open is ignored, so the period counts from
				// the first one. For example, Basladi 08:00, Basladi 09:00, Durduruldu 10:00 adds
				// 2 hours.
				if (hareket.Tur == UretimDurumu.Basladi && baslangic == null)
				{
					baslangic = hareket.TamTarih();
				}
				else if (baslangic != null && hareket.Tur != UretimDurumu.Basladi)
				{
					// Any non-Basladi transition closes the open period and adds its length. A
					// final Basladi with nothing after it adds nothing, so a production that is
					// still running reports only its closed periods.
					TimeSpan sure = hareket.TamTarih() - baslangic.Value;
					toplamSure = toplamSure.Add(sure);
					baslangic = null;
				}
			}

			return toplamSure;
		}

		/// <summary>
		/// The search starts one past the number of the production with the highest Id, then skips
		/// any value already in use. Example: numbers "000005" (Id 10) and "000006" (Id 8) give a
		/// start of 6, which is taken, so the result is "000007". With no numeric numbers at all,
		/// the result is "000001".
		/// </summary>
		public string YeniUretimNoAl(short firmaNo)
		{
			var firmadakiUretimler = _velnonix.UretimDb.Bul(firmaNo, 0, new UretimFiltre());
			// Only numbers that parse as long are kept, so "0007" and "7" collapse to the same
			// value 7. Convert.ToInt64 cannot fail here because TryParse has already accepted the
			// text.
			var uretimNolari = new HashSet<long>(firmadakiUretimler
				.Where(x => long.TryParse(x.UretimNo, out _))
				.Select(x => Convert.ToInt64(x.UretimNo)));

			if (uretimNolari.Count == 0)
			{
				return "000001";
			}

			// The starting point is the latest row by Id, not the largest number. Gaps below it
			// are never filled; only numbers at or above it are probed.
			var enSonUretim = firmadakiUretimler.OrderBy(x => x.Id).Last();

			var uretimNo = 1L;
			// If the newest row's number is blank or not numeric, the search starts at 1 and
			// climbs past every taken value.
			if (!string.IsNullOrWhiteSpace(enSonUretim.UretimNo) && long.TryParse(enSonUretim.UretimNo, out long sayi))
			{
				uretimNo = sayi + 1;
			}

			while (uretimNolari.Contains(uretimNo))
			{
				uretimNo++;
			}

			// PadLeft only widens, so numbers beyond six digits are returned in full.
			return uretimNo.ToString().PadLeft(6, '0');
		}

		/// <summary>
		/// The end time is stamped only when every work order of the production is Tamamlandi; a
		/// production with no work orders is left alone. It saves immediately, and a repeat call
		/// overwrites the earlier stamp.
		/// </summary>
		public void TumOperasyonlarTamamlandiIseBitisTarihiniGuncelle(int uretimId)
		{
			var isEmirleri = _velnonix.IsEmriDb.UretimIdIleBul(uretimId);

			if (isEmirleri.Any())
			{
				if (isEmirleri.All(x => x.Durum == IsEmriDurumu.Tamamlandi))
				{
					var uretim = _velnonix.UretimDb.IdIleBul(uretimId);
					uretim.BitisTarihi = DateTime.Now;
					uretim.BitisSaati = DateTime.Now.ToString("HH:mm:ss");
					_velnonix.UretimDb.Guncelle(uretim);
					_velnonix.SaveChanges();
				}
			}
		}

		/// <summary>
		/// The start is stamped only when exactly one work order is Basladi and all the others are
		/// Beklemede. For example, 1 started and 3 waiting out of 4 stamps the start, while 2
		/// started does not. A production with a single started work order also matches, since 0
		/// equals 1 - 1.
		/// </summary>
		public void IlkOperasyonBasladiIseBaslangicTarihiniGuncelle(int uretimId)
		{
			var isEmirleri = _velnonix.IsEmriDb.UretimIdIleBul(uretimId);

			if (!isEmirleri.Any())
			{
				return;
			}

			int adet = isEmirleri.Count(x => x.Durum == IsEmriDurumu.Basladi);
			int planlanmisAdet = isEmirleri.Count(x => x.Durum == IsEmriDurumu.Beklemede);

			if (adet == 1 && planlanmisAdet == isEmirleri.Count - 1)
			{
				var uretim = _velnonix.UretimDb.IdIleBul(uretimId);
				uretim.BaslangicTarihi = DateTime.Now;
				uretim.BaslangicSaati = DateTime.Now.ToString("HH:mm:ss");
				_velnonix.UretimDb.Guncelle(uretim);
				_velnonix.SaveChanges();
			}
		}

		/// <summary>
		/// The template path returns null when no usable template is configured, and that null
		/// selects the date-based default.
		/// </summary>
		public string UretimIzlemeNumarasiOlustur(UretimDTO uretimDTO)
		{
			return IzlemeNoSablonundanOlustur(uretimDTO)
				?? VarsayilanUretimIzlemeNumarasiOlustur(uretimDTO);
		}

		/// <summary>
		/// Only Malzeme lines are checked. Each line's quantity is compared in the main unit
		/// against the stock of its warehouse in the given period. The returned list holds one
		/// message per problem line, and an empty list means every material is covered.
		/// </summary>
		public List<string> EksiBakiyeStokKontrolEt(short firmaNo, short donemNo, int uretimId)
		{
			if (uretimId <= 0)
			{
				throw new ArgumentOutOfRangeException(nameof(uretimId));
			}

			var uretimSarflar = _velnonix.UretimSarfDb.UretimIdIleBul(uretimId);

			var eksikler = new List<string>();

			foreach (var uretimSarf in uretimSarflar)
			{
				if (uretimSarf.Tur == SarfTuru.Malzeme)
				{
					var stokMiktari = _velnonix.ErpContext.GetFirmContext(firmaNo).ITEMS.StokMiktariniAl(donemNo, uretimSarf.SarfERPId, uretimSarf.AmbarNoAl());

					var malzemeBirimCarpani = _velnonix.ErpContext.GetFirmContext(firmaNo).Services.Malzeme.MalzemeBirimCarpaniBul(uretimSarf.SarfERPId, uretimSarf.BirimId);

					// A missing unit factor is reported as its own message, and the line is
					// skipped because no comparison is possible.
					if (malzemeBirimCarpani == null)
					{
						eksikler.Add($"[{uretimSarf.SarfKodu}] '{uretimSarf.SarfAciklamasi}' malzemesi birim çarpanı bulunamadı. Malzeme Id: {uretimSarf.SarfERPId}, Birim Id: {uretimSarf.BirimId}");
						continue;
					}

					// The line quantity is first converted through its unit factor. For example,
					// if the conversion yields 24 and stock is 20, the message reports Eksik: 4.
					var anaBirimMiktari = malzemeBirimCarpani.AnaBirimMiktariniHesapla(uretimSarf.Miktar);
					// Strictly greater: using exactly the available stock is not reported.
					if (anaBirimMiktari > stokMiktari)
					{
						// Rounding to six decimals affects only the message text, not the
						// comparison above.
						eksikler.Add($"[{uretimSarf.SarfKodu}] '{uretimSarf.SarfAciklamasi}' malzemesi için yeterli miktar bulunmuyor. Mevcut: {Math.Round(stokMiktari, 6)}, Kullanılan: {Math.Round(anaBirimMiktari, 6)}. Eksik: {Math.Round(anaBirimMiktari - stokMiktari, 6)}");
					}
				}
			}

			return eksikler;
		}

		/// <summary>
		/// Builds a sample context for previewing templates. Every date is set to now, and each
		/// counter holds the next value it would take. The daily counter passes the company as text
		/// and period 0.
		/// </summary>
		public SablonVeNumaralarOlusturmaBaglami IzlemeNoOnizlemeBaglamiOlustur(short firmaNo)
		{
			var now = DateTime.Now;

			return new SablonVeNumaralarOlusturmaBaglami
			{
				UretimNo = YeniUretimNoAl(firmaNo),
				Tarih = now,
				KayitTarihi = now,
				BaslangicTarihi = now,
				TerminTarihi = now,
				BitisTarihi = now,
				ArtanNumara = _velnonix.UretimDb.SonrakiArtanNumaraAl().ToString(),
				GunlukArtanNumara = (1 + _velnonix.UretimDb.BugunUretimAdediAl(firmaNo.ToString(), 0)).ToString(),
			};
		}

		/// <summary>
		/// Returns null when the configured template id is zero or negative, or when the template
		/// is missing, has another type or has no detail rows. In those cases the caller falls back
		/// to the default format.
		/// </summary>
		private string IzlemeNoSablonundanOlustur(UretimDTO uretimDTO)
		{
			var sablonId = _velnonix.SistemAyarlari.VarsayilanIzlemeNoSablonTasarimi;
			if (sablonId <= 0)
			{
				return null;
			}

			var sablon = _velnonix.SablonVeNumaralarDb.IdIleBul(sablonId);
			if (sablon == null ||
				sablon.Tur != SablonVeNumaralarTuru.IzlemeNo ||
				sablon.Detaylar == null ||
				!sablon.Detaylar.Any())
			{
				return null;
			}

			var baglam = IzlemeNoBaglamiOlustur(uretimDTO);
			var sonuc = SablonVeNumaralarMotoru.Olustur(sablon.Detaylar, baglam);
			// The generated text is cut to its first 21 characters.
			return sonuc.Length <= 21 ? sonuc : sonuc.Substring(0, 21);
		}

		private string VarsayilanUretimIzlemeNumarasiOlustur(UretimDTO uretimDTO)
		{
			var izlemeNo = IzlemeNoAl(uretimDTO);
			var tarih = UretimIzlemeOlusturmaTarihiAl(uretimDTO);
			// The year is written unpadded and the month and day padded to two digits. A
			// four-digit year gives an 8-character prefix plus the dash, which leaves 12
			// characters of the number before the 21-character cut.
			var olusan = tarih.Year.ToString() + tarih.Month.ToString("D2") + tarih.Day.ToString("D2") + "-" + izlemeNo;

			return olusan.Length <= 21 ? olusan : olusan.Substring(0, 21);
		}

		/// <summary>
		/// ArtanNumara is the production's own Id once it has one; an unsaved DTO takes the
		/// repository's next value instead. The daily counter is today's count plus one.
		/// </summary>
		private SablonVeNumaralarOlusturmaBaglami IzlemeNoBaglamiOlustur(UretimDTO uretimDTO)
		{
			var artanNumara = uretimDTO.Id > 0
				? uretimDTO.Id.ToString()
				: _velnonix.UretimDb.SonrakiArtanNumaraAl().ToString();
			var gunlukArtanNumara = (_velnonix.UretimDb.BugunUretimAdediAl(uretimDTO.FirmaNo, uretimDTO.DonemNo) + 1).ToString();
			var izlemeNo = IzlemeNoAl(uretimDTO);

			return new SablonVeNumaralarOlusturmaBaglami
			{
				UretimNo = izlemeNo,
				Tarih = UretimIzlemeOlusturmaTarihiAl(uretimDTO),
				KayitTarihi = uretimDTO.KayitTarihi,
				BaslangicTarihi = uretimDTO.BaslangicTarihi,
				TerminTarihi = uretimDTO.TerminTarihi,
				BitisTarihi = uretimDTO.BitisTarihi,
				ArtanNumara = artanNumara,
				GunlukArtanNumara = gunlukArtanNumara,
			};
		}

		/// <summary>
		/// A FirmaNo that does not parse as short becomes company 0 for number generation. A blank
		/// UretimNo is replaced by a freshly generated one.
		/// </summary>
		private string IzlemeNoAl(UretimDTO uretimDTO)
		{
			var firmaNo = short.TryParse(uretimDTO.FirmaNo, out short firmaNoTemp) ? firmaNoTemp : (short)0;
			var izlemeNo = string.IsNullOrWhiteSpace(uretimDTO.UretimNo)
				? YeniUretimNoAl(firmaNo)
				: uretimDTO.UretimNo;

			if (!string.IsNullOrWhiteSpace(uretimDTO.ReceteId))
			{
				// For recipe-based child productions under the AnaUretimNo setting, the child uses
				// the number of the top production instead of its own.
				if (uretimDTO.UstUretimId.HasValue && _velnonix.SistemAyarlari.UretimIzlemeNoTaslak == UretimIzlemeNoTaslak.AnaUretimNo)
				{
					// AnaUretimNo is converted to int and used as the Id to look up; the UretimNo
					// of that row becomes the tracking base.
					izlemeNo = _velnonix.UretimDb.IdIleBul(Convert.ToInt32(uretimDTO.AnaUretimNo)).UretimNo;
				}
			}

			// A null number becomes an empty string, so the callers always receive text.
			return izlemeNo ?? string.Empty;
		}

		/// <summary>
		/// The date source follows the system setting; any value outside the four listed cases uses
		/// the current time.
		/// </summary>
		private DateTime UretimIzlemeOlusturmaTarihiAl(UretimDTO uretimDTO)
		{
			return _velnonix.SistemAyarlari.UretimIzlemeOlusturmaTarihi switch
			{
				ERPFisTarihi.KayitTarihi => uretimDTO.KayitTarihi,
				ERPFisTarihi.BaslamaTarihi => uretimDTO.BaslangicTarihi,
				ERPFisTarihi.BitisTarihi => uretimDTO.BitisTarihi,
				ERPFisTarihi.TerminTarihi => uretimDTO.TerminTarihi,
				_ => DateTime.Now,
			};
		}

		/// <summary>
		/// Returns the values of one property type for a single record of the production module,
		/// filtered through the user's permission codes. With no records, it returns an empty list
		/// before any permission lookup.
		/// </summary>
		public List<OzellikDegerDTO> TurOzellikDegerleriniAl(OzellikTurModul tur, int referans, int kullaniciId)
		{
			var ozellikDegerKayitlari = _velnonix.OzellikDegerKayitlariDb.Listele(new OzellikDegerKayitlariFiltre
			{
				Modul = OzellikModul.Uretim,
				Tur = tur,
				KayitId = referans
			});

			if (ozellikDegerKayitlari.Count == 0)
			{
				return new List<OzellikDegerDTO>();
			}

			var yetkiler = new List<YetkiOzelKod>();
			// User id 1 receives the full list of permission codes; every other user gets only the
			// codes assigned to them.
			if (kullaniciId == 1)
			{
				yetkiler = _velnonix.YetkiOzelKodDb.Listele();
			}
			else
			{
				yetkiler = _velnonix.YetkiOzelKodDb.KullaniciOzellikYetkiOzelKodlariniAl(kullaniciId);
			}

			return ozellikDegerKayitlari.Select(x => x.Ozellik.OzellikDegerViewModelNesnesineCevir(x.OzellikDeger, yetkiler, x.Modul, x.Tur)).ToList();
		}

		/// <summary>
		/// Returns production-level properties, each titled with the production's description.
		/// </summary>
		public List<OzellikDegerBaslikDTO> TumUretimOzellikDegerleriniAl(int uretimId)
		{
			var uretim = _velnonix.UretimDb.IdIleBul(uretimId);

			var tumOzellikDegerKayitlari = _velnonix.OzellikDegerKayitlariDb.Listele(new OzellikDegerKayitlariFiltre
			{
				Modul = OzellikModul.Uretim,
				ModulKayitId = uretimId
			});

			var uretimOzellikleri = tumOzellikDegerKayitlari
				.Where(x => x.Tur == OzellikTurModul.Modul)
				.ToList();

			return uretimOzellikleri
				.Select(x => new OzellikDegerBaslikDTO
				{
					Title = uretim.UretimAciklamasi,
					Ozellik = x.Ozellik.Aciklama,
					Deger = x.OzellikDeger,
					ARGB = x.Ozellik.ARGB,
				})
				.ToList();
		}

		/// <summary>
		/// KayitId of a Mamul record holds the product row Id. First throws when no product of this
		/// production has that Id.
		/// </summary>
		public List<OzellikDegerBaslikDTO> TumMamulOzellikDegerleriniAl(int uretimId)
		{
			var uretim = _velnonix.UretimDb.IdIleBul(uretimId);

			var tumOzellikDegerKayitlari = _velnonix.OzellikDegerKayitlariDb.Listele(new OzellikDegerKayitlariFiltre
			{
				Modul = OzellikModul.Uretim,
				ModulKayitId = uretimId
			});

			var mamulOzellikleri = tumOzellikDegerKayitlari
				.Where(x => x.Tur == OzellikTurModul.Mamul)
				.ToList();

			return mamulOzellikleri
				.Select(x => new OzellikDegerBaslikDTO
				{
					Title = uretim.Mamuller.First(m => m.Id == x.KayitId).MamulKodu,
					Ozellik = x.Ozellik.Aciklama,
					Deger = x.OzellikDeger,
					ARGB = x.Ozellik.ARGB,
				})
				.ToList();
		}

		/// <summary>
		/// KayitId of an Operasyon record holds the work order Id, and the title comes from that
		/// work order's route name.
		/// </summary>
		public List<OzellikDegerBaslikDTO> TumRotaOzellikDegerleriniAl(int uretimId)
		{
			var uretim = _velnonix.UretimDb.IdIleBul(uretimId);

			var tumOzellikDegerKayitlari = _velnonix.OzellikDegerKayitlariDb.Listele(new OzellikDegerKayitlariFiltre
			{
				Modul = OzellikModul.Uretim,
				ModulKayitId = uretimId
			});

			var rotaOzellikleri = tumOzellikDegerKayitlari
				.Where(x => x.Tur == OzellikTurModul.Operasyon)
				.ToList();

			return rotaOzellikleri
				.Select(x => new OzellikDegerBaslikDTO
				{
					Title = uretim.IsEmirleri.First(m => m.Id == x.KayitId).RotaAdi,
					Ozellik = x.Ozellik.Aciklama,
					Deger = x.OzellikDeger,
					ARGB = x.Ozellik.ARGB,
				})
				.ToList();
		}

		/// <summary>
		/// One query feeds three lists split by property type. Product properties are grouped under
		/// each product code, and every product gets an entry even when it has no values.
		/// </summary>
		public UretimOzellikleriViewModel OzellikleriAl(int uretimId, int kullaniciId)
		{
			var uretim = _velnonix.UretimDb.IdIleBul(uretimId);

			var tumOzellikDegerKayitlari = _velnonix.OzellikDegerKayitlariDb.Listele(new OzellikDegerKayitlariFiltre
			{
				Modul = OzellikModul.Uretim,
				ModulKayitId = uretimId
			});
			var yetkiler = _velnonix.YetkiOzelKodDb.KullaniciOzellikYetkiOzelKodlariniAl(kullaniciId);

			var uretimOzellikleri = tumOzellikDegerKayitlari.Where(x => x.Tur == OzellikTurModul.Modul).ToList();
			var mamulOzellikleri = tumOzellikDegerKayitlari.Where(x => x.Tur == OzellikTurModul.Mamul).ToList();
			var isEmriOzellikleri = tumOzellikDegerKayitlari.Where(x => x.Tur == OzellikTurModul.Operasyon).ToList();

			var uretimMamulOzellikleri = new Dictionary<string, List<OzellikDegerDTO>>();

			foreach (var uretimMamul in uretim.Mamuller)
			{
				// Dictionary.Add throws on a repeated key, so product codes within one production
				// must be distinct.
				uretimMamulOzellikleri.Add(uretimMamul.MamulKodu, new List<OzellikDegerDTO>());

				foreach (var mamulOzellik in mamulOzellikleri.Where(x => x.KayitId == uretimMamul.Id))
				{
					uretimMamulOzellikleri[uretimMamul.MamulKodu].Add(mamulOzellik.Ozellik.OzellikDegerViewModelNesnesineCevir(mamulOzellik.OzellikDeger, yetkiler, mamulOzellik.Modul, mamulOzellik.Tur));
				}
			}

			return new UretimOzellikleriViewModel
			{
				UretimOzellikleri = uretimOzellikleri.Select(x => x.Ozellik.OzellikDegerViewModelNesnesineCevir(x.OzellikDeger, yetkiler, x.Modul, x.Tur)).ToList(),
				UretimMamulOzellikleri = uretimMamulOzellikleri,
				IsEmriOzellikleri = isEmriOzellikleri.Select(x => x.Ozellik.OzellikDegerViewModelNesnesineCevir(x.OzellikDeger, yetkiler, x.Modul, x.Tur)).ToList(),
			};
		}

		/// <summary>
		/// Positive sequence numbers sort first in ascending order; zero or negative ones go last,
		/// ordered by Id. Finding any non-positive value triggers a renumbering of the whole
		/// company and period, followed by a reload. Products and parent productions are loaded in
		/// batches, but orders and receipts are queried once per row.
		/// </summary>
		public List<IstasyondanUretimPlanlamaDTO> PlanlamaListesiGetir(UretimFiltre filtre, int firmaNo, short donemNo)
		{
			List<Uretim> tempUretimler = _velnonix.UretimDb
				.Bul(firmaNo, donemNo, filtre)
				.OrderBy(x => x.SiralamaNo <= 0 ? int.MaxValue : x.SiralamaNo)
				.ThenBy(x => x.Id)
				.ToList();

			if (tempUretimler.Count == 0)
			{
				return new List<IstasyondanUretimPlanlamaDTO>();
			}

			if (tempUretimler.Any(x => x.SiralamaNo <= 0))
			{
				// Renumbering covers every production of the company and period, not just the
				// filtered ones, and saves at once. The reload can then sort on the plain value.
				SiralamaNoNormalize((short)firmaNo, donemNo);
				tempUretimler = _velnonix.UretimDb
					.Bul(firmaNo, donemNo, filtre)
					.OrderBy(x => x.SiralamaNo)
					.ThenBy(x => x.Id)
					.ToList();
			}

			var uretimIdleri = tempUretimler.Select(x => x.Id).ToList();

			var mamuller = _velnonix.UretimMamulDb.Bul(firmaNo, new UretimMamulFiltre
			{
				UretimIdler = uretimIdleri
			}).ToList();

			var tempAnaUretimIdler = tempUretimler
				.Where(x => x.UstUretimId.HasValue)
				.Select(x => x.UstUretimId.Value)
				.Distinct()
				.ToList();

			// Parents are looked up only within the same period; a parent that is not found leaves
			// UstUretimNo null.
			List<Uretim> tempAnaUretimler = tempAnaUretimIdler.Any()
				? _velnonix.UretimDb.Bul(firmaNo, donemNo, new UretimFiltre { Idler = tempAnaUretimIdler }).ToList()
				: new List<Uretim>();

			var uretimMamulGrouping = mamuller
				.GroupBy(x => x.UretimId)
				.ToDictionary(g => g.Key, g => g.ToList());

			var anaUretimLookup = tempAnaUretimler
				.ToDictionary(x => x.Id, x => x);

			var dtos = new List<IstasyondanUretimPlanlamaDTO>(tempUretimler.Count);

			for (int i = 0; i < tempUretimler.Count; i++)
			{
				var uretim = tempUretimler[i];

				uretimMamulGrouping.TryGetValue(uretim.Id, out var uretimmamuls);

				double tamamlananMiktar = 0;
				string mamulKodu = null;

				if (uretimmamuls != null && uretimmamuls.Count > 0)
				{
					// Only the first product's code is shown, but the completed quantity is summed
					// over all products of the production.
					mamulKodu = uretimmamuls[0].MamulKodu;
					tamamlananMiktar = uretimmamuls.Sum(x => x.TamamlananMiktar);
				}

				string ustUretimNo = null;
				if (uretim.UstUretimId.HasValue && anaUretimLookup.TryGetValue(uretim.UstUretimId.Value, out var anaUretim))
				{
					ustUretimNo = anaUretim.UretimNo;
				}

				var siparisUretimler = _velnonix.SiparisUretimDb.Bul((short)firmaNo, donemNo, new SiparisUretimFiltre
				{
					UretimId = uretim.Id
				});
				var siparisMiktar = siparisUretimler.Sum(x => x.Miktar);

				var uretimFisler = _velnonix.UretimFisDb.Bul(new UretimFisFiltre
				{
					UretimId = uretim.Id,
					Tur = UretimFisTur.UretimdenGiris,
					SatirlariDahilEt = true
				});
				// Every line of each UretimdenGiris receipt is summed to give the quantity already
				// received into stock.
				var strMiktar = uretimFisler.Sum(x => x.Satirlar.Sum(y => y.Miktar));

				dtos.Add(new IstasyondanUretimPlanlamaDTO
				{
					Id = uretim.Id,
					UretimNo = uretim.UretimNo,
					MamulKodu = mamulKodu,
					TamamlananMiktar = tamamlananMiktar,
					UstUretimNo = ustUretimNo,
					SiralamaNo = uretim.SiralamaNo,
					UstUretimId = uretim.UstUretimId,
					Durum = uretim.Durum,
					BaslangicTarihi = uretim.BaslangicTarihi,
					BitisTarihi = uretim.BitisTarihi,
					TerminTarihi = uretim.TerminTarihi,
					KayitTarihi = uretim.KayitTarihi,
					BelgeNo = uretim.BelgeNo,
					Miktar = uretim.Miktar,
					UretimAciklamasi = uretim.UretimAciklamasi,
					CariUnvan = uretim.CariUnvan,
					IstasyonId = null,
					IstasyonAdi = "İstasyon Yok",
					UretimdenGirisCikisEsitlikDurumu = uretim.UretimdenGirisCikisEsitlikDurumu,
					SipraisToplami = siparisMiktar + strMiktar
				});
			}

			return dtos;
		}

		/// <summary>
		/// Moves one production to a new position inside a transaction. Any exception rolls back
		/// everything, including the renumbering, and is rethrown.
		/// </summary>
		public void SiralamaNoGuncelleAtm(short firmaNo, short donemNo, int uretimId, int yeniSiralamaNo)
		{
			using (var transaction = _velnonix.BeginTransaction())
			{
				try
				{
					// Renumbering first guarantees positions 1..n with no gaps or duplicates,
					// which the range shifts below depend on.
					SiralamaNoNormalize(firmaNo, donemNo);

					// The row is read after renumbering, so its current position reflects the
					// normalized value.
					Uretim uretim = _velnonix.UretimDb.IdIleBul(uretimId);
					if (uretim == null)
					{
						throw new InvalidOperationException($"Üretim bulunamadı. Id: {uretimId}");
					}

					int mevcutSiralamaNo = uretim.SiralamaNo;

					if (mevcutSiralamaNo == yeniSiralamaNo)
					{
						// Even when the position does not change, the commit keeps any renumbering
						// that was just done.
						transaction.Commit();
						return;
					}

					if (mevcutSiralamaNo < yeniSiralamaNo)
					{
						// Moving later: the rows in the range from current + 1 to the target shift
						// back by one. For example, moving from 2 to 5 makes 3, 4 and 5 become 2,
						// 3 and 4.
						_velnonix.UretimDb.SiralamaNoAzalt(firmaNo, donemNo, mevcutSiralamaNo + 1, yeniSiralamaNo);
					}
					else
					{
						// Moving earlier: the rows from the target up to current - 1 shift forward
						// by one. For example, moving from 5 to 2 makes 2, 3 and 4 become 3, 4 and
						// 5.
						_velnonix.UretimDb.SiralamaNoArtir(firmaNo, donemNo, yeniSiralamaNo, mevcutSiralamaNo - 1);
					}

					uretim.SiralamaNo = yeniSiralamaNo;
					_velnonix.UretimDb.Guncelle(uretim);
					_velnonix.SaveChanges();

					transaction.Commit();
				}
				catch
				{
					transaction.Rollback();
					throw;
				}
			}
		}

		/// <summary>
		/// Assigns positions 1..n in the current order, with non-positive values last by Id. Only
		/// changed rows are updated, and SaveChanges runs once if anything changed. Example: Ids
		/// 1-4 with values 3, 0, 7, 0 sort to Id1, Id3, Id2, Id4 and become 1, 2, 3 and 4.
		/// </summary>
		private void SiralamaNoNormalize(short firmaNo, short donemNo)
		{
			var uretimler = _velnonix.UretimDb
				.Bul(firmaNo, donemNo, new UretimFiltre())
				.OrderBy(x => x.SiralamaNo <= 0 ? int.MaxValue : x.SiralamaNo)
				.ThenBy(x => x.Id)
				.ToList();

			var degisikligiVarMi = false;

			for (int i = 0; i < uretimler.Count; i++)
			{
				int yeniSiralama = i + 1;
				if (uretimler[i].SiralamaNo != yeniSiralama)
				{
					uretimler[i].SiralamaNo = yeniSiralama;
					_velnonix.UretimDb.Guncelle(uretimler[i]);
					degisikligiVarMi = true;
				}
			}

			if (degisikligiVarMi)
			{
				_velnonix.SaveChanges();
			}
		}

		/// <summary>
		/// The three criteria are combined as a union: a work order matching any machine, station
		/// or operation counts. The result is the distinct production Ids of those work orders, and
		/// it is empty when nothing matched or no criterion was given.
		/// </summary>
		public List<int> PlanlamaIcinFiltrelenmisUretimIdleriGetir(IstasyondanUretimPlanlamaDTO filtre, int firmaNo)
		{
			if (filtre == null)
			{
				return new List<int>();
			}

			var makineIdleri = filtre.MakineIdleri ?? new List<int>();
			var istasyonIdleri = filtre.IstasyonIdleri ?? new List<int>();
			var operasyonIdleri = filtre.OperasyonIdleri ?? new List<int>();

			var isEmriIdleri = new HashSet<int>();

			if (makineIdleri.Any())
			{
				// All machine links are loaded and then filtered in memory.
				var isEmriMakineIds = _velnonix.IsEmriMakineDb.Listele()
					.Where(x => makineIdleri.Contains(x.MakineId))
					.Select(x => x.IsEmriId)
					.ToList();
				foreach (var id in isEmriMakineIds) isEmriIdleri.Add(id);
			}

			if (istasyonIdleri.Any())
			{
				var istasyonIsEmri = _velnonix.IsEmriDb.Bul(firmaNo, new IsEmriFiltre { IstasyonIdler = istasyonIdleri });
				foreach (var id in istasyonIsEmri) isEmriIdleri.Add(id.Id);
			}

			if (operasyonIdleri.Any())
			{
				var operasyonIsEmri = _velnonix.IsEmriDb.Bul(firmaNo, new IsEmriFiltre { OperasyonIdler = operasyonIdleri });
				foreach (var id in operasyonIsEmri) isEmriIdleri.Add(id.Id);
			}

			if (!isEmriIdleri.Any())
			{
				return new List<int>();
			}

			var isEmirleri = _velnonix.IsEmriDb.Bul(firmaNo, new IsEmriFiltre
			{
				Idler = isEmriIdleri.ToList()
			});

			return isEmirleri
				.Select(x => x.UretimId)
				.Distinct()
				.ToList();
		}

		/// <summary>
		/// The base filter always keeps only Beklemede, Durduruldu and Basladi productions. Dates
		/// and resource criteria are then layered on when a DTO is supplied.
		/// </summary>
		public UretimFiltre PlanlamaFiltresiOlustur(IstasyondanUretimPlanlamaDTO dto, int firmaNo)
		{
			var filtre = new UretimFiltre
			{
				Durumlar = new List<UretimDurumu>()
				{
					UretimDurumu.Beklemede,
					UretimDurumu.Durduruldu,
					UretimDurumu.Basladi,
				}
			};

			if (dto == null)
			{
				return filtre;
			}

			PlanlamaTarihFiltresiniUygula(
				filtre,
				dto.TarihFiltreTipi,
				dto.IlkTarih,
				dto.SonTarih);

			// Only the three Id lists are copied, with nulls turned into empty lists, so the
			// helper sees no other fields of the incoming DTO.
			var kaynakDto = new IstasyondanUretimPlanlamaDTO
			{
				MakineIdleri = dto.MakineIdleri ?? new List<int>(),
				IstasyonIdleri = dto.IstasyonIdleri ?? new List<int>(),
				OperasyonIdleri = dto.OperasyonIdleri ?? new List<int>()
			};

			if (kaynakDto.MakineIdleri.Any() || kaynakDto.IstasyonIdleri.Any() || kaynakDto.OperasyonIdleri.Any())
			{
				var filtrelenmisIdler = PlanlamaIcinFiltrelenmisUretimIdleriGetir(kaynakDto, firmaNo);
				// Resource criteria that match nothing still restrict the filter, with the single
				// Id -1, rather than leaving Idler empty.
				filtre.Idler = filtrelenmisIdler.Any() ? filtrelenmisIdler : new List<int> { -1 };
			}

			return filtre;
		}

		/// <summary>
		/// Frontend'deki TarihFiltreTipi ile UretimFiltre üzerindeki aralık alanlarını eşleştirir.
		/// Değerler: 0=Kayıt, 1=Başlangıç, 2=Bitiş, 3=Termin.
		/// </summary>
		private void PlanlamaTarihFiltresiniUygula(UretimFiltre filtre, int tarihFiltreTipi, DateTime? ilkTarih, DateTime? sonTarih)
		{
			if (filtre == null)
			{
				return;
			}

			// With both bounds null, the filter is left untouched. With only one bound given, the
			// other stays null. A type outside 0-3 sets nothing.
			if (!ilkTarih.HasValue && !sonTarih.HasValue)
			{
				return;
			}

			switch (tarihFiltreTipi)
			{
				case 0:
					filtre.KayitTarihiIlk = ilkTarih;
					filtre.KayitTarihiSon = sonTarih;
					break;
				case 1:
					filtre.BaslangicTarihiIlk = ilkTarih;
					filtre.BaslangicTarihiSon = sonTarih;
					break;
				case 2:
					filtre.BitisTarihiIlk = ilkTarih;
					filtre.BitisTarihiSon = sonTarih;
					break;
				case 3:
					filtre.TerminTarihiIlk = ilkTarih;
					filtre.TerminTarihiSon = sonTarih;
					break;
			}
		}

		/// <summary>
		/// Builds a three-level tree. Each station gets a parent row with a negative Id. Each work
		/// order gets a row with a positive Id under its station. Each planning piece gets a row
		/// under its work order. Work orders whose production is not in rows are skipped, but their
		/// station row is still emitted.
		/// </summary>
		public List<GanttUretimTask> PlanlamaGanttVerisiGetir(List<IstasyondanUretimPlanlamaDTO> rows, int firmaNo)
		{
			var gantt = new List<GanttUretimTask>();

			if (rows == null || rows.Count == 0)
			{
				return gantt;
			}

			// ToDictionary throws when rows contain the same Id twice.
			var dtoLookup = rows.ToDictionary(x => x.Id, x => x);
			var uretimIdleri = dtoLookup.Keys.ToList();

			var isEmirleri = _velnonix.IsEmriDb.Bul(firmaNo, new IsEmriFiltre { UretimIdler = uretimIdleri }).ToList();

			var fakeIdSayaci = -1;
			var idSayaci = 1;
			var takvimTanimi = GanttTakvimTaniminiYukle(isEmirleri);
			var parcalarLookup = GanttPlanlamaParcalariniYukle(isEmirleri);

			var istasyonGruplari = isEmirleri.GroupBy(x => x.IstasyonId).ToList();

			foreach (var grup in istasyonGruplari)
			{
				var ilkEmir = grup.FirstOrDefault();
				var istasyonAdi = (ilkEmir != null && !string.IsNullOrWhiteSpace(ilkEmir.IstasyonAdi)) ? ilkEmir.IstasyonAdi : "İstasyon";

				// Counting down from -1 keeps station Ids from ever colliding with task Ids, which
				// count up from 1.
				var istasyonId = fakeIdSayaci--;

				gantt.Add(new GanttUretimTask
				{
					Id = istasyonId,
					ParentId = 0,
					UretimId = 0,
					Text = istasyonAdi,
					StartDate = DateTime.Now,
					FinishDate = DateTime.Now
				});

				foreach (var isEmri in grup)
				{
					if (dtoLookup.TryGetValue(isEmri.UretimId, out var production))
					{
						// Start and end are moved onto working time at that station when a
						// calendar with shifts was loaded.
						var baslangic = TakvimeHizala(isEmri.BaslangicTarihi, isEmri.IstasyonId, takvimTanimi);
						var bitis = TakvimeHizala(isEmri.BitisTarihi, isEmri.IstasyonId, takvimTanimi);

						// A work order whose start or end is DateTime.MinValue gets no bar and
						// uses no Id.
						if (baslangic == DateTime.MinValue || bitis == DateTime.MinValue)
						{
							continue;
						}

						// The Id is taken before the pieces take theirs, so each piece can point
						// to it as its parent.
						var emirId = idSayaci++;

						gantt.Add(new GanttUretimTask
						{
							Id = emirId,
							ParentId = istasyonId,
							UretimId = production.Id,
							Text = $"{production.UretimNo} - {production.MamulKodu}",
							StartDate = baslangic,
							FinishDate = bitis,
							Miktar = (double)production.Miktar,
							TamamlananMiktar = production.TamamlananMiktar,
							Termin = production.TerminTarihi,
							SiralamaNo = production.SiralamaNo,
						});

						if (parcalarLookup.TryGetValue(isEmri.Id, out var parcalar))
						{
							// Pieces appear in ParcaNo order with their own dates unaligned and a
							// quantity of 0.
							foreach (var parca in parcalar.OrderBy(x => x.ParcaNo))
							{
								gantt.Add(new GanttUretimTask
								{
									Id = idSayaci++,
									ParentId = emirId,
									UretimId = production.Id,
									Text = $"Parça {parca.ParcaNo}",
									StartDate = parca.Baslangic,
									FinishDate = parca.Bitis,
									Miktar = 0,
									TamamlananMiktar = 0,
									Termin = production.TerminTarihi,
									SiralamaNo = production.SiralamaNo,
								});
							}
						}
					}
				}
			}

			return gantt;
		}

		/// <summary>
		/// Loads the calendar from one day before the earliest date to one day after the latest,
		/// ignoring MinValue dates. It returns null when no dates exist or the calendar has no
		/// general shifts, and TakvimeHizala then leaves dates unchanged.
		/// </summary>
		private CalismaTakvimiTanimi GanttTakvimTaniminiYukle(List<IsEmri> isEmirleri)
		{
			var tarihler = isEmirleri
				.SelectMany(x => new[] { x.BaslangicTarihi, x.BitisTarihi })
				.Where(x => x != DateTime.MinValue)
				.ToList();

			if (tarihler.Count == 0)
			{
				return null;
			}

			var baslangic = tarihler.Min().Date.AddDays(-1);
			var bitis = tarihler.Max().Date.AddDays(1);
			var takvimTanimi = _velnonix.ServiceContext.PlanlamaTakvimiService.TakvimTaniminiYukle(baslangic, bitis, true);

			return takvimTanimi.GenelVardiyalar.Count == 0 ? null : takvimTanimi;
		}

		/// <summary>
		/// Pieces are grouped by work order Id so each Gantt row finds its own pieces with a single
		/// lookup.
		/// </summary>
		private Dictionary<int, List<IsEmriPlanlamaParca>> GanttPlanlamaParcalariniYukle(List<IsEmri> isEmirleri)
		{
			var isEmriIdleri = isEmirleri.Select(x => x.Id).ToList();
			if (isEmriIdleri.Count == 0)
			{
				return new Dictionary<int, List<IsEmriPlanlamaParca>>();
			}

			return _velnonix.IsEmriPlanlamaDb.IsEmriIdleriIleParcalariBul(isEmriIdleri)
				.GroupBy(x => x.IsEmriId)
				.ToDictionary(x => x.Key, x => x.ToList());
		}

		/// <summary>
		/// Available intervals are computed from one day before to two days after the given date. A
		/// date inside an interval is kept. Otherwise it moves to the first interval in list order
		/// that starts at or after it, or to the end of the last interval. Example: 22:00 with
		/// intervals of 08-17 today and tomorrow becomes 08:00 tomorrow.
		/// </summary>
		private static DateTime TakvimeHizala(DateTime tarih, int istasyonId, CalismaTakvimiTanimi takvimTanimi)
		{
			if (takvimTanimi == null)
			{
				return tarih;
			}

			var araliklar = CalismaTakvimiHesaplayici.MusaitAraliklariHesapla(
				takvimTanimi,
				tarih.Date.AddDays(-1),
				tarih.Date.AddDays(2),
				istasyonId);

			if (araliklar.Count == 0)
			{
				return tarih;
			}

			if (araliklar.FirstOrDefault(x => x.Iceriyor(tarih)) != null)
			{
				return tarih;
			}

			var sonrakiAralik = araliklar.FirstOrDefault(x => x.Baslangic >= tarih);
			return sonrakiAralik != null
				? sonrakiAralik.Baslangic
				: araliklar[araliklar.Count - 1].Bitis;
		}

		/// <summary>
		/// Builds a manual-cost consumption line from the ERP item and unit line, with all cost and
		/// currency fields at zero. The warehouse is the production's SarfFireAmbari. The line is
		/// staged with Ekle, but SaveChanges is not called here.
		/// </summary>
		public void SarfEkle(int uretimId, UretimSarfEkleDTO uretimSarfEkleDTO)
		{
			var uretim = _velnonix.UretimDb.IdIleBul(uretimId);
			var firmContext = _velnonix.ErpContext.GetFirmContext(short.Parse(uretim.FirmaNo));

			var malzeme = firmContext.ITEMS.IdIleBul(uretimSarfEkleDTO.SarfERPId);
			var malzemeBirimi = firmContext.UNITSETL.IdIleBul(uretimSarfEkleDTO.BirimId);

			var uretimSarf = new UretimSarf();
			uretimSarf.UretimId = uretimId;
			uretimSarf.Tur = SarfTuru.Malzeme;
			uretimSarf.SarfERPId = malzeme.LOGICALREF;
			uretimSarf.SarfKodu = malzeme.CODE;
			uretimSarf.SarfAciklamasi = malzeme.NAME;
			uretimSarf.SarfAciklamasi2 = malzeme.NAME3;
			uretimSarf.SarfAciklamasi3 = malzeme.NAME4;
			uretimSarf.Carpan1 = malzemeBirimi.CONVFACT1;
			uretimSarf.Carpan2 = malzemeBirimi.CONVFACT2;
			// Uinfo1 and Uinfo2 start equal to the unit conversion factors; later movement math
			// falls back to these same factors when Uinfo is null.
			uretimSarf.Uinfo1 = malzemeBirimi.CONVFACT1;
			uretimSarf.Uinfo2 = malzemeBirimi.CONVFACT2;
			// The ERP track and card type integers are cast straight into the local enums.
			uretimSarf.MalzemeIzlemeTuru = (MalzemeIzlemeTuru)malzeme.TRACKTYPE;
			uretimSarf.MalzemeTuru = (MalzemeTuru)malzeme.CARDTYPE;
			uretimSarf.BirimSetiId = malzemeBirimi.UNITSETREF;
			uretimSarf.BirimId = malzemeBirimi.LOGICALREF;
			uretimSarf.Birim = malzemeBirimi.CODE;
			uretimSarf.Miktar = uretimSarfEkleDTO.Miktar;
			uretimSarf.MaliyetTuru = SarfMaliyetTuru.ManuelMaliyetlendirme;
			uretimSarf.BirimMaliyet = 0;
			uretimSarf.BirimMaliyetDoviz = 0;
			uretimSarf.Maliyet = 0;
			uretimSarf.MaliyetDoviz = 0;
			uretimSarf.DovizTuru = 0;
			uretimSarf.DovizTarihi = DateTime.Now;
			uretimSarf.DovizKuru = 0;
			uretimSarf.MarkUp = MarkupTuru.Yok;
			uretimSarf.MarkUpOrani = 0;
			uretimSarf.PaketMiktari = 0;
			uretimSarf.MiktarDepoKontrol = 0;
			uretimSarf.HareketOzelKodId = 0;
			uretimSarf.Ambar = uretim.SarfFireAmbari;
			uretimSarf.EkAciklama = string.Empty;
			uretimSarf.ERPHareketOzelKodu = string.Empty;
			uretimSarf.ERPHareketOzelKodu2 = string.Empty;
			uretimSarf.VaryantKodu = string.Empty;
			uretimSarf.VaryantAdi = string.Empty;

			_velnonix.UretimSarfDb.Ekle(uretimSarf);
		}

		/// <summary>
		/// Only the quantity can change, and a null quantity in the DTO keeps the stored value.
		/// </summary>
		public void SarfGuncelle(int uretimSarfId, UretimSarfGuncelleDTO uretimSarfGuncelleDTO)
		{
			var uretimSarf = _velnonix.UretimSarfDb.IdIleBul(uretimSarfId);

			uretimSarf.Miktar = uretimSarfGuncelleDTO.Miktar ?? uretimSarf.Miktar;

			_velnonix.UretimSarfDb.Guncelle(uretimSarf);
		}

		/// <summary>
		/// Non-positive Ids return false without a query. Products count only UretimdenGirisParcali
		/// slip lines.
		/// </summary>
		public bool UretimMamulSevkHareketiVarMi(int uretimId, int uretimMamulId)
		{
			if (uretimId <= 0 || uretimMamulId <= 0)
			{
				return false;
			}

			return SevkHareketiVarMi(uretimId, uretimMamulId, new List<UretimFisTur> { UretimFisTur.UretimdenGirisParcali });
		}

		/// <summary>
		/// Consumption lines count both SarfParcali and FireParcali slip lines.
		/// </summary>
		public bool UretimSarfSevkHareketiVarMi(int uretimId, int uretimSarfId)
		{
			if (uretimId <= 0 || uretimSarfId <= 0)
			{
				return false;
			}

			return SevkHareketiVarMi(uretimId, uretimSarfId, new List<UretimFisTur>
			{
				UretimFisTur.SarfParcali,
				UretimFisTur.FireParcali
			});
		}

		public List<int> SevkHareketiOlanUretimSarfIdleriniAl(int uretimId)
		{
			return SevkHareketiOlanHareketIdleriniAl(uretimId, new List<UretimFisTur>
			{
				UretimFisTur.SarfParcali,
				UretimFisTur.FireParcali
			});
		}

		/// <summary>
		/// All slip lines of the production are loaded and matched in memory. UretimHareketId holds
		/// the product or consumption line Id being checked.
		/// </summary>
		private bool SevkHareketiVarMi(int uretimId, int uretimHareketId, List<UretimFisTur> fisTurleri)
		{
			return _velnonix.UretimFisSatirDb.UretimIdIleBul(uretimId)
				.Any(x => fisTurleri.Contains(x.UretimFisTur) &&
					x.UretimHareketId == uretimHareketId);
		}

		/// <summary>
		/// Ids of zero or below are dropped, and each line Id appears once.
		/// </summary>
		private List<int> SevkHareketiOlanHareketIdleriniAl(int uretimId, List<UretimFisTur> fisTurleri)
		{
			if (uretimId <= 0)
			{
				return new List<int>();
			}

			return _velnonix.UretimFisSatirDb.UretimIdIleBul(uretimId)
				.Where(x => fisTurleri.Contains(x.UretimFisTur) && x.UretimHareketId > 0)
				.Select(x => x.UretimHareketId)
				.Distinct()
				.ToList();
		}

		/// <summary>
		/// Expands the chosen productions to every production that shares their AnaUretimNo values,
		/// so the whole family tree is built. An empty Id list throws.
		/// </summary>
		public List<UretimSeviyeDTO> UretimAgaciOlustur(short firmaNo, short donemNo, List<int> uretimIdleri)
		{
			if (uretimIdleri.Count == 0)
			{
				throw new ArgumentException("uretimIdleri listesi boş olamaz");
			}

			var sectigiUretimler = _velnonix.UretimDb.Bul(firmaNo, donemNo, new UretimFiltre { Idler = uretimIdleri });
			var anaUretimNolar = sectigiUretimler.Select(x => x.AnaUretimNo).Distinct().ToList();

			var uretimler = _velnonix.UretimDb.Bul(firmaNo, donemNo, new UretimFiltre { AnaUretimNolar = anaUretimNolar });

			return UretimAgaciOlustur(uretimler);
		}

		/// <summary>
		/// Roots are rows with no parent, parent 0, or themselves as parent, taken in Id order at
		/// level 1. Rows left over, whose parent is not in the list, are attached at level 3 under
		/// the root with the same AnaUretimNo, or added at the top level when no such root exists.
		/// </summary>
		internal List<UretimSeviyeDTO> UretimAgaciOlustur(List<Uretim> uretimler)
		{
			var list = new List<UretimSeviyeDTO>();

			var islemYapilanUretimler = new List<Uretim>();

			foreach (var uretim in uretimler.Where(x => x.UstUretimId == null || x.UstUretimId == 0 || x.UstUretimId == x.Id).OrderBy(x => x.Id))
			{
				list.Add(UretimSeviyeDTOOlusturVeAltUretimleriEkle(uretim, 1, uretimler, islemYapilanUretimler));
			}

			var eklenmeyenler = uretimler.Except(islemYapilanUretimler).ToList().OrderBy(x => x.Id);
			foreach (var eklenmeyen in eklenmeyenler)
			{
				// The leftover list is fixed before the loop, and an earlier leftover's recursion
				// may already have placed a later one, so the check prevents adding it twice.
				if (!islemYapilanUretimler.Contains(eklenmeyen))
				{
					var hedef = list.FirstOrDefault(x => x.AnaUretimNo == eklenmeyen.AnaUretimNo);
					if (hedef != null)
					{
						// The level is fixed at 3 here, whatever the row's real depth.
						hedef.AltUretimler.Add(UretimSeviyeDTOOlusturVeAltUretimleriEkle(eklenmeyen, 3, uretimler, islemYapilanUretimler));
					}
					else
					{
						list.Add(UretimSeviyeDTOOlusturVeAltUretimleriEkle(eklenmeyen, 3, uretimler, islemYapilanUretimler));
					}
				}
			}

			return list;
		}

		private UretimSeviyeDTO UretimSeviyeDTOOlusturVeAltUretimleriEkle(Uretim uretim, int seviye, List<Uretim> uretimler, List<Uretim> islemYapilanUretimler)
		{
			// Marking the row before recursing stops a child that points back up the chain from
			// recursing forever.
			islemYapilanUretimler.Add(uretim);

			var uretimSeiyeDTO = new UretimSeviyeDTO
			{
				UretimId = uretim.Id,
				UretimNo = uretim.UretimNo,
				UstUretimId = uretim.UstUretimId,
				AnaUretimNo = uretim.AnaUretimNo,
				Seviye = seviye,
				MamulKodu = uretim.Mamuller.FirstOrDefault()?.MamulKodu ?? string.Empty,
				MamulAdi = uretim.Mamuller.FirstOrDefault()?.MamulAciklamasi ?? string.Empty,
				Miktar = uretim.Mamuller.FirstOrDefault()?.Miktar ?? 0,
				Durum = uretim.Durum,
				KayitTarihi = uretim.KayitTarihi,
			};

			// ToList takes the child set before recursion changes the processed list.
			foreach (var alt in uretimler.Where(x => x.UstUretimId != null && x.UstUretimId == uretim.Id && !islemYapilanUretimler.Contains(x)).ToList())
			{
				uretimSeiyeDTO.AltUretimler.Add(UretimSeviyeDTOOlusturVeAltUretimleriEkle(alt, seviye + 1, uretimler, islemYapilanUretimler));
			}

			return uretimSeiyeDTO;
		}

		/// <summary>
		/// Loads this product's movements and returns 0 when there are none; otherwise the total
		/// comes from the overload below.
		/// </summary>
		public double MamulTamamlananMiktariAl(int uretimMamulId)
		{
			var mamul = _velnonix.UretimMamulDb.IdIleBul(uretimMamulId);
			var filtre = new IsEmriMalzemeHareketiFiltre
			{
				UretimId = mamul.UretimId,
				KayitId = uretimMamulId,
				Tur = (ParcaliUretimTur)mamul.Tur
			};

			var hareketler = _velnonix.IsEmriMalzemeHareketiDb.Bul(filtre);
			if (hareketler.Count == 0)
				return 0;

			var isEmirleri = _velnonix.IsEmriDb.UretimIdIleBul(mamul.UretimId);
			return MamulTamamlananMiktariAl(isEmirleri, hareketler);
		}

		/// <summary>
		/// For each YeniUretim work order, the total is its Operasyon shipments plus the smallest
		/// revised total among the revision orders that refer to it. The smallest of these totals
		/// across standard orders is the bottleneck, and Uretim shipments are added to it. Example:
		/// A = 100 + min(5, 3) = 103, B = 90, so the minimum is 90, plus 20 gives 110.
		/// </summary>
		public double MamulTamamlananMiktariAl(List<IsEmri> isEmirleri, List<IsEmriMalzemeHareketi> malzemeHareketleri)
		{
			var standartIs = isEmirleri.Where(x => x.Islem == IsEmriIslemTuru.YeniUretim).ToList();
			var revizeIs = isEmirleri.Where(x => x.Islem == IsEmriIslemTuru.RevizeTekrarUretim).ToList();

			var operasyonKisimlariniAl = new List<double>();

			foreach (var isEmri in standartIs)
			{
				var miktar = malzemeHareketleri
					.Where(x => x.IsEmriId == isEmri.Id && x.SevkTuru == ParcaliUretimSevkTuru.Operasyon)
					.Sum(x => x.Miktar);

				var islenenKisim = revizeIs
					.Where(x => x.RevizeReferansi == isEmri.Id)
					.Select(x => malzemeHareketleri
						.Where(y => y.IsEmriId == x.Id)
						.Sum(y => y.RevizeMiktar ?? 0))
					.ToList();

				var minIslenen = islenenKisim.Any() ? islenenKisim.Min() : 0;

				operasyonKisimlariniAl.Add(miktar + minIslenen);
			}

			// Min on an empty list throws, so at least one YeniUretim work order is required.
			var minUretilen = operasyonKisimlariniAl.Min();

			var tuketimler = malzemeHareketleri
				.Where(x => x.SevkTuru == ParcaliUretimSevkTuru.Uretim)
				.Sum(y => y.Miktar);

			return minUretilen + tuketimler;
		}

		/// <summary>
		/// No UretimId is set, so movements are matched only on the record Id and type.
		/// </summary>
		public double SarfTamamlananMiktariAl(int uretimSarfId, ParcaliUretimTur tur)
		{
			var filtre = new IsEmriMalzemeHareketiFiltre
			{
				KayitId = uretimSarfId,
				Tur = tur
			};

			return _velnonix.IsEmriMalzemeHareketiDb.Bul(filtre).Sum(x => x.Miktar);
		}

		/// <summary>
		/// Creates a Sarf movement that copies the source movement's context. The acceptance number
		/// is incremented in its last three digits: "ABC-005" with olusmaSirasi 0 becomes
		/// "ABC-006", and with 2 becomes "ABC-008". The number must end in three digits. The
		/// movement is staged with Ekle, but SaveChanges is not called here.
		/// </summary>
		public void UretimdenGiristeSarflariOlustur(short firmaNo, ParcaliUretimTur tur, IsEmriMalzemeHareketi kopyalanacakIsEmriMalzemeHareketi, UretimSarf sarf, double miktar, int olusmaSirasi)
		{
			var kabulIzlemeNo = kopyalanacakIsEmriMalzemeHareketi.KabulIzlemeNo;
			var baslangicSayi = int.Parse(kabulIzlemeNo.Substring(kabulIzlemeNo.Length - 3));
			var onek = kabulIzlemeNo.Substring(0, kabulIzlemeNo.Length - 3);
			var yeniKabulIzlemeNo = onek + (baslangicSayi + olusmaSirasi + 1).ToString("000");

			// Null unit info falls back to the line's conversion factors.
			var uinfo1 = sarf.Uinfo1 ?? sarf.Carpan1;
			var uinfo2 = sarf.Uinfo2 ?? sarf.Carpan2;

			var sonTuketimTarih = _velnonix.ServiceContext.MalzemeService.UretimdenGirisSonTuketimTarihiAl(kopyalanacakIsEmriMalzemeHareketi.UretimId, sarf.SarfERPId, kopyalanacakIsEmriMalzemeHareketi.Tarih);

			// Uinfo2 scales the quantity by factor2 / factor1. For example, 10 with factors 2 and
			// 5 gives 25.
			var isEmriMalzemeHareketi = new IsEmriMalzemeHareketi
			{
				Tur = tur,
				SevkTuru = ParcaliUretimSevkTuru.Sarf,
				UretimId = sarf.UretimId,
				KayitId = sarf.Id,
				IsEmriId = kopyalanacakIsEmriMalzemeHareketi.IsEmriId,
				IstasyonId = kopyalanacakIsEmriMalzemeHareketi.IstasyonId,
				OperasyonId = kopyalanacakIsEmriMalzemeHareketi.OperasyonId,
				OperasyonSirasi = kopyalanacakIsEmriMalzemeHareketi.OperasyonSirasi,
				Tarih = kopyalanacakIsEmriMalzemeHareketi.Tarih,
				Aciklama = kopyalanacakIsEmriMalzemeHareketi.Aciklama,
				OlusturmaTarihi = DateTime.Now,
				OlusturanId = kopyalanacakIsEmriMalzemeHareketi.OlusturanId,
				BolumId = kopyalanacakIsEmriMalzemeHareketi.BolumId,
				BolumAdi = kopyalanacakIsEmriMalzemeHareketi.BolumAdi,
				OperatorNo = kopyalanacakIsEmriMalzemeHareketi.OperatorNo,
				OperatorAdi = kopyalanacakIsEmriMalzemeHareketi.OperatorAdi,
				MakineId = kopyalanacakIsEmriMalzemeHareketi.MakineId,
				MakineAdi = kopyalanacakIsEmriMalzemeHareketi.MakineAdi,
				VardiyaId = kopyalanacakIsEmriMalzemeHareketi.VardiyaId,
				VardiyaAciklama = kopyalanacakIsEmriMalzemeHareketi.VardiyaAciklama,
				Uinfo1 = miktar,
				Uinfo2 = miktar / uinfo1 * uinfo2,
				KabulIzlemeNo = yeniKabulIzlemeNo,
				SonTuketimTarihi = sonTuketimTarih,
				Miktar = miktar,
			};

			_velnonix.IsEmriMalzemeHareketiDb.Ekle(isEmriMalzemeHareketi);
		}

		/// <summary>
		/// Each movement's code and description come from the product list for Mamul and EkMamul,
		/// and from the consumption lines for every other type. Serial/lot data is matched by
		/// movement Id.
		/// </summary>
		public List<UretimdenGirisParcaliUretimViewModel> UretimGirisMalzemeHareketiListele(int isEmriId, int uretimId, ParcaliUretimTur tur)
		{
			var parcaliUretimler = new List<UretimdenGirisParcaliUretimViewModel>();
			var filtre = new IsEmriMalzemeHareketiFiltre()
			{
				IsEmriId = isEmriId,
				UretimId = uretimId,
				Tur = tur
			};

			var isemirleri = _velnonix.IsEmriMalzemeHareketiDb.Bul(filtre);
			var uretimMamuller = _velnonix.UretimMamulDb.UretimIdIleBul(uretimId);
			var uretimSarflar = _velnonix.UretimSarfDb.UretimIdIleBul(uretimId);
			var seriLotPlanlananlar = _velnonix.ServiceContext.SeriLotService.KabulSatirlarininSeriLotlariniAl(uretimId, isemirleri);

			foreach (var item in isemirleri)
			{
				seriLotPlanlananlar.TryGetValue(item.Id, out var seriLotPlanlanan);
				var mamulKodu = item.Tur == ParcaliUretimTur.Mamul || item.Tur == ParcaliUretimTur.EkMamul
					? uretimMamuller.Find(x => x.Id == item.KayitId).MamulKodu
					: uretimSarflar.Find(x => x.Id == item.KayitId).SarfKodu;

				var mamulAciklamasi = item.Tur == ParcaliUretimTur.Mamul || item.Tur == ParcaliUretimTur.EkMamul
					? uretimMamuller.Find(x => x.Id == item.KayitId).MamulAciklamasi
					: uretimSarflar.Find(x => x.Id == item.KayitId).SarfAciklamasi;

				var parcaliUretim = new UretimdenGirisParcaliUretimViewModel()
				{
					Id = item.Id,
					Tarih = item.Tarih,
					Uinfo1 = (double)item.Uinfo1,
					Uinfo2 = (double)item.Uinfo2,
					Aciklama = item.Aciklama == "" ? String.Empty : item.Aciklama,
					UretimId = item.UretimId,
					IsEmirId = item.IsEmriId,
					IstasyonId = item.IstasyonId,
					OperasyonId = item.OperasyonId,
					OperasyonSira = item.OperasyonSirasi,
					MamulId = item.KayitId,
					Mamul = mamulKodu,
					OlusturmaId = item.OlusturanId,
					OlusturmaTarihi = item.OlusturmaTarihi,
					RetMiktar = item.RetMiktar ?? 0,
					RetAciklama = item.RetAciklama == "" ? String.Empty : item.RetAciklama,
					RetSebep = item.RetSebep == "" ? String.Empty : item.RetSebep,
					RetTuru = item.RetTuru,
					BolumId = item.BolumId ?? 0,
					BolumAdi = item.BolumAdi == "" ? String.Empty : item.BolumAdi,
					OperatorNo = item.OperatorNo ?? 0,
					OperatorAdi = item.OperatorAdi == null ? String.Empty : item.OperatorAdi,
					MakineId = item.MakineId ?? 0,
					MakineAdi = item.MakineAdi == "" ? String.Empty : item.MakineAdi,
					VardiyaId = item.VardiyaId ?? 0,
					VardiyaAciklama = item.VardiyaAciklama == "" ? String.Empty : item.VardiyaAciklama,
					UretimFisSatirReferansi = item.UretimFisSatirReferansi ?? 0,
					Tur = item.Tur,
					UrunBazliTakip = item.UrunBazliTakip,
					Miktar = item.Miktar,
					RevizeMiktar = (double)(item.RevizeMiktar ?? 0),
					SevkTur = item.SevkTuru,
					KabulIzlemeNo = item.KabulIzlemeNo,
					SonTuketimTarihi = item.SonTuketimTarihi,
					SevkEdilenMiktar = (double)(item.SevkEdilenMiktar ?? 0),
					MalzemeBilgi = (mamulKodu + " - " + mamulAciklamasi),
					SeriLotPlanlananId = seriLotPlanlanan?.Id,
					SeriLotKodu = seriLotPlanlanan?.SeriLotKodu ?? String.Empty
				};

				parcaliUretimler.Add(parcaliUretim);
			}

			return parcaliUretimler;
		}

		public string UretimdenGirisVarsayilanAnaBirimSeti(ParcaliUretimTur tur, int uretimMamulId, short firmaNo)
		{
			string anaBirimSeti = string.Empty;
			if (tur == ParcaliUretimTur.Mamul || tur == ParcaliUretimTur.EkMamul)
			{
				var mamul = _velnonix.UretimMamulDb.IdIleBul(uretimMamulId);
				anaBirimSeti = _velnonix.ErpContext.GetFirmContext(firmaNo).UNITSETL.BirimSetiReferansiIleBul(mamul.BirimSetiId).FirstOrDefault(x => x.LINENR == 1).CODE;
			}
			else
			{
				var sarf = _velnonix.UretimSarfDb.IdIleBul(uretimMamulId);
				anaBirimSeti = _velnonix.ErpContext.GetFirmContext(firmaNo).UNITSETL.BirimSetiReferansiIleBul(sarf.BirimSetiId).FirstOrDefault(x => x.LINENR == 1).CODE;
			}
			return anaBirimSeti;
		}

		/// <summary>
		/// Products and consumption lines share the same calculation, with only the record loader
		/// differing; any other type throws.
		/// </summary>
		public List<OperasyonGerceklesmeMiktariDTO> RotaOperasyonGerceklesmeMiktarlari(
			int uretimId,
			ParcaliUretimTur tur)
		{
			if (uretimId <= 0)
			{
				throw new ArgumentOutOfRangeException(nameof(uretimId));
			}

			if (tur == ParcaliUretimTur.Mamul || tur == ParcaliUretimTur.EkMamul)
			{
				return MiktarlariHesapla(
					uretimId,
					tur,
					_velnonix.IsEmriDb.UretimIdIleBul,
					_velnonix.UretimMamulDb.UretimIdIleBul,
					m => m.Id);
			}

			if (tur == ParcaliUretimTur.Sarf ||
				tur == ParcaliUretimTur.Tuketim ||
				tur == ParcaliUretimTur.Fire)
			{
				return MiktarlariHesapla(
					uretimId,
					tur,
					_velnonix.IsEmriDb.UretimIdIleBul,
					_velnonix.UretimSarfDb.UretimIdIleBul,
					m => m.Id);
			}

			throw new NotImplementedException($"{tur} sevk türü tanımlı değil");
		}

		/// <summary>
		/// Pairs every work order with every record and runs one movement query per pair. Results
		/// are grouped by work order and record, so pairs with no movements produce no row.
		/// Example: movements of 10 (Operasyon) and 4 (Uretim) give Miktar 14, OperasyonMiktar 10
		/// and UretimMiktar 4.
		/// </summary>
		private List<OperasyonGerceklesmeMiktariDTO> MiktarlariHesapla<T>(
			int uretimId,
			ParcaliUretimTur tur,
			Func<int, List<IsEmri>> isEmriTemp,
			Func<int, List<T>> uretimkayitlari,
			Func<T, int> erpMazlzemeId)
		{
			return isEmriTemp.Invoke(uretimId)
				.SelectMany(isEmri => uretimkayitlari.Invoke(uretimId).Select(kayit => new { isEmri, kayit }))
				.SelectMany(x =>
				{
					var filtre = new IsEmriMalzemeHareketiFiltre
					{
						UretimId = uretimId,
						KayitId = erpMazlzemeId.Invoke(x.kayit),
						IsEmriId = x.isEmri.Id,
						Tur = tur
					};

					return (_velnonix.IsEmriMalzemeHareketiDb.Bul(filtre)
						?? new List<IsEmriMalzemeHareketi>())
						.Select(hareket => new
						{
							isEmri = x.isEmri,
							KayitId = erpMazlzemeId.Invoke(x.kayit),
							isEmriMalzemeHareketi = hareket
						});
				})
				.GroupBy(x => new
				{
					x.isEmri.Id,
					x.KayitId
				})
				.Select(g => new OperasyonGerceklesmeMiktariDTO
				{
					IsEmriId = g.Key.Id,
					UretimId = uretimId,
					MalzemeId = g.Key.KayitId,
					Miktar = g.Sum(x =>
						x.isEmriMalzemeHareketi?.Miktar ?? 0),
					RevizeMiktar = g.Sum(x =>
						x.isEmriMalzemeHareketi?.RevizeMiktar ?? 0),
					OperasyonMiktar = g.Sum(x =>
						x.isEmriMalzemeHareketi != null && x.isEmriMalzemeHareketi.SevkTuru != ParcaliUretimSevkTuru.Uretim
							? x.isEmriMalzemeHareketi.Miktar
							: 0),
					UretimMiktar = g.Sum(x =>
						x.isEmriMalzemeHareketi != null && x.isEmriMalzemeHareketi.SevkTuru == ParcaliUretimSevkTuru.Uretim
							? x.isEmriMalzemeHareketi.Miktar
							: 0)
				})
				.ToList();
		}

		/// <summary>
		/// Missing bounds widen to the full DateTime range. Acceptances are grouped by scale, their
		/// TARTIM values summed, and distinct non-empty operator names joined with ", ". Only
		/// scales with acceptances are returned, optionally narrowed by a case-insensitive
		/// substring of the description.
		/// </summary>
		public List<TartiIzlemeViewModel> TartiIzlemeRaporAl(DateTime? baslangicTarihi, DateTime? bitisTarihi, string tartiAdi, int firmaNo)
		{
			var firmaNoStr = firmaNo.ToString();
			var basTarih = baslangicTarihi ?? DateTime.MinValue;
			var bitTarih = bitisTarihi ?? DateTime.MaxValue;

			// 1. Kabulleri çek ve özetçıkart
			var kabuller = _velnonix.TartiSonucKabulDb.TarihVeFirmaFiltresiyle(basTarih, bitTarih, firmaNoStr);

			var kabulOzeti = kabuller.GroupBy(k => k.TartiId)
				.Select(g => new
				{
					TartiId = g.Key,
					TartiToplam = g.Sum(x => x.TARTIM),
					GorevliPersonelAdi = string.Join(", ", g.Select(x => x.OperatorAdi).Where(x => !string.IsNullOrEmpty(x)).Distinct())
				})
				.ToList();

			// 2. Kabulü olan tartıları çek ve ViewModel'e dönüştür
			var sonuc = _velnonix.TartiSocketBilgiDb.Listele()
				.Where(t => kabulOzeti.Any(k => k.TartiId == t.Id))
				.Select(t => {
					var ozet = kabulOzeti.FirstOrDefault(k => k.TartiId == t.Id);
					// Every kept scale has a summary, since the Where above required one; the
					// fallbacks only guard the lookup.
					return new TartiIzlemeViewModel
					{
						TartiId = t.Id,
						TartiAck = t.Aciklama,
						TartiIpAdresi = t.IpAdresi,
						TartiIpPortu = t.IpPort,
						GorevliPersonelAdi = ozet?.GorevliPersonelAdi ?? "",
						TartiToplam = (decimal)(ozet?.TartiToplam ?? 0)
					};
				}).ToList();

			// Tarti Adına göre filtreleme varsa filtreliyoruz
			if (!string.IsNullOrWhiteSpace(tartiAdi))
			{
				sonuc = sonuc.Where(x => x.TartiAck.IndexOf(tartiAdi, StringComparison.OrdinalIgnoreCase) >= 0).ToList();
			}

			return sonuc;
		}

		public List<TartiSonucKabul> TartilanTarihVeOprtGoreGetir(DateTime baslangicTarihi, DateTime bitisTarihi, int tartiId, int firmaNo)
		{
			return _velnonix.TartiSonucKabulDb.TartiFiltresiyle(baslangicTarihi, bitisTarihi, tartiId, firmaNo.ToString());
		}

		/// <summary>
		/// Barcode to ERP items to item codes to this production's products with a matching code.
		/// An empty list is returned when the barcode finds no items.
		/// </summary>
		public List<UretimMamul> BarkodNumarasiIleMamulBul(int uretimId, string barkodNo, short firmaNo)
		{
			var filtre = new SOLRETOR.Logo.Filters.MalzemeFiltre()
			{
				Barkod = barkodNo
			};

			var items = _velnonix.ErpContext.GetFirmContext(firmaNo).ITEMS.Bul(filtre);

			if (items == null || items.Count == 0)
			{
				return new List<UretimMamul>();
			}

			var uretimMamuller = _velnonix.UretimMamulDb.UretimIdIleBul(uretimId);

			var kodlar = items.Select(x => x.CODE).ToList();

			return uretimMamuller.Where(x => kodlar.Contains(x.MamulKodu)).ToList();
		}
	}
}
