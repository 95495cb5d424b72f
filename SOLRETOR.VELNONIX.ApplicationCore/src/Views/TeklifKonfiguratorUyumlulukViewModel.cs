/*
 * Holds a code and a bool flag; Kod starts empty and OzelKod false.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class TeklifKonfiguratorUyumlulukViewModel
    {
        public TeklifKonfiguratorUyumlulukViewModel()
        {
            Kod = string.Empty;
        }

        public string Kod { get; set; }

        public bool OzelKod { get; set; }
    }
}
