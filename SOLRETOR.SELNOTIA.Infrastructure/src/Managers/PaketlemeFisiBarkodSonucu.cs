using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Storage;
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;

namespace SOLRETOR.SELNOTIA.Infrastructure.Managers
{
	/// <summary>
	/// Holds the box, pallet, SELNOTIA stock location and slip line found by a barcode scan; any of
	/// them may stay unset.
	/// </summary>
	public class PaketlemeFisiBarkodSonucu
	{
		public Koli Koli{get;set;}
		public Palet Palet{get;set;}
		public StokYeri SELNOTIAStokYeri{get;set;}
		public PaketlemeFisSatiri Satir{get;set;}

		public PaketlemeFisiBarkodSonucu()
		{
		}
	}
}
