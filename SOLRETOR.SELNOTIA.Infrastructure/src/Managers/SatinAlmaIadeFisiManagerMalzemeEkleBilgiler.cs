/*
 * Inherits every matching criterion and adds one boolean flag, YeniSatirOlustur.
 */
namespace SOLRETOR.SELNOTIA.Infrastructure.Managers {
	public class SatinAlmaIadeFisiManagerMalzemeEkleBilgiler : SatinAlmaIadeFisiManagerMalzemeCikarBilgiler {

		public bool YeniSatirOlustur { get; set; }

	}
}
