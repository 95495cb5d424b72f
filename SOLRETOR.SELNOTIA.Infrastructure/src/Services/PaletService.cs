/*
 * Creates and saves one pallet record in a transaction. It reserves the next Palet number for the
 * given ERP database, firm and period, and stamps the record with the user, the current time,
 * active status and the optional customer fields. Any exception rolls the transaction back and is
 * rethrown.
 */
using System;
using SOLRETOR.SELNOTIA.ApplicationCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Services
{
    public class PaletService
    {
        private readonly SELNOTIAUnitOfWork _selnotia;
        public PaletService(SELNOTIAUnitOfWork selnotia)
        {
            _selnotia = selnotia;
        }

        public Palet PaletUretAtm(string erpVeritabani, short firmaNo, short donemNo, int kullaniciId, int? cariId, string cariKod, string cariUnvan)
        {
            try
            {
                _selnotia.BeginTransaction();
                // The final argument 1 asks for a single number, so only numaralar[0] is read. It
                // is reserved after BeginTransaction, so a later failure still reaches the
                // rollback.
                var numaralar = _selnotia.ServiceContext.GenelNumaraSablonlariService.NumaraArttir(erpVeritabani, firmaNo, donemNo, GenelNumaraSablonTuru.Palet, 1);
                var tarih = DateTime.Now;
                var palet = new Palet
                {
                    ERPVeritabani = erpVeritabani,
                    FirmaNo = firmaNo,
                    DonemNo = donemNo,
                    Numara = numaralar[0],
                    OlusturanId = kullaniciId,
                    OlusturmaTarihi = tarih,
                    KayitStatusu = KayitStatusleri.AktifKayit,
                    CariId = cariId,
                    CariKod = cariKod,
                    CariUnvan = cariUnvan
                };
                _selnotia.PaletDb.Ekle(palet);

                _selnotia.SaveChanges();
                _selnotia.CommitTransaction();
                return palet;
            }
            catch
            {
                // Rolls back before the bare throw, which keeps the original stack trace for the
                // caller.
                _selnotia.RollbackTransaction();
                throw;
            }
        }
    }
}
