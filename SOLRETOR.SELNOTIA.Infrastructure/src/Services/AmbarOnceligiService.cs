/*
 * Merges the warehouses that the ERP database lists for a firm with the warehouse priority records
 * stored in the SELNOTIA database, and writes edited priorities back. Listele walks the ERP
 * warehouse list and attaches the stored record for each warehouse, or an unsaved new one, so
 * stored rows for warehouses that the ERP no longer returns are left out. KaydetAtm treats a
 * priority of zero as "no priority": it deletes an existing row, inserts a new row for a warehouse
 * without one, or updates the row it has. All of these writes share one transaction.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Services
{
    public class AmbarOnceligiService
    {
        private readonly SELNOTIAUnitOfWork _selnotia;

        public AmbarOnceligiService(SELNOTIAUnitOfWork selnotia)
        {
            _selnotia = selnotia;
        }

        public List<AmbarOnceligi> Listele(string erpVeritabani, short firmaNo)
        {
            // Stored records are keyed by warehouse number, so ToDictionary throws if two stored
            // rows for this database and firm share an AmbarNo.
            Dictionary<short, AmbarOnceligi> oncelikler = _selnotia.AmbarOnceligiDb.Listele(erpVeritabani, firmaNo)
                .ToDictionary(x => x.AmbarNo);

            // The result ends up in this order: warehouses with a non-zero priority come first, in
            // ascending priority, because false sorts before true. Zero-priority warehouses
            // follow, ordered by number. Example: warehouses 10, 5 and 7 with priorities 3, 0 and
            // 1 come out as 7, 10, 5.
            return _selnotia.GetERPContext(erpVeritabani).CAPIWHOUSE.FirmaNoIleBul(firmaNo)
                .Select(x =>
                {
                    var kayit = oncelikler.GetValueOrDefault(x.NR);
                    if (kayit == null)
                    {
                        // This placeholder is not added to the store, and its Oncelik is left
                        // unset. It is only persisted if KaydetAtm later receives it with a
                        // non-zero priority.
                        kayit = new AmbarOnceligi
                        {
                            ERPVeritabani = erpVeritabani,
                            FirmaNo = firmaNo,
                            AmbarNo = x.NR
                        };
                    }

                    // The name always comes from the ERP, so a name stored on the priority record
                    // is replaced in the returned object.
                    kayit.AmbarAdi = x.NAME;
                    return kayit;
                })
                .OrderBy(x => x.Oncelik == 0)
                .ThenBy(x => x.Oncelik)
                .ThenBy(x => x.AmbarNo)
                .ToList();
        }

        public void KaydetAtm(string erpVeritabani, short firmaNo, List<AmbarOnceligi> ambarlar)
        {
            // The whole list is rejected before any database work, so a single negative priority
            // saves nothing.
            if (ambarlar.Any(x => x.Oncelik < 0))
                throw new InvalidOperationException("Öncelik negatif olamaz");

            // Existing rows are read once, before the transaction starts. Rows that this loop
            // inserts are not added to this dictionary.
            Dictionary<short, AmbarOnceligi> mevcutlar = _selnotia.AmbarOnceligiDb.Listele(erpVeritabani, firmaNo).ToDictionary(x => x.AmbarNo);

            try
            {
                _selnotia.BeginTransaction();

                foreach (var ambar in ambarlar)
                {
                    var kayit = mevcutlar.GetValueOrDefault(ambar.AmbarNo);

                    if (ambar.Oncelik == 0)
                    {
                        if (kayit != null)
                            _selnotia.AmbarOnceligiDb.Sil(kayit);
                    }
                    else if (kayit == null)
                    {
                        _selnotia.AmbarOnceligiDb.Ekle(new AmbarOnceligi
                        {
                            ERPVeritabani = erpVeritabani,
                            FirmaNo = firmaNo,
                            AmbarNo = ambar.AmbarNo,
                            AmbarAdi = ambar.AmbarAdi,
                            Oncelik = ambar.Oncelik
                        });
                    }
                    else
                    {
                        kayit.AmbarAdi = ambar.AmbarAdi;
                        kayit.Oncelik = ambar.Oncelik;
                        _selnotia.AmbarOnceligiDb.Guncelle(kayit);
                    }
                }

                // Changes are saved before the commit. Any exception from the loop, the save or
                // the commit rolls the transaction back and is rethrown to the caller.
                _selnotia.SaveChanges();
                _selnotia.CommitTransaction();
            }
            catch
            {
                _selnotia.RollbackTransaction();
                throw;
            }
        }
    }
}
