/*
 * Holds a UretimOlusturmaTuru kind, three ids, an UretimDTO and an Inceleme flag; with no
 * constructor, the ids start at zero and the DTO starts null.
 */
using SOLRETOR.VELNONIX.ApplicationCore.DTO;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class UretimOlusturmaBilgileri
    {
        public UretimOlusturmaTuru Tur { get; set; }
        public int UretimId { get; set; }
        public int ReceteId { get; set; }
        public int TeklifId { get; set; }
        public UretimDTO OlusacakUretimDTO { get; set; }
        public bool Inceleme { get; set; }
    }
}
