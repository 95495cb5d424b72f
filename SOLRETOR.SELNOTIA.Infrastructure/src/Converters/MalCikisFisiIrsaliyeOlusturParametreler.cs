/*
 * Bundles a MalCikisFisi with its customer's LG_FFF_CLCARD, the customer's e-despatch and
 * e-invoice flags, and the system and user parameters into one argument object.
 */
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Core.Extensions;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Converters
{
    public class MalCikisFisiIrsaliyeOlusturParametreler
    {
        public required MalCikisFisi Fis { get; set; }
        public required LG_FFF_CLCARD Cari { get; set; }
        /// <summary>
        /// Unlike the four required members, the two flags are optional and stay false unless set.
        /// </summary>
        public bool CariEIrsaliyeMukellefi { get; set; }
        public bool CariEFaturaMukellefi { get; set; }
        public required SistemParametreleri SistemParametreleri { get; set; }
        public required KullaniciParametreleri KullaniciParametreleri { get; set; }
    }
}
