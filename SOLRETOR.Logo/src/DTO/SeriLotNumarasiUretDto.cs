/*
 * Holds MalzemeId, BaslangicNo, Aciklama, GrupLotNo and Adet. The constructor sets the three
 * strings to empty so none starts as null, while the ints default to zero.
 */
namespace SOLRETOR.Logo.DTO
{
    public class SeriLotNumarasiUretDto
    {
        public int MalzemeId { get; set; }
        public string BaslangicNo { get; set; }
        public string Aciklama { get; set; }

        /// <summary>
        /// Seri/Lot Grubu
        /// </summary>
        public string GrupLotNo { get; set; }
        public int Adet { get; set; }

        public SeriLotNumarasiUretDto()
        {
            BaslangicNo = string.Empty;
            Aciklama = string.Empty;
            GrupLotNo = string.Empty;
        }
    }
}
