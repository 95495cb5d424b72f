/*
 * Carries the inputs for building a despatch from a goods-in slip: the slip, the customer card,
 * the customer's e-despatch and e-invoice flags, system settings and user settings. The four
 * required members must be set at creation, and the two flags default to false.
 */
using SOLRETOR.Logo.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Converters
{
    public class MalKabulFisiIrsaliyeOlusturParametreler
    {
        public required MalKabulFisi Fis { get; set; }

        public required LG_FFF_CLCARD Cari { get; set; }

        public bool CariEIrsaliyeMukellefi { get; set; }

        public bool CariEFaturaMukellefi { get; set; }

        public required SistemParametreleri SistemParametreleri { get; set; }

        public required KullaniciParametreleri KullaniciParametreleri { get; set; }
    }
}
