/*
 * Pairs an UretimDTO Taslak, which is null by default, with a MaliyetlerSorulsun flag.
 */
using SOLRETOR.VELNONIX.ApplicationCore.DTO;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class UretimTaslakTarihSonucu
    {
        public UretimDTO Taslak { get; set; }
        public bool MaliyetlerSorulsun { get; set; }
    }
}
