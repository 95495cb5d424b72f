/*
 * Holds optional criteria for matching SatinAlmaIadeFisSatiri lines and their
 * SatinAlmaIadeFisSatiriSeriLot rows. In line matching, a null SatirTuru or a blank string
 * criterion acts as a wildcard, but VaryantId is always compared. The list overload of
 * MalzemeIzlemeBilgileriEslesiyorMu first calls MalzemeIzlemeBilgileriVarMi. If no tracking
 * criterion is set, any list matches; otherwise at least one row must satisfy every set criterion.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Managers {

	public class SatinAlmaIadeFisiManagerMalzemeCikarBilgiler : IBarkodMalzemeBilgileri {
		
		public SatinAlmaIadeFisSatiriTuru? SatirTuru { get; set; }

		public int? VaryantId { get; set; }

		public int? BirimId { get; set; }

		public string? HareketOzelKodu { get; set; }

		public string? HareketOzelKodu2 { get; set; }

		public string? CikisIzlemeNumarasi { get; set; }

		public int? SeriLotId { get; set; }

		public int? ERPStokYeriId { get; set; }

		public int? SELNOTIAStokYeriId { get; set; }

		public string? MalzemeIzlemeNumarasi { get; set; }

		public SatinAlmaIadeFisiManagerMalzemeCikarBilgiler() {
			// Empty strings count as "no filter" in the IsNullOrWhiteSpace checks, just as null
			// does.
			HareketOzelKodu = string.Empty;
			HareketOzelKodu2 = string.Empty;
			CikisIzlemeNumarasi = string.Empty;
			MalzemeIzlemeNumarasi = string.Empty;
		}

		public bool SatirBilgileriEslesiyorMu(SatinAlmaIadeFisSatiri satir) {

			//Satirturu
			if (SatirTuru != null && satir.Tur != SatirTuru) {
				return false;
			}

			//VaryantId
			if ((satir.VaryantId ?? 0) != (VaryantId ?? 0)) {
				return false;
			}

			//HareketOzelKodu
			if (!string.IsNullOrWhiteSpace(HareketOzelKodu) && satir.HareketOzelKodu != HareketOzelKodu)  {
				return false;
			}

			//HareketOzelKodu2
			if (!string.IsNullOrWhiteSpace(HareketOzelKodu2) && satir.HareketOzelKodu2 != HareketOzelKodu2) {
				return false;
			}

			//CikisIzlemeNumarasi
			if (!string.IsNullOrWhiteSpace(CikisIzlemeNumarasi) && satir.CikisIzlemeNumarasi != CikisIzlemeNumarasi) {
				return false;
			}

			return true;
		}

		public bool MalzemeIzlemeBilgileriVarMi() {
			// Any id at or below zero, or an empty tracking number, counts as absent here.
			if ((SeriLotId ?? 0) <= 0 && string.IsNullOrEmpty(MalzemeIzlemeNumarasi) && (ERPStokYeriId ?? 0) <= 0 && (SELNOTIAStokYeriId ?? 0)<=0) {
				return false;
			}

			return true;
		}

		public bool MalzemeIzlemeBilgileriEslesiyorMu(SatinAlmaIadeFisSatiriSeriLot seriLotSatiri) {
			bool digerKontrollerSonucu = string.IsNullOrEmpty(MalzemeIzlemeNumarasi) ||  seriLotSatiri.CikisIzlemeNumarasi == MalzemeIzlemeNumarasi;
			bool digerKontrollerSonucu2 = (ERPStokYeriId ?? 0) == 0 || seriLotSatiri.ERPStokYeriId == ERPStokYeriId;
			bool digerKontrollerSonucu3 = ((SELNOTIAStokYeriId ?? 0) == 0 || (seriLotSatiri.SELNOTIAStokYeriId ?? 0) == SELNOTIAStokYeriId);

			// A criterion that is null or 0 matches any row; a set criterion must be equal.
			return ((SeriLotId ?? 0 ) == 0 || SeriLotId == seriLotSatiri.SeriLotId) && digerKontrollerSonucu && digerKontrollerSonucu2 && digerKontrollerSonucu3;
		}

		public bool MalzemeIzlemeBilgileriEslesiyorMu(List<SatinAlmaIadeFisSatiriSeriLot> seriLotlar) {
			if (!MalzemeIzlemeBilgileriVarMi()) {
				// With no criteria this returns true even for an empty list. Otherwise an empty
				// list makes Any return false.
				return true;
			}

			return seriLotlar.Any(MalzemeIzlemeBilgileriEslesiyorMu);
		}


	}
}
