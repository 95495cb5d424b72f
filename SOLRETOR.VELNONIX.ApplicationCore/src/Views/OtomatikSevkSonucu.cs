/*
 * Result holder for a GUID string, a bool flag and a message; both strings start empty instead of
 * null and the flag starts false.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class OtomatikSevkSonucu
    {
        public OtomatikSevkSonucu()
        {
            FisGuid = string.Empty;
            Mesaj = string.Empty;
        }

        public string FisGuid { get; set; }
        public bool LogoyaIslendi { get; set; }
        public string Mesaj { get; set; }
    }
}
