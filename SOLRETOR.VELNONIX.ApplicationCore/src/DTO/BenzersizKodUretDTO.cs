/*
 * Carries two optional ids, MamulBilesenId and UretimMamulId, together with Barkod, SeriLotKodu, a
 * quantity and a Kalici flag; the constructor makes both strings empty rather than null.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
    {
    public class BenzersizKodUretDTO
        {
        public int? MamulBilesenId { get; set; }
        public int? UretimMamulId { get; set; }
        public string Barkod { get; set; }
        public string SeriLotKodu { get; set; }
        public double Miktar { get; set; }
        public bool Kalici { get; set; }

        public BenzersizKodUretDTO()
            {
            Barkod = string.Empty;
            SeriLotKodu = string.Empty;
            }
        }
    }
