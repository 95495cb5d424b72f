/*
 * Converts a production order and its finished-product and consumption lists into transfer
 * objects. The order-level method copies the header and passes each element of both lists to the
 * two line-level methods, collecting the results into new lists. Every method throws
 * ArgumentNullException on null input, so one null element in either list aborts the whole
 * conversion. Several targets differ in name from their sources, such as MBRSET to BirimSeti,
 * UretimAmbarNo to AmbarNo, OzelKod1 to OzelKod and MiktarOran to MIKORAN.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Converters;

/// <summary>
/// Maps a shop-floor production order from VELNONIX into the SELNOTIA transfer shape, field by field, with
/// no computed values.
/// </summary>
public class VELNONIXUretimSELNOTIAUretim
{

	public static UretimDto UretimOlustur(Uretim uretim)
	{
		// This check covers only the order itself. A null Mamuller or Sarflar collection still
		// fails inside Select with ArgumentNullException.
		ArgumentNullException.ThrowIfNull(uretim);

		// The product and consumption lists are fully built while this object is being created.
		// Later changes to the source lists do not reach the transfer object.
		var uretimSELNOTIA = new UretimDto
		{
			Id = uretim.Id,
			Durum = uretim.Durum,

			UretimNo = uretim.UretimNo,
			BelgeNo = uretim.BelgeNo,
			UretimAciklamasi = uretim.UretimAciklamasi,
			UretimAciklamasi2 = uretim.UretimAciklamasi2,
			UretimAciklamasi3 = uretim.UretimAciklamasi3,
			UretimAciklamasi4 = uretim.UretimAciklamasi4,

			KayitTarihi = uretim.KayitTarihi,

			BaslangicTarihi = uretim.BaslangicTarihi,
			BaslangicSaati = uretim.BaslangicSaati,
			BitisTarihi = uretim.BitisTarihi,
			BitisSaati = uretim.BitisSaati,
			TerminTarihi = uretim.TerminTarihi,

			ReceteId = uretim.ReceteId,
			ReceteKodu = uretim.ReceteKodu,
			ReceteAciklamasi = uretim.ReceteAciklamasi,
			BirimSeti = uretim.MBRSET,
			Birim = uretim.MBIRIM,

			Fiyat = uretim.MFIYAT,

			IsyeriNo = uretim.IsyeriNo,
			Isyeri = uretim.Isyeri,

			SarfFireAmbari = uretim.SarfFireAmbari,

			AmbarNo = uretim.UretimAmbarNo,
			UretimAmbari = uretim.UretimAmbari,

			Miktar = uretim.Miktar,

			SiparisNo = uretim.SiparisNo,
			CariKod = uretim.CariKod,
			CariUnvan = uretim.CariUnvan,

			DovizTuru = uretim.DovizTuru,
			DovizKuru = uretim.DovizKuru,

			OzelKod = uretim.OzelKod1,
			OzelKod2 = uretim.OzelKod2,
			OzelKod3 = uretim.OzelKod3,
			HareketOzelKod = uretim.HareketOzelKodu,

			Mamuller = [.. uretim.Mamuller.Select(UretimMamulOlustur)],
			Sarflar = [.. uretim.Sarflar.Select(UretimSarfOlustur)],
		};

		return uretimSELNOTIA;
	}

	/// <summary>
	/// Values that could be derived from one another, such as TamamlananOran from Miktar and
	/// TamamlananMiktar, are copied as given. This method does not check that they agree.
	/// </summary>
	public static UretimMamulDto UretimMamulOlustur(UretimMamul uretimMamul)
	{
		ArgumentNullException.ThrowIfNull(uretimMamul);

		var urunSELNOTIA = new UretimMamulDto
		{
			Id = uretimMamul.Id,
			Tur = uretimMamul.Tur,

			UretimId = uretimMamul.UretimId,
			Durum = uretimMamul.Durum,

			MamulERPId = uretimMamul.MamulERPId,
			MamulKodu = uretimMamul.MamulKodu,
			MamulAciklamasi = uretimMamul.MamulAciklamasi,
			MamulAciklamasi2 = uretimMamul.MamulAciklamasi2,
			MamulAciklamasi3 = uretimMamul.MamulAciklamasi3,

			Carpan1 = uretimMamul.Carpan1,
			Carpan2 = uretimMamul.Carpan2,

			MalzemeIzlemeTuru = uretimMamul.MalzemeIzlemeTuru,
			MalzemeTuru = uretimMamul.MalzemeTuru,

			BirimSetiId = uretimMamul.BirimSetiId,
			BirimId = uretimMamul.BirimId,
			Birim = uretimMamul.Birim,

			Miktar = uretimMamul.Miktar,
			TamamlananMiktar = uretimMamul.TamamlananMiktar,
			TamamlananOran = uretimMamul.TamamlananOran,

			Maliyet = uretimMamul.Maliyet,
			MaliyetDoviz = uretimMamul.MaliyetDoviz,
			MaliyetDagitimOrani = uretimMamul.MaliyetDagitimOrani,
			MIKORAN = uretimMamul.MiktarOran,
			EkMaliyet = uretimMamul.EkMaliyet,

			DovizKuru = uretimMamul.DovizKuru,
			DovizTuru = uretimMamul.DovizTuru,

			Ambar = uretimMamul.Ambar,
			EkAciklama = uretimMamul.EkAciklama,

			ERPHareketOzelKodu = uretimMamul.ERPHareketOzelKodu,
			ERPHareketOzelKodu2 = uretimMamul.ERPHareketOzelKodu2,

			VaryantKodu = uretimMamul.VaryantKodu,
			VaryantAdi = uretimMamul.VaryantAdi,
			RotaTamamlamaZorunlulugu = uretimMamul.RotaTamamlamaZorunlulugu,

		};

		return urunSELNOTIA;
	}

	/// <summary>
	/// Scrap quantity and total cost are copied as stored, not recalculated from FireOrani, Miktar
	/// or BirimMaliyet. DovizTarihi and HareketOzelKodId are carried only on consumption lines.
	/// </summary>
	public static UretimSarfDto UretimSarfOlustur(UretimSarf uretimSarf)
	{
		ArgumentNullException.ThrowIfNull(uretimSarf);

		// This method, like UretimMamulOlustur, is public and static, so it can also convert a
		// single consumption line outside an order.
		var urunSELNOTIA = new UretimSarfDto
		{
			Id = uretimSarf.Id,

			UretimId = uretimSarf.UretimId,
			SiraNo = uretimSarf.SiraNo,
			Tur = uretimSarf.Tur,

			SarfERPId = uretimSarf.SarfERPId,

			SarfKodu = uretimSarf.SarfKodu,
			SarfAciklamasi = uretimSarf.SarfAciklamasi,
			SarfAciklamasi2 = uretimSarf.SarfAciklamasi2,
			SarfAciklamasi3 = uretimSarf.SarfAciklamasi3,

			MalzemeIzlemeTuru = uretimSarf.MalzemeIzlemeTuru,
			MalzemeTuru = uretimSarf.MalzemeTuru,

			Carpan1 = uretimSarf.Carpan1,
			Carpan2 = uretimSarf.Carpan2,

			BirimSetiId = uretimSarf.BirimSetiId,
			BirimId = uretimSarf.BirimId,
			Birim = uretimSarf.Birim,

			Miktar = uretimSarf.Miktar,
			FireOrani = uretimSarf.FireOrani,
			FireMiktari = uretimSarf.FireMiktari,

			BirimMaliyet = uretimSarf.BirimMaliyet,
			BirimMaliyetDoviz = uretimSarf.BirimMaliyetDoviz,
			Maliyet = uretimSarf.Maliyet,
			MaliyetDoviz = uretimSarf.MaliyetDoviz,

			DovizTuru = uretimSarf.DovizTuru,
			DovizTarihi = uretimSarf.DovizTarihi,
			DovizKuru = uretimSarf.DovizKuru,

			HareketOzelKodId = uretimSarf.HareketOzelKodId,

			Ambar = uretimSarf.Ambar,
			EkAciklama = uretimSarf.EkAciklama,

			ERPHareketOzelKodu = uretimSarf.ERPHareketOzelKodu,
			ERPHareketOzelKodu2 = uretimSarf.ERPHareketOzelKodu2,

			VaryantKodu = uretimSarf.VaryantKodu,
			VaryantAdi = uretimSarf.VaryantAdi,
		};

		return urunSELNOTIA;
	}

}
