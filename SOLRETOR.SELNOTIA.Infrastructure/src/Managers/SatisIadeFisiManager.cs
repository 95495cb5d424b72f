/*
 * Edits one sales return slip held in memory: adding and removing materials by id or barcode,
 * splitting lines, and changing line type, unit, quantity, price, VAT rate and currency settings.
 * The constructor binds the manager to the slip and resolves the ERP, firm and period contexts
 * once, and the other methods read and mutate that shared slip. Line order carries meaning: a
 * Malzeme line owns the promotion and discount lines that follow it up to the next Malzeme line or
 * slip-level (FisAltSatiri) line. Most edits end in StokSatiriHesapla for the touched line, which
 * spreads line discounts and then refreshes slip-level discounts and slip totals. The slip's Islem
 * decides whether quantities land in PlanlamaMiktari (Planlama) or in Miktar (Kontrol).
 */
using SOLRETOR.Logo;
using SOLRETOR.Logo.Models;

using SOLRETOR.SELNOTIA.ApplicationCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.Extensions;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Text.Barcode;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;
using SOLRETOR.SELNOTIA.Infrastructure.Repositories;

namespace SOLRETOR.SELNOTIA.Infrastructure.Managers;

/// <summary>
/// All fields are readonly, so an instance stays tied to the slip and contexts it was built with.
/// </summary>
public class SatisIadeFisiManager
{
	private readonly SELNOTIAUnitOfWork _selnotia;
	private readonly string _erpVeritabani;
	private readonly short _firmaNo;
	private readonly short _donemNo;
	/// <summary>
	/// The slip being edited; every public method reads and writes this one instance, and Get hands
	/// it back.
	/// </summary>
	private readonly SatisIadeFisi _satisIadeFisi;
	/// <summary>
	/// The ERP, firm and period contexts are looked up in the constructor and reused for item,
	/// unit, exchange-rate and serial/lot lookups.
	/// </summary>
	private readonly LogoContext _logoContext;
	private readonly FirmContext _firmContext;
	private readonly PeriodContext _periodContext;
	/// <summary>
	/// When true, together with a user parameter, new lines go in at the top of the slip instead of
	/// after the last ordinary line.
	/// </summary>
	private readonly bool _isTerminal;
	/// <summary>
	/// Used to load the user parameters that decide whether unplanned materials may be added and
	/// whether new lines are converted to the main unit.
	/// </summary>
	private readonly int _kullaniciId;

	/// <summary>
	/// The contexts are resolved from the slip's ERPVeritabani, FirmaNo and DonemNo at
	/// construction, so later changes to those slip fields do not move this manager to another firm
	/// or period.
	/// </summary>
	public SatisIadeFisiManager(SELNOTIAUnitOfWork selnotia, SatisIadeFisi satisIadeFisi, bool isTerminal, int kullaniciId)
	{
		_selnotia = selnotia;
		_erpVeritabani = satisIadeFisi.ERPVeritabani;
		_firmaNo = satisIadeFisi.FirmaNo;
		_donemNo = satisIadeFisi.DonemNo;
		_satisIadeFisi = satisIadeFisi;
		_logoContext = _selnotia.GetERPContext(_erpVeritabani);
		_firmContext = _logoContext.GetFirmContext(_firmaNo);
		_periodContext = _firmContext.GetPeriodContext(_donemNo);
		_isTerminal = isTerminal;
		_kullaniciId = kullaniciId;
	}

	/// <summary>
	/// Picks the rate used for a line's foreign amounts: the line's reporting rate when
	/// DovizTuruSatirlar is RaporlamaDovizi, otherwise the line's own DovizKuru; callers treat a
	/// zero result as "no foreign amount".
	/// </summary>
	private double SatirDovizKuruDegeriAl(int index) => _satisIadeFisi.DovizTuruSatirlar == DovizTuruSatirlar.RaporlamaDovizi ? _satisIadeFisi.Satirlar[index].DovizKuruRaporlama : _satisIadeFisi.Satirlar[index].DovizKuru;

	/// <summary>
	/// Returns the lines that belong to the Malzeme line at indeks, meaning the run of following
	/// lines up to the next Malzeme line or the first slip-level line. An index past the end, or a
	/// line that is not Malzeme, throws.
	/// </summary>
	public List<SatisIadeFisSatiri> MalzemeAltSatirlariniAl(int indeks)
	{
		if (indeks >= _satisIadeFisi.Satirlar.Count)
			throw new InvalidOperationException($"Satır bulunamadı. İndeks: {indeks}");
		if (_satisIadeFisi.Satirlar[indeks].Tur != SatisIadeFisSatiriTuru.Malzeme)
			throw new InvalidOperationException($"Satır türü Malzeme olmalıdır. İndeks: {indeks}");
		List<SatisIadeFisSatiri> list = [];
		for (int i = indeks + 1; i < _satisIadeFisi.Satirlar.Count; i++)
		{
			var satirCurrent = _satisIadeFisi.Satirlar[i];
			if (satirCurrent.Tur == SatisIadeFisSatiriTuru.Malzeme || satirCurrent.FisAltSatiri)
				break;
			list.Add(satirCurrent);
		}
		return list;
	}

	/// <summary>
	/// Splits miktar off the Malzeme line at indeks into a copy of that line and its sub-lines,
	/// inserted right after the original block. Example: a line with Miktar 10 and PlanlamaMiktari
	/// 6, split by 4, keeps 6 and 2 while the copy gets 4 and 4.
	/// </summary>
	public SatisIadeFisSatiri SatirAyir(int indeks, double miktar)
	{
		if (_satisIadeFisi.Satirlar[indeks].Tur != SatisIadeFisSatiriTuru.Malzeme)
			throw new InvalidOperationException($"Satır türü malzeme olmadığı için satır ayırma işlemi yapılamaz. İndeks: {indeks}");
		var satirOrijinal = _satisIadeFisi.Satirlar[indeks];
		List<SatisIadeFisSatiri> list = [];
		list.Add(satirOrijinal.Clone());
		foreach (var satiri in MalzemeAltSatirlariniAl(indeks))
			list.Add(satiri.Clone());
		var item = list[0];
		// The original block occupies indeks up to indeks + list.Count - 1, so this is the first
		// position after it. With one sub-line at indeks 3, the copies start at 5.
		int num = indeks + list.Count;
		// The planned quantity moved to the copy is capped by what the original has, so its
		// PlanlamaMiktari does not go below zero on this step.
		double num2 = Math.Min(satirOrijinal.PlanlamaMiktari, miktar);
		satirOrijinal.Miktar -= miktar;
		satirOrijinal.PlanlamaMiktari -= num2;
		item.Miktar = miktar;
		item.PlanlamaMiktari = num2;
		int num3 = num;
		foreach (SatisIadeFisSatiri item2 in list)
			_satisIadeFisi.Satirlar.Insert(num3++, item2);
		// Only positions from the insertion point onward shift, so renumbering starts there.
		for (int i = num; i < _satisIadeFisi.Satirlar.Count; i++)
			_satisIadeFisi.Satirlar[i].SiraNo = (short)(i + 1);
		// The original is recomputed first; its index is unchanged because the copies were
		// inserted after it.
		StokSatiriHesapla(indeks);
		StokSatiriHesapla(num);
		return item;
	}

	/// <summary>
	/// The slip-wide currency choice feeds no per-line field here, so the change is followed by a
	/// full recompute.
	/// </summary>
	public void DovizTuruGenelDegistir(DovizTuruGenel dovizTuruGenel)
	{
		_satisIadeFisi.DovizTuruGenel = dovizTuruGenel;
		Hesapla();
	}

	/// <summary>
	/// Switching which rate drives line foreign amounts also rewrites each top-level Malzeme line's
	/// foreign unit price from its local price.
	/// </summary>
	public void DovizTuruSatirlarDegistir(DovizTuruSatirlar dovizTuruSatirlar)
	{
		_satisIadeFisi.DovizTuruSatirlar = dovizTuruSatirlar;
		for (int i = 0; i < _satisIadeFisi.Satirlar.Count; i++)
		{
			SatisIadeFisSatiri satisIadeFisSatiri = _satisIadeFisi.Satirlar[i];
			if (satisIadeFisSatiri.Tur == SatisIadeFisSatiriTuru.Malzeme && !satisIadeFisSatiri.FisAltSatiri)
				satisIadeFisSatiri.BirimFiyatDoviz = ((SatirDovizKuruDegeriAl(i) == 0.0) ? 0.0 : (satisIadeFisSatiri.BirimFiyat / SatirDovizKuruDegeriAl(i)));
		}
		Hesapla();
	}

