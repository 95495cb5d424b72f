/*
 * Carries an int Yuzde and a SurecBilgisi text that the constructor starts as an empty string; the
 * class puts no range on Yuzde.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class IlerlemeBilgisi
    {
        public int Yuzde { get; set; }
        public string SurecBilgisi { get; set; }

        public IlerlemeBilgisi()
        {
            SurecBilgisi = string.Empty;
        }
    }
}
