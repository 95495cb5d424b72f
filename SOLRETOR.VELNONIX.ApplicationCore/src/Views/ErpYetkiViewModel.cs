/*
 * Adds firm, workplace and warehouse display names to the inherited ERPYetki fields. Its strings
 * start empty.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class ErpYetkiViewModel : ERPYetki
    {
        public string Firma { get; set; }
        public string Isyeri { get; set; }
        public string Ambar { get; set; }

        public ErpYetkiViewModel()
        {
            Firma = string.Empty;
            Isyeri = string.Empty;
            Ambar = string.Empty;
        }
    }
}