	/// <summary>
	/// Sets the slip currency and clears the slip rate. Lines already in that currency keep their
	/// rate, and all other lines take the new currency with a rate of 0 until a rate is set.
	/// </summary>
	public void DovizTuruDegistir(DovizTuru dovizTuru)
	{
		_satisIadeFisi.DovizTuru = dovizTuru;
		_satisIadeFisi.DovizKuru = 0.0;
		_satisIadeFisi.Satirlar.ForEach(delegate (SatisIadeFisSatiri x)
		{
			if (x.DovizTuru != dovizTuru)
			{
				x.DovizTuru = dovizTuru;
				x.DovizKuru = 0.0;
			}
		});
		Hesapla();
	}

	/// <summary>
	/// Every line gets the same rate and the same timestamp, because the time is captured once
	/// before the loop.
	/// </summary>
	public void DovizKuruDegistir(double dovizKuru)
	{
		DateTime now = DateTime.Now;
		_satisIadeFisi.DovizKuru = dovizKuru;
		_satisIadeFisi.Satirlar.ForEach(delegate (SatisIadeFisSatiri x)
		{
			x.DovizKuruTarihi = now;
			x.DovizKuru = dovizKuru;
		});
		Hesapla();
	}

	/// <summary>
	/// Reads today's exchange row for the firm's FIRMREPCURR currency and applies it through
	/// DovizKuruDegistir. A missing firm throws, and a missing row sets the rate to 0.
	/// </summary>
	public void GuncelDovizKuruAta()
	{
		var l_CAPIFIRM = _logoContext.CAPIFIRM.FirmaNoIleBul(_firmaNo)
			?? throw new InvalidOperationException($"Firma {_firmaNo} numarasıyla bulunamadı.");
		var cURTYPE = l_CAPIFIRM.FIRMREPCURR;
		var l_DAILYEXCHANGES = _logoContext.DAILYEXCHANGES.Bul(_firmaNo, DateTime.Now, cURTYPE);
		if (l_DAILYEXCHANGES == null)
		{
			DovizKuruDegistir(0.0);
			return;
		}
		// The system parameter chooses which of the four rate columns is used. A value outside
		// Tur1 to Tur4 falls through the switch and leaves the slip unchanged.
		var dovizKurAlani = _selnotia.SistemParametreleriniAl(_satisIadeFisi).DovizKurAlani;
		switch (dovizKurAlani)
		{
		case DovizKurAlani.Tur1:
			DovizKuruDegistir(l_DAILYEXCHANGES.RATES1);
			break;
		case DovizKurAlani.Tur2:
			DovizKuruDegistir(l_DAILYEXCHANGES.RATES2);
			break;
		case DovizKurAlani.Tur3:
			DovizKuruDegistir(l_DAILYEXCHANGES.RATES3);
			break;
		case DovizKurAlani.Tur4:
			DovizKuruDegistir(l_DAILYEXCHANGES.RATES4);
			break;
		}
	}

	/// <summary>
	/// Foreign prices on every line are recomputed from this rate when DovizTuruSatirlar is the
	/// reporting currency.
	/// </summary>
	public void DovizKuruRaporlamaDegistir(double dovizKuruRaporlama)
	{
		// Each line receives the slip's reporting rate, so SatirDovizKuruDegeriAl returns the same
		// value for every line in reporting mode.
		_satisIadeFisi.DovizKuruRaporlama = dovizKuruRaporlama;
		_satisIadeFisi.Satirlar.ForEach(delegate (SatisIadeFisSatiri x)
		{
			x.DovizKuruRaporlama = dovizKuruRaporlama;
			if (_satisIadeFisi.DovizTuruSatirlar == DovizTuruSatirlar.RaporlamaDovizi)
				x.BirimFiyatDoviz = ((dovizKuruRaporlama == 0.0) ? 0.0 : (x.BirimFiyat / dovizKuruRaporlama));
		});
		Hesapla();
	}

	/// <summary>
	/// Works like GuncelDovizKuruAta, but looks up today's row for the slip's own DovizTuru and
	/// feeds DovizKuruRaporlamaDegistir; a missing row sets the reporting rate to 0.
	/// </summary>
	public void GuncelDovizKuruRaporlamaAta()
	{
		var l_DAILYEXCHANGES = _logoContext.DAILYEXCHANGES.Bul(_firmaNo, DateTime.Now, _satisIadeFisi.DovizTuru.Cast<CURTYPE>());
		if (l_DAILYEXCHANGES == null)
		{
			DovizKuruRaporlamaDegistir(0.0);
			return;
		}
		var dovizKurAlani = _selnotia.SistemParametreleriniAl(_satisIadeFisi).DovizKurAlani;
		switch (dovizKurAlani)
		{
		case DovizKurAlani.Tur1:
			DovizKuruRaporlamaDegistir(l_DAILYEXCHANGES.RATES1);
			break;
		case DovizKurAlani.Tur2:
			DovizKuruRaporlamaDegistir(l_DAILYEXCHANGES.RATES2);
			break;
		case DovizKurAlani.Tur3:
			DovizKuruRaporlamaDegistir(l_DAILYEXCHANGES.RATES3);
			break;
		case DovizKurAlani.Tur4:
			DovizKuruRaporlamaDegistir(l_DAILYEXCHANGES.RATES4);
			break;
		}
	}

	/// <summary>
	/// Fills bilgiler.SatirTuru from the material's parameters only when the caller left it null.
	/// SecimYok leaves it null, so line creation later defaults to Malzeme, and an unknown enum
	/// value throws.
	/// </summary>
	private void VarsayilanParametreleriAyarla(int malzemeId, SatisIadeFisiManagerMalzemeCikarBilgiler bilgiler)
	{
		if (!bilgiler.SatirTuru.HasValue)
		{
			var malzemeParametreleri = _selnotia.MalzemeParametreleriniAl(_satisIadeFisi, malzemeId);
			switch (malzemeParametreleri.VarsayilanMalzemeTuru)
			{
			case VarsayilanMalzemeTuru.SecimYok:
				break;
			case VarsayilanMalzemeTuru.Malzeme:
				bilgiler.SatirTuru = SatisIadeFisSatiriTuru.Malzeme;
				break;
			case VarsayilanMalzemeTuru.Promosyon:
				bilgiler.SatirTuru = SatisIadeFisSatiriTuru.Promosyon;
				break;
			default:
				throw new InvalidOperationException($"Varsayılan malzeme türü parametresi tanımlı değil. Malzeme Id: {malzemeId}, Değer: {malzemeParametreleri.VarsayilanMalzemeTuru}");
			}
		}
	}

	/// <summary>
	/// Adds the same quantity for each id in order and returns one line per id. An exception on any
	/// id stops the loop, and earlier ids stay added.
	/// </summary>
	public List<SatisIadeFisSatiri> MalzemeEkle(IEnumerable<int> malzemeIdleri, double miktar, SatisIadeFisiManagerMalzemeEkleBilgiler bilgiler)
	{
		List<SatisIadeFisSatiri> list = [];
		foreach (int malzemeId in malzemeIdleri)
		{
			var item = MalzemeEkle(malzemeId, miktar, bilgiler);
			list.Add(item);
		}
		return list;
	}

	/// <summary>
	/// Adds miktar in chunks until it is used up, filling the gap between planned and counted
	/// quantity on matching lines first. The return value is the line touched by the last chunk.
	/// </summary>
	public SatisIadeFisSatiri MalzemeEkle(int malzemeId, double miktar, SatisIadeFisiManagerMalzemeEkleBilgiler bilgiler)
	{
		VarsayilanParametreleriAyarla(malzemeId, bilgiler);
		SatisIadeFisSatiri result;
		do
		{
			// Prefers a matching stock line whose counted quantity is still below its planned
			// quantity; otherwise it takes any matching stock line, and -1 means a new line is
			// created.
			int num = _satisIadeFisi.Satirlar.FindIndex((SatisIadeFisSatiri x) => x.StokSatiriMi() && x.UrunId == malzemeId && x.Miktar < x.PlanlamaMiktari && bilgiler.EslesiyorMu(x));
			if (num < 0)
				num = _satisIadeFisi.Satirlar.FindIndex((SatisIadeFisSatiri x) => x.StokSatiriMi() && x.UrunId == malzemeId && bilgiler.EslesiyorMu(x));
			double num2 = miktar;
			if (num >= 0)
			{
				SatisIadeFisSatiri satisIadeFisSatiri = _satisIadeFisi.Satirlar[num];
				// Only lines with a plan cap the chunk. With no plan, or with the gap already
				// closed, the whole remaining quantity goes in one step.
				if (satisIadeFisSatiri.PlanlamaMiktari > 0.0)
				{
					double num3 = Math.Max(0.0, satisIadeFisSatiri.PlanlamaMiktari - satisIadeFisSatiri.Miktar);
					// The gap is in the line's unit and is converted to the unit being added, so the
					// cap below compares like with like.
					if (num3 > 0.0 && bilgiler.BirimId > 0)
						num3 = _firmContext.Services.Birim.BirimMiktariHesapla(satisIadeFisSatiri.UrunId, num3, satisIadeFisSatiri.BirimId, bilgiler.BirimId.Value);
					if (num3 > 0.0)
						num2 = Math.Min(num3, miktar);
				}
			}
			// Example in Kontrol: plan 10, counted 7, adding 5. The first pass adds 3 and leaves
			// the line at 10. The second pass finds no gap, so 2 more go to the same line, which
			// ends at 12.
			miktar -= num2;
			result = MalzemeEkleInternal(num, malzemeId, num2, bilgiler);
		}
		while (miktar > 0.0);
		return result;
	}

