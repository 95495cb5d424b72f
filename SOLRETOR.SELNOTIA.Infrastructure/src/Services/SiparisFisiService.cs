/*
 * Reads one page of order-fiche lines from the period context picked by ERP database, firm and
 * period. When a module is given, it asks that module's line store how much of each listed order
 * line is already used. It then returns every line with its used amount and the amount still
 * remaining, keeping the page's paging values.
 */
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;
using SOLRETOR.SELNOTIA.ApplicationCore;
using SOLRETOR.SELNOTIA.ApplicationCore.DTO;

namespace SOLRETOR.SELNOTIA.Infrastructure.Services;

public class SiparisFisiService
{
    private readonly SELNOTIAUnitOfWork _selnotia;

    public SiparisFisiService(SELNOTIAUnitOfWork selnotia)
    {
        _selnotia = selnotia;
    }


    public SayfaListe<SiparisFisSatiriDto> SiparisFisSatiriBul(
        string erpVeritabani, short firmaNo, short donemNo, SiparisFisSatiriSayfaFiltre filtre,
        SelnotiaModul? modul)
    {
        var liste = _selnotia.GetERPContext(erpVeritabani).GetFirmContext(firmaNo).GetPeriodContext(donemNo)
            .ORFLINE.ViewBul(filtre);

        var kullanilanMiktarlar = new List<SiparisSatiriKullanilanMiktarDto>();

        // Used amounts are fetched only when a module is given and the page has lines; otherwise
        // every line reports zero used.
        if (modul != null && liste.Liste.Any())
        {
            var siparisFisSatiriIdleri = liste.Liste.Select(x => x.Id).ToList();
            switch (modul)
            {
                case SelnotiaModul.MalKabulFisi:
                    kullanilanMiktarlar = _selnotia.MalKabulFisSatiriDb.SiparisFisSatiriKullanilanMiktarlariBul(erpVeritabani, firmaNo, donemNo, siparisFisSatiriIdleri);
                    break;
                case SelnotiaModul.MalCikisFisi:
                    kullanilanMiktarlar = _selnotia.MalCikisFisSatiriDb.SiparisFisSatiriKullanilanMiktarlariBul(erpVeritabani, firmaNo, donemNo, siparisFisSatiriIdleri);
                    break;
                default:
                    // Any module other than these two throws, but only when the page is non-empty,
                    // since this switch is skipped for empty pages.
                    throw new NotImplementedException($"{modul} modülü tanımlı değil");
            }
        }
        
        // KalanMiktar is Miktar minus SevkEdilenMiktar minus the used amount: 10 ordered, 3
        // shipped and 2 used gives 5, and the result can go negative. If several used entries
        // share a line id, only the first one counts.
        return new SayfaListe<SiparisFisSatiriDto>
        {
            ToplamAdet = liste.ToplamAdet,
            SatirLimiti = liste.SatirLimiti,
            SayfaNo = liste.SayfaNo,
            Liste = liste.Liste.Select(x => new SiparisFisSatiriDto()
            {
                SiparisFisSatiri = x,
                KullanilanMiktar = kullanilanMiktarlar.FirstOrDefault(y => y.SiparisSatiriErpId == x.Id)?.KullanilanMiktar ?? 0,
                KalanMiktar = x.Miktar - x.SevkEdilenMiktar - (kullanilanMiktarlar.FirstOrDefault(y => y.SiparisSatiriErpId == x.Id)?.KullanilanMiktar ?? 0)
            }).ToList()
        };
    }

    
}
