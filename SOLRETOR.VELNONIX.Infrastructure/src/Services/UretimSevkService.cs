/*
 * Saves shipment entries as PURETIM records through the shared unit of work. For finished and
 * extra product entries, an approved quantity is first spent on covering unrevised rejections
 * recorded for the same KayitId at the next operation of the same production, and only the
 * remainder is saved. Rejections and other kinds are saved as given.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.IO;
using System;
using System.Linq;
using Microsoft.Extensions.Logging;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    public class UretimSevkService
    {
        VELNONIXUnitOfWork _velnonix;

        public UretimSevkService(VELNONIXUnitOfWork velnonix, ILoggerFactory loggerFactory)
        {
            _velnonix = velnonix;
        }

        [Obsolete]
        public void SevkKaydet(PURETIM puretim, int kullaniciId)
        {

            #region Validasyon

            // A single entry may carry an approval or a rejection but not both, while both being
            // zero passes.
            if (puretim.Miktar > 0 && puretim.RetMiktar > 0)
            {
                throw new ApplicationCore.VELNONIXException("Sevk işleminde aynı anda ret ve onay yapılamaz");                
            }
            #endregion

            if (puretim.Tur == ParcaliUretimTur.EkMamul || puretim.Tur == ParcaliUretimTur.Mamul)
            {
                if (puretim.RetMiktar > 0)
                {
                    _velnonix.PUretimDb.Ekle(puretim);
                    return;
                }
                else
                {
                    if (puretim.Miktar > 0)
                    {
                        // Gets back what is left after offsetting downstream rejections, and when
                        // nothing is left no record is saved.
                        puretim.Miktar = RevizeMiktarlariniGir(puretim.IsEmriId, puretim.KayitId, puretim.Miktar);
                        if (puretim.Miktar > 0)
                        {
                            _velnonix.PUretimDb.Ekle(puretim);
                        }                        
                    }
                }
            }
            else
            {
                _velnonix.PUretimDb.Ekle(puretim);
            }

        }

        [Obsolete]
        private double RevizeMiktarlariniGir(int isEmriId, int kayitId, double miktar)
        {
            IsEmri isEmri = _velnonix.IsEmriDb.IdIleBul(isEmriId);

            // The next operation is the work order in the same production whose OperasyonSirasi is
            // one higher, and without one the full amount is returned.
            var onlem = _velnonix.IsEmriDb.UretimIdIleBul(isEmri.UretimId).FirstOrDefault(x => x.OperasyonSirasi == isEmri.OperasyonSirasi + 1);            

            if (onlem == null) return miktar;

            foreach (var r in _velnonix.PUretimDb.Bul(new PUretimFiltre { IsEmriId = onlem.Id, KayitId=kayitId, Tur=ParcaliUretimTur.Mamul }))
            {
                if (r.RetMiktar > r.RevizeMiktar)
                {
                    double fark = (double)(r.RetMiktar - r.RevizeMiktar);

                    // Given miktar 10, RetMiktar 6 and RevizeMiktar 2, fark is 4 and giris is 4,
                    // so RevizeMiktar becomes 6 and 6 is left for later records.
                    double giris = Math.Min(miktar, fark);
                    miktar -= giris;

                    r.RevizeMiktar += giris;
                    _velnonix.PUretimDb.Guncelle(r);                    
                }
            }

            return miktar;           
        }
    }
}