	/// <summary>
	/// Adds miktar either to the existing line at satirIndex or, when satirIndex is negative or
	/// bilgiler.YeniSatirOlustur is set, to a new line built from the item master, and then
	/// recomputes the line and the slip totals.
	/// </summary>
	public SatisIadeFisSatiri MalzemeEkleInternal(int satirIndex, int malzemeId, double miktar, SatisIadeFisiManagerMalzemeEkleBilgiler bilgiler)
	{
		// A VaryantId of zero or null both mean "no variant".
		var varyantIdNullable = bilgiler.VaryantId > 0 ? bilgiler.VaryantId.Value : (int?)null;

		if (satirIndex >= 0 && !bilgiler.YeniSatirOlustur)
		{
			var satir = _satisIadeFisi.Satirlar[satirIndex];
			// An existing line keeps its own codes and tracking number; the values in bilgiler
			// only fill blanks.
			if (string.IsNullOrWhiteSpace(satir.HareketOzelKodu))
				satir.HareketOzelKodu = bilgiler.HareketOzelKodu;
			if (string.IsNullOrWhiteSpace(satir.HareketOzelKodu2))
				satir.HareketOzelKodu2 = bilgiler.HareketOzelKodu2;
			if (string.IsNullOrWhiteSpace(satir.GirisIzlemeNumarasi))
				satir.GirisIzlemeNumarasi = bilgiler.GirisIzlemeNumarasi;
			// Quantities arrive in the caller's unit. When that differs from the line's unit, they
			// are converted through the main unit using the two multipliers before being added.
			if (bilgiler.BirimId > 0 && satir.BirimId != bilgiler.BirimId.Value)
			{
				var item = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(satir.UrunId, bilgiler.BirimId.Value);
				var birimCarpaniSatir = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(satir.UrunId, satir.BirimId);
				var d2 = item.AnaBirimMiktariniHesapla(miktar);
				miktar = birimCarpaniSatir.AltBirimMiktariniHesapla(d2);
			}
			// Planlama adds to the planned quantity and Kontrol adds to the counted quantity; any
			// other Islem value adds nothing to the line.
			switch (_satisIadeFisi.Islem)
			{
			case SatisIadeFisiIslem.Planlama:
				satir.PlanlamaMiktari += miktar;
				break;
			case SatisIadeFisiIslem.Kontrol:
				satir.Miktar += miktar;
				break;
			}
			MalzemeIzlemeMiktariEkle(satir, miktar, bilgiler);
			StokSatiriHesapla(satirIndex);
			return satir;
		}

		var kullaniciParametreleri = _selnotia.KullaniciParametreleriniAl(_kullaniciId);
		// This user rule is checked only on the new-line path, so in Kontrol it blocks materials
		// that no existing line matched.
		if (kullaniciParametreleri.SatisIadePlanlamadaOlamayanMalzemeKontrolIslemindeEkleyemez && _satisIadeFisi.Islem == SatisIadeFisiIslem.Kontrol)
			throw new InvalidOperationException("Planlamada olmayan malzeme eklenemez.");

		var l_FFF_ITEMS = _firmContext.ITEMS.IdIleBul(malzemeId)
			?? throw new InvalidOperationException($"Malzeme bulunamadı. Id: {malzemeId}");
		// A new line needs the item's unit set and its main unit (MAINUNIT == 1); without either,
		// no line can be built and the call throws.
		if (l_FFF_ITEMS.UNITSETREF == 0)
			throw new InvalidOperationException($"Malzeme birim seti bulunamadı. Id: {malzemeId}");

		var birimSetiSatirlari = _firmContext.UNITSETL.BirimSetiReferansiIleBul(l_FFF_ITEMS.UNITSETREF);
		var anaBirim = birimSetiSatirlari.FirstOrDefault(x => x.MAINUNIT == 1);
		if (anaBirim == null)
			throw new InvalidOperationException($"Ana birim bulunamadı. Malzeme Id: {malzemeId}");

		var anaBirimCarpani = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(malzemeId, anaBirim.LOGICALREF);
		var varyant = (varyantIdNullable > 0) ? _firmContext.VARIANT.IdIleBul(varyantIdNullable.Value) : null;
		if (varyantIdNullable > 0 && varyant == null)
			throw new InvalidOperationException($"Varyant bulunamadı. Malzeme Id: {malzemeId}. Varyant Id: {varyantIdNullable}");

		// The line unit is the requested unit when BirimId is positive, otherwise the main unit; a
		// requested unit outside the item's unit set throws.
		var l_FFF_UNITSETL = (bilgiler.BirimId > 0)
			? birimSetiSatirlari.FirstOrDefault(x => x.LOGICALREF == bilgiler.BirimId.Value)
			: anaBirim;
		if (l_FFF_UNITSETL == null)
			throw new InvalidOperationException($"Hedef birim bulunamadı. Malzeme Id: {malzemeId}. Birim Id: {bilgiler.BirimId}");

		var birimCarpani = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(malzemeId, l_FFF_UNITSETL.LOGICALREF)
			?? throw new InvalidOperationException($"Hedef birim çarpanı bulunamadı. Malzeme Id: {malzemeId}. Birim Id: {l_FFF_UNITSETL.LOGICALREF}");

		// With this user parameter, new lines are stored in the main unit whatever unit was
		// requested, and the next block converts the quantity to match.
		if (kullaniciParametreleri.SatisIadeYeniSatirBiriminiAnaBirimeCevir)
		{
			l_FFF_UNITSETL = anaBirim;
			birimCarpani = anaBirimCarpani;
		}
		// Example: a request in a non-main unit with the main-unit parameter on converts miktar
		// from that unit to the main unit, so the line's Miktar and BirimId agree.
		if (bilgiler.BirimId > 0 && l_FFF_UNITSETL.LOGICALREF != bilgiler.BirimId.GetValueOrDefault())
		{
			var birimCarpani2 = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(malzemeId, bilgiler.BirimId.Value);
			var num = birimCarpani2.AnaBirimMiktariniHesapla(miktar);
			miktar = birimCarpani.AltBirimMiktariniHesapla(num);
		}
		// Sorting by SiraNo first makes list positions match line numbers, so the index arithmetic
		// below holds. The slip gets a new list object.
		_satisIadeFisi.Satirlar = _satisIadeFisi.Satirlar.OrderBy(x => x.SiraNo).ToList();
		// The insert position is just after the last ordinary line, ahead of any trailing
		// slip-level lines. On an empty slip, FindLastIndex gives -1, so the position is 0.
		int num2 = _satisIadeFisi.Satirlar.FindLastIndex((SatisIadeFisSatiri x) => !x.FisAltSatiri) + 1;
		if (_isTerminal && kullaniciParametreleri.TerminalYeniFisSatiriEklemeYeri == TerminalYeniFisSatiriEklemeYeri.IlkSatir)
			num2 = 0;
		// The new line's SiraNo is its position plus one. Promotion lines start at Oran 100, and
		// only the field selected by Islem receives miktar.
		SatisIadeFisSatiri satir2 = new()
		{
			FisAltSatiri = false,
			SiraNo = (short)(num2 + 1),
			Tur = bilgiler.SatirTuru ?? SatisIadeFisSatiriTuru.Malzeme,
			Oran = (bilgiler.SatirTuru == SatisIadeFisSatiriTuru.Promosyon) ? 100.0 : 0.0,
			UrunId = l_FFF_ITEMS.LOGICALREF,
			Kod = l_FFF_ITEMS.CODE,
			Aciklama = l_FFF_ITEMS.NAME,
			Aciklama2 = l_FFF_ITEMS.NAME3,
			Aciklama3 = l_FFF_ITEMS.NAME4,
			BirimSetiId = l_FFF_ITEMS.UNITSETREF,
			BirimId = l_FFF_UNITSETL.LOGICALREF,
			Birim = l_FFF_UNITSETL.CODE,
			Carpan1 = birimCarpani.Carpan1,
			Carpan2 = birimCarpani.Carpan2,
			Izleme = l_FFF_ITEMS.TRACKTYPE.Cast<MalzemeIzlemeTuru>(),
			StokYeriTakibi = (l_FFF_ITEMS.LOCTRACKING == 1),
			Varyantli = (l_FFF_ITEMS.CANCONFIGURE == 1),
			VaryantId = varyantIdNullable,
			VaryantKodu = varyant?.CODE ?? string.Empty,
			Miktar = ((_satisIadeFisi.Islem == SatisIadeFisiIslem.Kontrol) ? miktar : 0.0),
			PlanlamaMiktari = ((_satisIadeFisi.Islem == SatisIadeFisiIslem.Planlama) ? miktar : 0.0),
			DovizTuru = _satisIadeFisi.DovizTuru,
			DovizKuru = _satisIadeFisi.DovizKuru,
			DovizKuruRaporlama = _satisIadeFisi.DovizKuruRaporlama,
			KdvOrani = l_FFF_ITEMS.VAT,
			AmbarNo = _satisIadeFisi.AmbarNo,
			AmbarAdi = _satisIadeFisi.AmbarAdi,
			HareketOzelKodu = bilgiler.HareketOzelKodu,
			HareketOzelKodu2 = bilgiler.HareketOzelKodu2,
			GirisIzlemeNumarasi = bilgiler.GirisIzlemeNumarasi,
			Guid = Guid.NewGuid().ToString().ToUpper()
		};
		SatisIadeFisSatiri satisIadeFisSatiri = satir2;

		// When bilgiler carries tracking data, it becomes the line's first tracking entry.
		// Otherwise, untracked items may get a freshly numbered tracking entry when the system
		// parameter asks for one.
		if (bilgiler.MalzemeIzlemeBilgileriVarMi())
		{
			MalzemeIzlemeMiktariEkle(satisIadeFisSatiri, miktar, bilgiler);
		}
		else if (satisIadeFisSatiri.Izleme == MalzemeIzlemeTuru.IzlemeYapilmiyor && _selnotia.SistemParametreleriniAl(_satisIadeFisi).GirisIslemlerindeSELNOTIAIzlemeNumarasiOlustur)
		{
			// One number is drawn from the Izleme numbering template. The line keeps any tracking
			// number it already had, but the new entry always uses the drawn number; in Planlama
			// its Miktar is 0 because the line's Miktar is 0.
			string text = _selnotia.ServiceContext.GenelNumaraSablonlariService.NumaraArttir(_erpVeritabani, _firmaNo, _donemNo, GenelNumaraSablonTuru.Izleme, 1).First();
			if (string.IsNullOrWhiteSpace(satisIadeFisSatiri.GirisIzlemeNumarasi))
				satisIadeFisSatiri.GirisIzlemeNumarasi = text;
			satisIadeFisSatiri.SeriLotlar.Add(new SatisIadeFisSatiriSeriLot
			{
				MalzemeId = l_FFF_ITEMS.LOGICALREF,
				BirimId = l_FFF_UNITSETL.LOGICALREF,
				GirisIzlemeNumarasi = text,
				Miktar = satisIadeFisSatiri.Miktar,
				ERPStokYeriId = 0,
				ERPStokYeriKodu = string.Empty,
				SeriLotId = 0,
				SeriLotTuru = 0,
				SeriLotKodu = string.Empty,
				SonKullanmaTarihi = Constants.VarsayilanSonKullanmaTarihi
			});
		}
		// Lines from num2 onward move down one place, so only they are renumbered; the new line
		// already carries num2 + 1.
		_satisIadeFisi.Satirlar.Insert(num2, satisIadeFisSatiri);
		for (int i = num2 + 1; i < _satisIadeFisi.Satirlar.Count; i++)
			_satisIadeFisi.Satirlar[i].SiraNo = (short)(i + 1);
		StokSatiriHesapla(num2);
		// StokSatiriHesapla already refreshes slip totals, so this second call repeats the same
		// calculation.
		FisToplamlariniHesapla();
		return satisIadeFisSatiri;
	}

