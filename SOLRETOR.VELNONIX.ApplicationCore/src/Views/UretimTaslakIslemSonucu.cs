/*
 * Pairs an UretimDTO Taslak, which starts null, with one Uyari string that starts empty.
 */
using SOLRETOR.VELNONIX.ApplicationCore.DTO;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class UretimTaslakIslemSonucu
    {
        public UretimDTO Taslak { get; set; }
        public string Uyari { get; set; }

        public UretimTaslakIslemSonucu()
        {
            Uyari = string.Empty;
        }
    }
}
