/*
 * Carries a quality control form definition with its description, active flag and fields; the
 * field list starts empty rather than null.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.DTO
{
    public class KaliteKontrolFormuDto
    {
        public int Id { get; set; }
        public string Aciklama { get; set; }
        public bool Aktif { get; set; }
        public List<KaliteKontrolFormAlaniDto> Alanlar { get; set; }

        public KaliteKontrolFormuDto()
        {
            Aciklama = string.Empty;
            Alanlar = [];
        }
    }
}