	/// <summary>
	/// Adds miktar to the tracking entry that matches bilgiler, creating the entry first when none
	/// matches. Without tracking data in bilgiler, it does nothing.
	/// </summary>
	public void MalzemeIzlemeMiktariEkle(SatisIadeFisSatiri satir, double miktar, SatisIadeFisiManagerMalzemeEkleBilgiler bilgiler)
	{
		if (!bilgiler.MalzemeIzlemeBilgileriVarMi())
			return;
		var item = satir.SeriLotlar.FirstOrDefault(x => bilgiler.MalzemeIzlemeBilgileriEslesiyorMu(x));
		if (item == null)
		{
			// Serial/lot, ERP location and own stock location are looked up only for positive ids;
			// missing ones leave zero ids and empty codes on the entry.
			var l_FFF_PP_SERILOTN = bilgiler.SeriLotId > 0 ? _periodContext.SERILOTN.IdIleBul(bilgiler.SeriLotId.Value) : null;
			var lOCATION = bilgiler.ERPStokYeriId > 0 ? _firmContext.LOCATION.IdIleBul(bilgiler.ERPStokYeriId.Value) : null;
			var stokYeri = bilgiler.SELNOTIAStokYeriId > 0 ? _selnotia.StokYeriDb.IdIleBul(bilgiler.SELNOTIAStokYeriId.Value) : null;
			item = new SatisIadeFisSatiriSeriLot
			{
				MalzemeId = satir.UrunId,
				BirimId = satir.BirimId,
				Miktar = 0.0,
				GirisIzlemeNumarasi = bilgiler.MalzemeIzlemeNumarasi,
				SeriLotId = l_FFF_PP_SERILOTN?.LOGICALREF ?? 0,
				SeriLotTuru = (short)(l_FFF_PP_SERILOTN?.SLTYPE ?? 0),
				SeriLotKodu = l_FFF_PP_SERILOTN?.CODE ?? string.Empty,
				ERPStokYeriId = lOCATION?.LOGICALREF ?? 0,
				ERPStokYeriKodu = lOCATION?.CODE ?? string.Empty,
				SELNOTIAStokYeriId = stokYeri?.Id,
				SELNOTIAStokYeri = stokYeri,
				SonKullanmaTarihi = Constants.VarsayilanSonKullanmaTarihi
			};
			satir.SeriLotlar.Add(item);
		}
		// A new entry starts at 0, so after this line it holds exactly miktar.
		item.Miktar += miktar;
	}

