/*
 * Lists the caller's firm's divisions, narrowed to the ones the user may use when the user
 * parameters name warehouses.
 */
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.Logo.Models;
using SOLRETOR.SELNOTIA.API.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.API.Controllers
{
    public class IsyerleriController : SELNOTIAControllerBase
    {
        private readonly SELNOTIAUnitOfWork _selnotia;

        public IsyerleriController(SELNOTIAUnitOfWork selnotia)
        {
            _selnotia = selnotia;
        }

        [HttpGet]
        public List<L_CAPIDIV> Bul()
        {
            var tumIsyerleri = _selnotia.GetERPContext(ERPVeritabani).CAPIDIV.FirmaNoIleBul(FirmaNo);
            KullaniciParametreleri kullaniciParametreleri = _selnotia.KullaniciParametreleriniAl(KullaniciId);

            // An empty warehouse list means no restriction, and every division of the firm is
            // returned.
            if (kullaniciParametreleri.Ambarlar.Any())
            {
                // The permitted warehouses are mapped to their division numbers. Example:
                // warehouses 3 and 7 both in division 1 give [1] after Distinct, so only division
                // 1 is returned.
                var yetkiliIsyeriNolari = _selnotia.GetERPContext(ERPVeritabani).CAPIWHOUSE.FirmaNoIleBul(FirmaNo)
                    .Where(x => kullaniciParametreleri.Ambarlar.Contains(x.NR))
                    .Select(x => x.DIVISNR).Distinct().ToList();

                return tumIsyerleri.Where(x => yetkiliIsyeriNolari.Contains(x.NR)).ToList();
            }

            return tumIsyerleri;
        }
    }
}
