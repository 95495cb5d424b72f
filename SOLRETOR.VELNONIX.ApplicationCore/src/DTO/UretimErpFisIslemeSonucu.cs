/*
 * Reports the result for one production record. HataVarMi is derived from Hata, so an empty or
 * whitespace-only Hata counts as no error.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    public class UretimErpFisIslemeSonucu
    {
        public int UretimId { get; set; }
        public string UretimNo { get; set; }
        public bool Islendi { get; set; }
        public string Hata { get; set; }
        public bool HataVarMi => !string.IsNullOrWhiteSpace(Hata);

        public UretimErpFisIslemeSonucu()
        {
            UretimNo = string.Empty;
            Hata = string.Empty;
        }
    }
}
