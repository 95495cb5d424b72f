/*
 * Creates a new parcel record inside its own transaction: it takes one number from the Koli
 * numbering template for the ERP database, firm and period, inserts the Koli with the caller's
 * customer details, and returns it. NumaraArttir runs after BeginTransaction and the insert is
 * saved before CommitTransaction; any exception triggers RollbackTransaction and is rethrown.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Services;

public class KoliService
{
    private readonly SELNOTIAUnitOfWork _selnotia;

    public KoliService(SELNOTIAUnitOfWork selnotia)
    {
        _selnotia = selnotia;
    }

    public Koli KoliUretAtm(string erpVeritabani, short firmaNo, short donemNo, int kullaniciId, int? cariId, string cariKod, string cariUnvan)
    {
        try
        {
            _selnotia.BeginTransaction();

            // Asks for exactly one number, so numaralar[0] is the only element used.
            List<string> numaralar = _selnotia.ServiceContext.GenelNumaraSablonlariService.NumaraArttir(erpVeritabani, firmaNo, donemNo, GenelNumaraSablonTuru.Koli, 1);

            var koli = new Koli
            {
                ERPVeritabani = erpVeritabani,
                FirmaNo = firmaNo,
                DonemNo = donemNo,
                Numara = numaralar[0],
                OlusturanId = kullaniciId,
                OlusturmaTarihi = DateTime.Now,
                KayitStatusu = KayitStatusleri.AktifKayit,
                CariId = cariId,
                CariKod = cariKod,
                CariUnvan = cariUnvan,
            };

            _selnotia.KoliDb.Ekle(koli);
            _selnotia.SaveChanges();

            _selnotia.CommitTransaction();

            return koli;
        }
        catch
        {
            _selnotia.RollbackTransaction();
            throw;
        }
    }
}
