using SOLRETOR.Logo.Views;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Managers
{
	public class PaketlemeFisiManagerMalzemeBilgiler
	{
		public bool YeniSatirOlustur {get;set;}
		public int? VaryantId{get;set;}
		public int? BirimId { get; set; }
		public int? SeriLotId {get;set;}
		public int? ERPStokYeriId{get;set;}
		public int? SELNOTIAStokYeriId{get;set;}
		public string MalzemeIzlemeNumarasi{get;set;}
		public int? KoliId{get;set;}
		public int? PaletId {get;set;}

		public PaketlemeFisiManagerMalzemeBilgiler()
		{
			// Starts empty so tracking numbers compare as strings and never as null.
			MalzemeIzlemeNumarasi = string.Empty;
		}
		
		public bool IzlemeEslesiyorMu(PaketlemeFisSatiriIzleme izleme, SeriLotGirisHareketi? girisHareketi)
		{
			// A null SeriLotId or ERPStokYeriId is compared as zero, but a null KoliId, PaletId or
			// SELNOTIAStokYeriId must match null exactly. With an entry movement, its Id replaces the
			// ERP stock location check.
			if((izleme.KoliId == KoliId && izleme.PaletId == PaletId && izleme.SeriLotId == SeriLotId.GetValueOrDefault() && izleme.IzlemeNumarasi == MalzemeIzlemeNumarasi
			&& izleme.SELNOTIAStokYeriId == SELNOTIAStokYeriId) && (girisHareketi == null ? izleme.ERPStokYeriId == ERPStokYeriId.GetValueOrDefault() : izleme.KaynakSeriLotHareketiErpId == girisHareketi.Id))
				return true;
			return false;
		}
	}
}