	/// <summary>
	/// Resolves the barcode to a material, adds miktar times the barcode's own quantity, and then
	/// copies any smart barcode fields onto the line and slip. Example: two scans of a barcode
	/// worth 12 add 24.
	/// </summary>
	public SatisIadeFisSatiri BarkodIleMalzemeEkle(string barkod, double miktar, int? barkodSablonuId, SatisIadeFisiManagerMalzemeEkleBilgiler bilgiler)
	{
		var barkodMalzemesi = BarkodMalzemesiniBul(barkod, barkodSablonuId, bilgiler);
		// The repeat-check number must be new both on this slip and in stored slips before any
		// quantity is added. Otherwise the same physical label could be counted twice.
		if (barkodMalzemesi.AkilliBarkod?.AlanVarMi(BarkodSablonAlaniVeriTuru.TekrarKontrolu) == true)
		{
			string tekrarKontrolNo = barkodMalzemesi.AkilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.TekrarKontrolu);
			if (_satisIadeFisi.Satirlar.Any(x => x.Kontroller.Any(y => y.KontrolNo == tekrarKontrolNo)) || _selnotia.SatisIadeFisSatiriKontrolDb.TekrarKontrolNoVarMi(tekrarKontrolNo))
				throw new InvalidOperationException("Bu barkod daha önce okutulduğu için işlem yapılamaz");
		}
		// MalzemeEkle may create a line or add to an existing one, and the smart barcode fields go
		// to whichever line it returns.
		var result = MalzemeEkle(barkodMalzemesi.MalzemeId, miktar * barkodMalzemesi.Miktar, bilgiler);
		if (barkodMalzemesi.AkilliBarkod != null)
			AkilliBarkodAlanlariniAta(barkodMalzemesi.AkilliBarkod, result);
		return result;
	}

	/// <summary>
	/// Looks up the barcode for the slip's warehouse and copies the result into bilgiler. A
	/// tracking number encoded in a smart barcode overrides the one already in bilgiler.
	/// </summary>
	private BarkodMalzemesi BarkodMalzemesiniBul(string barkod, int? barkodSablonuId, SatisIadeFisiManagerMalzemeCikarBilgiler bilgiler)
	{
		BarkodMalzemesi barkodMalzemesi = _selnotia.ServiceContext.MalzemeService.BarkodIleMalzemeBul(_erpVeritabani, _firmaNo, _donemNo, barkod, barkodSablonuId, _satisIadeFisi.AmbarNo);
		BarkodMalzemeBilgileriExtensions.BarkodMalzemesiniAta(bilgiler, barkodMalzemesi);
		if (barkodMalzemesi.AkilliBarkod?.AlanVarMi(BarkodSablonAlaniVeriTuru.GirisIzlemeNumarasi) == true)
			bilgiler.GirisIzlemeNumarasi = barkodMalzemesi.AkilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.GirisIzlemeNumarasi);

		return barkodMalzemesi;
	}

	/// <summary>
	/// Copies smart barcode fields onto the line and the slip. Slip-level BelgeNo, OzelKod and
	/// Aciklama are overwritten by every scan that carries them.
	/// </summary>
	private void AkilliBarkodAlanlariniAta(AkilliBarkodOkuSonuc akilliBarkod, SatisIadeFisSatiri satir)
	{
		// BarkodIleMalzemeEkle has already refused a repeat-check number on this slip or in stored
		// slips.
		if (akilliBarkod.AlanVarMi(BarkodSablonAlaniVeriTuru.TekrarKontrolu))
		{
			// The repeat-check number is stored on the line with the current time;
			// BarkodIleMalzemeCikar later looks for it on this slip before allowing a removal.
			string tekrarKontrolNo = akilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.TekrarKontrolu);
			satir.Kontroller.Add(new SatisIadeFisSatiriKontrol
			{
				KontrolNo = tekrarKontrolNo,
				Tarih = DateTime.Now
			});
		}

		if (akilliBarkod.AlanVarMi(BarkodSablonAlaniVeriTuru.BelgeNo))
			_satisIadeFisi.BelgeNo = akilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.BelgeNo);

		if (akilliBarkod.AlanVarMi(BarkodSablonAlaniVeriTuru.OzelKod))
			_satisIadeFisi.OzelKod = akilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.OzelKod);

		if (akilliBarkod.AlanVarMi(BarkodSablonAlaniVeriTuru.FisAciklamasi))
			_satisIadeFisi.Aciklama = akilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.FisAciklamasi);

		if (akilliBarkod.AlanVarMi(BarkodSablonAlaniVeriTuru.SatirAciklamasi))
			satir.SatirAciklamasi = akilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.SatirAciklamasi);
	}

	/// <summary>
	/// Removes the same quantity for each id in order. The first id without a matching line throws,
	/// and removals already made stay in place.
	/// </summary>
	public List<SatisIadeFisSatiri> MalzemeCikar(IEnumerable<int> malzemeIdleri, double miktar, SatisIadeFisiManagerMalzemeCikarBilgiler bilgiler)
	{
		List<SatisIadeFisSatiri> list = [];
		foreach (int malzemeId in malzemeIdleri)
		{
			var item = MalzemeCikar(malzemeId, miktar, bilgiler);
			list.Add(item);
		}
		return list;
	}

	/// <summary>
	/// Takes miktar off one existing Malzeme line with the same material and variant, and throws
	/// when no such line exists or when Islem is neither Planlama nor Kontrol.
	/// </summary>
	public SatisIadeFisSatiri MalzemeCikar(int malzemeId, double miktar, SatisIadeFisiManagerMalzemeCikarBilgiler bilgiler)
	{
		VarsayilanParametreleriAyarla(malzemeId, bilgiler);
		// A zero VaryantId is treated as null, and the line searches below require an exact
		// variant match.
		var varyantId = bilgiler.VaryantId == 0 ? (int?)null : bilgiler.VaryantId;
		if (_satisIadeFisi.Islem == SatisIadeFisiIslem.Planlama)
		{
			// The first search prefers a line whose tracking entries match bilgiler; the second
			// drops that condition, so a line still qualifies on material, variant and remaining
			// planned quantity.
			var num = _satisIadeFisi.Satirlar.FindIndex((SatisIadeFisSatiri x) => x.Tur == SatisIadeFisSatiriTuru.Malzeme && x.UrunId == malzemeId && x.VaryantId == varyantId && x.PlanlamaMiktari > 0.0 && bilgiler.EslesiyorMu(x) && bilgiler.MalzemeIzlemeBilgileriEslesiyorMu(x.SeriLotlar));
			if (num < 0)
				num = _satisIadeFisi.Satirlar.FindIndex((SatisIadeFisSatiri x) => x.Tur == SatisIadeFisSatiriTuru.Malzeme && x.UrunId == malzemeId && x.VaryantId == varyantId && x.PlanlamaMiktari > 0.0 && bilgiler.EslesiyorMu(x));
			if (num >= 0)
			{
				SatisIadeFisSatiri satisIadeFisSatiri = _satisIadeFisi.Satirlar[num];
				// The quantity is converted from the requested unit into the line's unit through
				// the main unit before anything is subtracted.
				if (bilgiler.BirimId > 0 && satisIadeFisSatiri.BirimId != bilgiler.BirimId.Value)
				{
					var item = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(satisIadeFisSatiri.UrunId, bilgiler.BirimId.Value);
					var birimCarpani = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(satisIadeFisSatiri.UrunId, satisIadeFisSatiri.BirimId);
					var d = item.AnaBirimMiktariniHesapla(miktar);
					miktar = birimCarpani.AltBirimMiktariniHesapla(d);
				}
				// With tracking data, a single matching entry must hold at least miktar. The check
				// throws before the line quantity changes; quantities are not spread over several
				// entries.
				if (bilgiler.MalzemeIzlemeBilgileriVarMi() && satisIadeFisSatiri.SeriLotlar.Count > 0)
				{
					var item2 = satisIadeFisSatiri.SeriLotlar.FirstOrDefault(x => x.Miktar >= miktar && bilgiler.MalzemeIzlemeBilgileriEslesiyorMu(x));
					if (item2 == null)
						throw new InvalidOperationException("Malzeme izleme satırında yeterli malzeme bulunmuyor");
					item2.Miktar -= miktar;
				}
				// Planlama reduces only PlanlamaMiktari; the Kontrol branch below reduces only
				// Miktar.
				satisIadeFisSatiri.PlanlamaMiktari -= miktar;
				StokSatiriHesapla(num);
				return satisIadeFisSatiri;
			}
		}
		else if (_satisIadeFisi.Islem == SatisIadeFisiIslem.Kontrol)
		{
			// Same search and subtraction as the Planlama branch, but a line qualifies by having a
			// positive counted quantity.
			var num = _satisIadeFisi.Satirlar.FindIndex((SatisIadeFisSatiri x) => x.Tur == SatisIadeFisSatiriTuru.Malzeme && x.UrunId == malzemeId && x.VaryantId == varyantId && x.Miktar > 0.0 && bilgiler.EslesiyorMu(x) && bilgiler.MalzemeIzlemeBilgileriEslesiyorMu(x.SeriLotlar));
			if (num < 0)
				num = _satisIadeFisi.Satirlar.FindIndex((SatisIadeFisSatiri x) => x.Tur == SatisIadeFisSatiriTuru.Malzeme && x.UrunId == malzemeId && x.VaryantId == varyantId && x.Miktar > 0.0 && bilgiler.EslesiyorMu(x));
			if (num >= 0)
			{
				SatisIadeFisSatiri satisIadeFisSatiri2 = _satisIadeFisi.Satirlar[num];
				if (bilgiler.BirimId.GetValueOrDefault() > 0 && satisIadeFisSatiri2.BirimId != bilgiler.BirimId.GetValueOrDefault())
				{
					var item3 = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(satisIadeFisSatiri2.UrunId, bilgiler.BirimId.Value);
					var birimCarpani2 = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(satisIadeFisSatiri2.UrunId, satisIadeFisSatiri2.BirimId);
					var d2 = item3.AnaBirimMiktariniHesapla(miktar);
					miktar = birimCarpani2.AltBirimMiktariniHesapla(d2);
				}
				if (bilgiler.MalzemeIzlemeBilgileriVarMi() && satisIadeFisSatiri2.SeriLotlar.Count > 0)
				{
					var item4 = satisIadeFisSatiri2.SeriLotlar.FirstOrDefault(x => x.Miktar >= miktar && bilgiler.MalzemeIzlemeBilgileriEslesiyorMu(x));
					if (item4 == null)
						throw new InvalidOperationException("Malzeme izleme satırında yeterli malzeme bulunmuyor");
					item4.Miktar -= miktar;
				}
				satisIadeFisSatiri2.Miktar -= miktar;
				StokSatiriHesapla(num);
				return satisIadeFisSatiri2;
			}
		}
		throw new InvalidOperationException($"Malzemeye ait bir satır bulunamadı. Id: {malzemeId}");
	}

	/// <summary>
	/// Reverses BarkodIleMalzemeEkle. A smart barcode with a repeat-check number may be removed
	/// only if that number is already recorded on this slip, and the record is deleted afterwards.
	/// </summary>
	public SatisIadeFisSatiri BarkodIleMalzemeCikar(string barkod, double miktar, int? barkodSablonuId, SatisIadeFisiManagerMalzemeCikarBilgiler bilgiler)
	{
		var barkodMalzemesi = BarkodMalzemesiniBul(barkod, barkodSablonuId, bilgiler);

		if (barkodMalzemesi.AkilliBarkod?.AlanVarMi(BarkodSablonAlaniVeriTuru.TekrarKontrolu) == true &&
			!_satisIadeFisi.Satirlar.Any(x => x.Kontroller.Any(y => y.KontrolNo == barkodMalzemesi.AkilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.TekrarKontrolu))))
			throw new InvalidOperationException("Bu barkod daha önce okutuğu için işlem yapılamaz");

		// The removed quantity is scaled by the barcode's own quantity, just as when it was added.
		var satisIadeFisSatiri = MalzemeCikar(barkodMalzemesi.MalzemeId, miktar * barkodMalzemesi.Miktar, bilgiler);

		if (barkodMalzemesi.AkilliBarkod?.AlanVarMi(BarkodSablonAlaniVeriTuru.TekrarKontrolu) == true)
		{
			var tekrarKontrolNo = barkodMalzemesi.AkilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.TekrarKontrolu);
			// The record is removed only from the line MalzemeCikar returned.
			satisIadeFisSatiri.Kontroller.RemoveAll(x => x.KontrolNo == tekrarKontrolNo);
		}

		return satisIadeFisSatiri;
	}

	/// <summary>
	/// Switches a stock line between Malzeme and Promosyon while keeping the grouping of lines
	/// valid, then resets Oran and recomputes the line.
	/// </summary>
	public void SatirTuruDegistir(int index, SatisIadeFisSatiriTuru yeniTur)
	{
		if (index >= _satisIadeFisi.Satirlar.Count)
			throw new InvalidOperationException($"Satır bulunamadı. İndeks: {index}");
		SatisIadeFisSatiri satisIadeFisSatiri = _satisIadeFisi.Satirlar[index];
		if (!satisIadeFisSatiri.StokSatiriMi())
			throw new InvalidOperationException($"Yalnızca malzeme ve promosyon satırlarının türleri değiştirilebilir. İndeks: {index}");
		if (satisIadeFisSatiri.Tur == yeniTur)
			return;
		if (yeniTur != SatisIadeFisSatiriTuru.Malzeme && yeniTur != SatisIadeFisSatiriTuru.Promosyon)
			throw new InvalidOperationException($"Sadece malzeme veya promosyon satır türüne değiştirebilirsiniz. Yeni Satır Türü: {yeniTur}");
		// A promotion belongs to the Malzeme line above it, so the first line cannot become one,
		// and a Malzeme line that owns sub-lines cannot give them up.
		if (yeniTur == SatisIadeFisSatiriTuru.Promosyon)
		{
			if (index == 0)
				throw new InvalidOperationException("İlk satırın türü promosyon yapılamaz");
			if (MalzemeAltSatirlariniAl(index).Count > 0)
				throw new InvalidOperationException($"Alt satırı bulunan malzeme, promosyon olarak değiştirilemez. İndeks: {index}");
		}
		else if (yeniTur == SatisIadeFisSatiriTuru.Malzeme)
		{
			// Turning a line into Malzeme is refused when the next line is an ordinary non-Malzeme
			// line, which would then be grouped under this line.
			SatisIadeFisSatiri satisIadeFisSatiri2 = ((index + 1 < _satisIadeFisi.Satirlar.Count) ? _satisIadeFisi.Satirlar[index + 1] : null);
			if (satisIadeFisSatiri2 != null && !satisIadeFisSatiri2.FisAltSatiri && satisIadeFisSatiri2.Tur != SatisIadeFisSatiriTuru.Malzeme)
				throw new InvalidOperationException($"Bu satırdan sonra ana malzeme ait satırlar bulunduğu için türü değiştiremezsiniz. İndeks: {index}");
		}
		satisIadeFisSatiri.Tur = yeniTur;
		// Promotion lines carry a rate of 100 and Malzeme lines a rate of 0, the same values used
		// when new lines are created.
		satisIadeFisSatiri.Oran = ((yeniTur == SatisIadeFisSatiriTuru.Promosyon) ? 100.0 : 0.0);
		StokSatiriHesapla(index);
	}

	/// <summary>
	/// Deletes a stock line, together with its sub-lines when it is a Malzeme line, and renumbers
	/// the rest.
	/// </summary>
	public void SatirSil(int index)
	{
		if (index >= _satisIadeFisi.Satirlar.Count)
			throw new InvalidOperationException($"Satır bulunamadı. İndeks: {index}");
		if (!_satisIadeFisi.Satirlar[index].StokSatiriMi())
			throw new InvalidOperationException($"Satır türü 'Malzeme' veya 'Promosyon' olmalıdır. İndeks: {index}");
		int num = _satisIadeFisi.Satirlar[index].Tur == SatisIadeFisSatiriTuru.Malzeme ? MalzemeAltSatirlariniAl(index).Count() : 0;
		// Removing at the same index n + 1 times takes the line and its n following sub-lines,
		// because each removal pulls the next line into that position.
		for (int i = 0; i <= num; i++)
			_satisIadeFisi.Satirlar.RemoveAt(index);
		for (int i = index; i < _satisIadeFisi.Satirlar.Count; i++)
			_satisIadeFisi.Satirlar[i].SiraNo = (short)(i + 1);
		// Only slip-level discount amounts are refreshed here; FisToplamlariniHesapla is not
		// called.
		AltIndirimSatirlariniHesapla();
	}

	/// <summary>
	/// Moves a line to another unit of the same unit set and takes the unit's multipliers. Quantity
	/// and prices are kept as numbers, and nothing is recalculated.
	/// </summary>
	public void BirimDegistir(int index, int birimId)
	{
		if (index >= _satisIadeFisi.Satirlar.Count)
			throw new InvalidOperationException($"Satır bulunamadı. İndeks: {index}");
		SatisIadeFisSatiri satisIadeFisSatiri = _satisIadeFisi.Satirlar[index];
		var l_FFF_UNITSETL = _firmContext.UNITSETL.IdIleBul(birimId)
			?? throw new InvalidOperationException($"Birim bulunamadı. Id: {birimId}");
		if (satisIadeFisSatiri.BirimSetiId != l_FFF_UNITSETL.UNITSETREF)
			throw new InvalidOperationException($"Birim seti referansları uyuşmuyor. Satır Birim Seti Id: {satisIadeFisSatiri.BirimSetiId}. Birim Id: {birimId}");
		var birimCarpani = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(satisIadeFisSatiri.UrunId, birimId)
			?? throw new InvalidOperationException($"Birim çarpanları bilgisi bulunamadı. Malzeme Id: {satisIadeFisSatiri.UrunId}. Id: {birimId}");
		satisIadeFisSatiri.BirimId = l_FFF_UNITSETL.LOGICALREF;
		satisIadeFisSatiri.Birim = l_FFF_UNITSETL.CODE;
		satisIadeFisSatiri.Carpan1 = birimCarpani.Carpan1;
		satisIadeFisSatiri.Carpan2 = birimCarpani.Carpan2;
		// Tracking entries hold quantities in the old unit, so they are cleared.
		satisIadeFisSatiri.SeriLotlar?.Clear();
	}

	/// <summary>
	/// Sets the rate of a discount line. Every Malzeme line is then recomputed, because the new
	/// rate can change discounts spread onto any of them.
	/// </summary>
	public void OranDegistir(int index, double oran)
	{
		if (index >= _satisIadeFisi.Satirlar.Count)
			throw new InvalidOperationException($"Satır bulunamadı. İndeks: {index}");
		SatisIadeFisSatiri satisIadeFisSatiri = _satisIadeFisi.Satirlar[index];
		if (satisIadeFisSatiri.Tur != SatisIadeFisSatiriTuru.Indirim)
			throw new InvalidOperationException($"Satır türü İndirim olmalıdır. İndeks: {index}");
		satisIadeFisSatiri.Oran = oran;
		for (int i = 0; i < _satisIadeFisi.Satirlar.Count; i++)
		{
			if (_satisIadeFisi.Satirlar[i].Tur == SatisIadeFisSatiriTuru.Malzeme)
				StokSatiriHesapla(i);
		}
	}

	/// <summary>
	/// Sets the counted quantity on a stock line and recomputes it. PlanlamaMiktari is untouched
	/// even when Islem is Planlama.
	/// </summary>
	public void MiktarDegistir(int index, double miktar)
	{
		if (index >= _satisIadeFisi.Satirlar.Count)
			throw new InvalidOperationException($"Satır bulunamadı. İndeks: {index}");
		SatisIadeFisSatiri satisIadeFisSatiri = _satisIadeFisi.Satirlar[index];
		if (!satisIadeFisSatiri.StokSatiriMi())
			throw new InvalidOperationException($"Satır türü 'Malzeme' veya 'Promosyon' olmalıdır. İndeks: {index}");
		satisIadeFisSatiri.Miktar = miktar;
		// In Kontrol, a single tracking entry follows the new quantity. With several entries there
		// is no rule for splitting the change, so the call throws.
		if (_satisIadeFisi.Islem == SatisIadeFisiIslem.Kontrol)
		{
			if (satisIadeFisSatiri.SeriLotlar.Count == 1)
			{
				satisIadeFisSatiri.SeriLotlar[0].Miktar = miktar;
			}
			else if (satisIadeFisSatiri.SeriLotlar.Count > 1)
				throw new InvalidOperationException("Birden fazla malzeme takip bilgisi bulunan satır miktarı değişimi için Seri/Lot ekranını kullanınız.");
		}
		StokSatiriHesapla(index);
	}

	/// <summary>
	/// Sets the local unit price and derives the foreign price from the line's selected rate.
	/// Example: 250 at a rate of 25 gives 10, and a zero rate gives 0.
	/// </summary>
	public void BirimFiyatDegistir(int index, double birimFiyat)
	{
		if (index >= _satisIadeFisi.Satirlar.Count)
			throw new InvalidOperationException($"Satır bulunamadı. İndeks: {index}");
		SatisIadeFisSatiri satisIadeFisSatiri = _satisIadeFisi.Satirlar[index];
		if (!satisIadeFisSatiri.StokSatiriMi())
			throw new InvalidOperationException($"Satır türü 'Malzeme' veya 'Promosyon' olmalıdır. İndeks: {index}");
		satisIadeFisSatiri.BirimFiyat = birimFiyat;
		satisIadeFisSatiri.BirimFiyatDoviz = ((SatirDovizKuruDegeriAl(index) == 0.0) ? 0.0 : (birimFiyat / SatirDovizKuruDegeriAl(index)));
		StokSatiriHesapla(index);
	}

	/// <summary>
	/// The reverse of BirimFiyatDegistir: the local price is foreign times rate. Example: 10 at 25
	/// gives 250, and a zero rate gives a local price of 0.
	/// </summary>
	public void BirimFiyatDovizDegistir(int index, double birimFiyatDoviz)
	{
		if (index >= _satisIadeFisi.Satirlar.Count)
			throw new InvalidOperationException($"Satır bulunamadı. İndeks: {index}");
		SatisIadeFisSatiri satisIadeFisSatiri = _satisIadeFisi.Satirlar[index];
		if (!satisIadeFisSatiri.StokSatiriMi())
			throw new InvalidOperationException($"Satır türü 'Malzeme' veya 'Promosyon' olmalıdır. İndeks: {index}");
		satisIadeFisSatiri.BirimFiyat = birimFiyatDoviz * SatirDovizKuruDegeriAl(index);
		satisIadeFisSatiri.BirimFiyatDoviz = birimFiyatDoviz;
		StokSatiriHesapla(index);
	}

	/// <summary>
	/// Changes the VAT rate of a stock line; the recompute updates its VAT amounts and the slip
	/// totals.
	/// </summary>
	public void KdvOraniDegistir(int index, double kdvOrani)
	{
		if (index >= _satisIadeFisi.Satirlar.Count)
			throw new InvalidOperationException($"Satır bulunamadı. İndeks: {index}");
		SatisIadeFisSatiri satisIadeFisSatiri = _satisIadeFisi.Satirlar[index];
		if (!satisIadeFisSatiri.StokSatiriMi())
			throw new InvalidOperationException($"Satır türü 'Malzeme' veya 'Promosyon' olmalıdır. İndeks: {index}");
		satisIadeFisSatiri.KdvOrani = kdvOrani;
		StokSatiriHesapla(index);
	}

	/// <summary>
	/// Recomputes the amounts for one line and then the slip-level discounts and totals, so a
	/// single call leaves the whole slip consistent for a change to that line.
	/// </summary>
	public void StokSatiriHesapla(int index)
	{
		if (index >= _satisIadeFisi.Satirlar.Count)
			throw new InvalidOperationException($"Satır bulunamadı. İndeks: {index}");
		SatisIadeFisSatiri satisIadeFisSatiri = _satisIadeFisi.Satirlar[index];
		satisIadeFisSatiri.Tutar = satisIadeFisSatiri.BirimFiyat * satisIadeFisSatiri.Miktar;
		satisIadeFisSatiri.TutarDoviz = Math.Round(satisIadeFisSatiri.BirimFiyatDoviz * satisIadeFisSatiri.Miktar, 2);
		// For PerakendeSatis, Tutar is treated as VAT-inclusive and reduced to its net. Example:
		// Tutar 118 at 18 percent gives 100; other slip types use Tutar as it is.
		double num = ((_satisIadeFisi.Tur == SatisIadeFisiTur.PerakendeSatis) ? (satisIadeFisSatiri.Tutar / (1.0 + satisIadeFisSatiri.KdvOrani / 100.0)) : satisIadeFisSatiri.Tutar);
		satisIadeFisSatiri.DagitilanIndirimTutari = 0.0;
		// Only Malzeme lines receive discounts, so promotion lines end with a distributed discount
		// of 0.
		if (satisIadeFisSatiri.Tur == SatisIadeFisSatiriTuru.Malzeme)
		{
			// The walk skips promotion lines and stops at the first line that is not a line
			// discount or is slip-level, so it covers only this line's own discounts.
			for (int i = index + 1; i < _satisIadeFisi.Satirlar.Count; i++)
			{
				SatisIadeFisSatiri satisIadeFisSatiri2 = _satisIadeFisi.Satirlar[i];
				if (satisIadeFisSatiri2.Tur == SatisIadeFisSatiriTuru.Promosyon)
					continue;
				if (satisIadeFisSatiri2.Tur != SatisIadeFisSatiriTuru.Indirim || satisIadeFisSatiri2.FisAltSatiri)
					break;
				// Discounts cascade. Example: a base of 100 with 10 and 5 percent gives 10.00 and
				// then 4.50 on the remaining 90, for 14.50 in total.
				satisIadeFisSatiri2.Tutar = Math.Round((num - satisIadeFisSatiri.DagitilanIndirimTutari) * satisIadeFisSatiri2.Oran / 100.0, 2);
				satisIadeFisSatiri.DagitilanIndirimTutari += satisIadeFisSatiri2.Tutar;
			}

			// Each slip-level line's rate is applied to what is left after the earlier discounts.
			// Continuing the example, 2 percent of 85.50 adds 1.71, for 16.21.
			foreach (SatisIadeFisSatiri item in _satisIadeFisi.Satirlar.Where(x => x.FisAltSatiri))
			{
				double num2 = Math.Round((num - satisIadeFisSatiri.DagitilanIndirimTutari) * item.Oran / 100.0, 2);
				satisIadeFisSatiri.DagitilanIndirimTutari += num2;
			}
		}
		// The distributed discount is used as both the distributed cost and the deduction for the
		// net amount, which is also the VAT base.
		satisIadeFisSatiri.DagitilanMaliyetTutari = satisIadeFisSatiri.DagitilanIndirimTutari;
		satisIadeFisSatiri.NetTutar = num - satisIadeFisSatiri.DagitilanMaliyetTutari;
		// A zero rate gives a foreign net of 0, and the foreign VAT below follows from it.
		satisIadeFisSatiri.NetTutarDoviz = ((SatirDovizKuruDegeriAl(index) == 0.0) ? 0.0 : Math.Round(satisIadeFisSatiri.NetTutar / SatirDovizKuruDegeriAl(index), 2));
		satisIadeFisSatiri.KdvMatrahi = satisIadeFisSatiri.NetTutar;
		satisIadeFisSatiri.KdvMatrahiDoviz = satisIadeFisSatiri.NetTutarDoviz;
		satisIadeFisSatiri.KdvTutari = Math.Round(satisIadeFisSatiri.KdvMatrahi * satisIadeFisSatiri.KdvOrani / 100.0, 2);
		satisIadeFisSatiri.KdvTutariDoviz = Math.Round(satisIadeFisSatiri.KdvMatrahiDoviz * satisIadeFisSatiri.KdvOrani / 100.0, 2);
		// Slip-level discount amounts depend on every line's Tutar, so they are refreshed before
		// the totals that add them up.
		AltIndirimSatirlariniHesapla();
		FisToplamlariniHesapla();
	}

	/// <summary>
	/// Recomputes each slip-level line's amount as its rate of the running total, taken in list
	/// order.
	/// </summary>
	private void AltIndirimSatirlariniHesapla()
	{
		// Ordinary lines count with line discounts subtracted and promotions left out. Example:
		// 200 + 100 - 30 = 270, then 10 percent gives 27 and 5 percent of 243 gives 12.15.
		var toplamTutar = _satisIadeFisi.Satirlar.Where(x => !x.FisAltSatiri && x.Tur != SatisIadeFisSatiriTuru.Promosyon).Sum(x => x.Tutar * ((x.Tur == SatisIadeFisSatiriTuru.Indirim) ? (-1) : 1));
		foreach (var item in _satisIadeFisi.Satirlar.Where(x => x.FisAltSatiri))
		{
			item.Tutar = Math.Round(toplamTutar * item.Oran / 100.0, 2);
			toplamTutar -= item.Tutar;
		}
	}

	/// <summary>
	/// Rebuilds the slip totals from the current line values without recomputing any line, so line
	/// amounts must already be up to date.
	/// </summary>
	public void FisToplamlariniHesapla()
	{
		// Gross amounts add up stock lines only, and for PerakendeSatis they strip VAT in the same
		// way as StokSatiriHesapla.
		_satisIadeFisi.BrutTutar = _satisIadeFisi.Satirlar.Where(x => x.StokSatiriMi()).Sum(x => (_satisIadeFisi.Tur == SatisIadeFisiTur.PerakendeSatis) ? (x.Tutar / (1.0 + x.KdvOrani / 100.0)) : x.Tutar);
		_satisIadeFisi.BrutTutarDoviz = _satisIadeFisi.Satirlar.Where(x => x.StokSatiriMi()).Sum(x => (_satisIadeFisi.Tur == SatisIadeFisiTur.PerakendeSatis) ? (x.TutarDoviz / (1.0 + x.KdvOrani / 100.0)) : x.TutarDoviz);
		// Total discount is the discounts spread onto lines plus the amounts of promotion lines;
		// slip-level lines are totalled separately in ToplamEkIndirim.
		_satisIadeFisi.ToplamIndirim = _satisIadeFisi.Satirlar.Sum(x => x.DagitilanIndirimTutari) + _satisIadeFisi.Satirlar.Where(x => x.Tur == SatisIadeFisSatiriTuru.Promosyon).Sum(x => x.Tutar);
		_satisIadeFisi.ToplamEkIndirim = _satisIadeFisi.Satirlar.Where(x => x.FisAltSatiri).Sum(x => x.Tutar);
		_satisIadeFisi.ToplamIndirimDoviz = 0.0;
		int i;
		// Promotion lines add their foreign amount directly; other lines convert their distributed
		// discount at their own rate, add nothing when that rate is 0, and the sum is rounded once
		// at the end.
		for (i = 0; i < _satisIadeFisi.Satirlar.Count; i++)
		{
			SatisIadeFisSatiri satisIadeFisSatiri = _satisIadeFisi.Satirlar[i];
			double num = SatirDovizKuruDegeriAl(i);
			if (satisIadeFisSatiri.Tur == SatisIadeFisSatiriTuru.Promosyon)
			{
				_satisIadeFisi.ToplamIndirimDoviz += satisIadeFisSatiri.TutarDoviz;
				continue;
			}
			_satisIadeFisi.ToplamIndirimDoviz += ((num == 0.0) ? 0.0 : (satisIadeFisSatiri.DagitilanIndirimTutari / num));
		}
		_satisIadeFisi.ToplamIndirimDoviz = Math.Round(_satisIadeFisi.ToplamIndirimDoviz, 2);
		// VAT, net and grand totals count Malzeme lines only, whose NetTutar already has line and
		// slip-level discounts taken off.
		_satisIadeFisi.ToplamKdv = _satisIadeFisi.Satirlar.Where(x => x.Tur == SatisIadeFisSatiriTuru.Malzeme).Sum(x => x.KdvTutari);
		_satisIadeFisi.ToplamKdvDoviz = _satisIadeFisi.Satirlar.Where(x => x.Tur == SatisIadeFisSatiriTuru.Malzeme).Sum(x => x.KdvTutariDoviz);
		_satisIadeFisi.ToplamTutar = _satisIadeFisi.Satirlar.Where(x => x.Tur == SatisIadeFisSatiriTuru.Malzeme).Sum(x => x.NetTutar);
		_satisIadeFisi.NetTutar = _satisIadeFisi.Satirlar.Where(x => x.Tur == SatisIadeFisSatiriTuru.Malzeme).Sum(x => x.NetTutar + x.KdvTutari);
		_satisIadeFisi.NetTutarDoviz = _satisIadeFisi.Satirlar.Where(x => x.Tur == SatisIadeFisSatiriTuru.Malzeme).Sum(x => x.NetTutarDoviz + x.KdvTutariDoviz);
	}

	/// <summary>
	/// Recomputes every stock line and then the slip totals; currency changes use it because rates
	/// affect every line.
	/// </summary>
	public void Hesapla()
	{
		for (int i = 0; i < _satisIadeFisi.Satirlar.Count; i++)
		{
			if (_satisIadeFisi.Satirlar[i].StokSatiriMi())
				StokSatiriHesapla(i);
		}
		// StokSatiriHesapla already refreshes totals, but this call still runs when the slip has
		// no stock lines, so an empty slip gets zero totals.
		FisToplamlariniHesapla();
	}

	/// <summary>
	/// Builds or refreshes a goods-in tracking movement for each serial/lot entry from the slip
	/// header, the owning line and the entry itself.
	/// </summary>
	public void MalzemeIzlemeHareketiBilgileriniDoldur()
	{
		foreach (var satir in _satisIadeFisi.Satirlar)
		{
			foreach (var item in satir.SeriLotlar)
			{
				// An existing movement object is reused and overwritten, so calling this again
				// after edits brings the movements up to date.
				item.MalzemeIzlemeHareketi ??= new MalzemeIzlemeHareketi();
				item.MalzemeIzlemeHareketi.ERPVeritabani = _satisIadeFisi.ERPVeritabani;
				item.MalzemeIzlemeHareketi.FirmaNo = _satisIadeFisi.FirmaNo;
				item.MalzemeIzlemeHareketi.DonemNo = _satisIadeFisi.DonemNo;
				// Every serial/lot entry on a sales return is written as a Giris (goods in) movement
				// dated with the slip date.
				item.MalzemeIzlemeHareketi.Tur = MalzemeIzlemeHareketiTuru.Giris;
				item.MalzemeIzlemeHareketi.Tarih = _satisIadeFisi.FisTarihi;
				item.MalzemeIzlemeHareketi.MalzemeId = item.MalzemeId;
				item.MalzemeIzlemeHareketi.VaryantId = satir.VaryantId;
				item.MalzemeIzlemeHareketi.SeriLotId = item.SeriLotId;
				item.MalzemeIzlemeHareketi.SeriLotTuru = item.SeriLotTuru;
				item.MalzemeIzlemeHareketi.SeriLotKodu = item.SeriLotKodu;
				item.MalzemeIzlemeHareketi.ERPStokYeriId = item.ERPStokYeriId;
				item.MalzemeIzlemeHareketi.ERPStokYeriKodu = item.ERPStokYeriKodu;
				item.MalzemeIzlemeHareketi.SELNOTIAStokYeriId = item.SELNOTIAStokYeriId;
				item.MalzemeIzlemeHareketi.IzlemeNumarasi = item.GirisIzlemeNumarasi;
				item.MalzemeIzlemeHareketi.BirimId = item.BirimId;
				item.MalzemeIzlemeHareketi.Miktar = item.Miktar;
				// The main-unit quantity is derived from the owning line's multipliers. Example:
				// 24 with Carpan1 12 and Carpan2 1 gives 2.
				item.MalzemeIzlemeHareketi.AnaBirimMiktari = item.Miktar / satir.Carpan1 * satir.Carpan2;
				item.MalzemeIzlemeHareketi.Carpan1 = satir.Carpan1;
				item.MalzemeIzlemeHareketi.Carpan2 = satir.Carpan2;
				item.MalzemeIzlemeHareketi.AmbarNo = satir.AmbarNo;
				item.MalzemeIzlemeHareketi.SonKullanmaTarihi = item.SonKullanmaTarihi;
			}
		}
	}

	/// <summary>
	/// Returns the same slip instance the constructor received, so edits made through this manager
	/// are already on it.
	/// </summary>
	public SatisIadeFisi Get() => _satisIadeFisi;
}
