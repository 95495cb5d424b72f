/*
 * Builds and saves the template for an exit-control form entry, which pairs a production or
 * project record with either its shipment rows or its defined packages.
 * CikisKontrolFormGirisiSablonOlustur picks the source by entry type. The plain production and
 * project types produce shipment rows through UretimSevkListesiAl, while the packaging types load
 * packages instead. For a project, every production found by filtering on the project id
 * contributes its rows or packages in turn. CikisKontrolFormGirisiSablonKaydet later writes the
 * template back: the entry and its rows are inserted or updated by Id, and packages are only
 * updated.
 */
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Views;
using SOLRETOR.VELNONIX.IO;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    public class CikisKontrolFormuService
    {

        /// <summary>
        /// Unit of work through which every lookup and save in this service goes.
        /// </summary>
        private readonly VELNONIXUnitOfWork _velnonix;

        public CikisKontrolFormuService(VELNONIXUnitOfWork velnonix) 
        {
            _velnonix = velnonix;
        }

        /// <summary>
        /// Turns one production's finished goods and/or consumed materials into unconfirmed
        /// shipment rows tied to formId; which lists are included depends on the flags set in the
        /// production's CikisKontrolBirimi. Example: with both Mamul and Hammadde set, 2 products
        /// and 3 consumptions give 5 rows, products first; with neither flag set the list is empty.
        /// </summary>
        private List<CikisKontrolFormGirisiSevk> UretimSevkListesiAl(int uretimId, int formId) 
        {
            var uretim = _velnonix.UretimDb.IdIleBul(uretimId);

            List<CikisKontrolFormGirisiSevk> sevkler = new List<CikisKontrolFormGirisiSevk>();

            if (uretim.CikisKontrolBirimi.HasFlag(UretimKontrolBirimi.Mamul))
            {
                // Only identity, unit and quantity come from the source; the control quantity,
                // approval, dimensions, desi and note start at zero, false or empty.
                sevkler.AddRange(uretim.Mamuller.Select(x => new CikisKontrolFormGirisiSevk
                {
                    Modul = CikisKontrolFormGirisiSevkModul.Uretim,
                    Tur = CikisKontrolFormGirisiSevkMalzemeTuru.Mamul,
                    CikisKontrolFormuId = formId,
                    UretimId = x.UretimId,
                    MalzemeId = x.MamulERPId,
                    MalzemeKodu = x.MamulKodu,
                    MalzemeAciklamasi = x.MamulAciklamasi,
                    Birim = x.Birim,
                    Miktar = x.Miktar,
                    MiktarKontrol = 0,
                    Onay = false,
                    En = 0,
                    Boy = 0,
                    Yukseklik = 0,
                    Desi = 0,
                    Aciklama = string.Empty
                }));                
            }

            if (uretim.CikisKontrolBirimi.HasFlag(UretimKontrolBirimi.Hammadde))
            {
                sevkler.AddRange(uretim.Sarflar.Select(x => new CikisKontrolFormGirisiSevk 
                {
                    Modul = CikisKontrolFormGirisiSevkModul.Uretim,
                    Tur = CikisKontrolFormGirisiSevkMalzemeTuru.Hammadde,
                    CikisKontrolFormuId = formId,
                    UretimId = x.UretimId,
                    MalzemeId = x.SarfERPId,
                    MalzemeKodu = x.SarfKodu,
                    MalzemeAciklamasi = x.SarfAciklamasi,
                    Birim = x.Birim,
                    Miktar = x.Miktar,
                    MiktarKontrol = 0,
                    Onay = false,
                    En = 0,
                    Boy = 0,
                    Yukseklik = 0,
                    Desi = 0,
                    Aciklama = string.Empty
                }));
            }

            return sevkler;
        }

        public CikisKontrolFormGirisiSablon CikisKontrolFormGirisiSablonOlustur(int firmaNo, short donemNo, int formId, CikisKontrolFormGirisiTuru tur, int id)
        {
            var sablon = new CikisKontrolFormGirisiSablon();

            // The header record is loaded only for these four types; any other type leaves both
            // Uretim and SOLRETORProje unset and adds no rows or packages.
            if (tur == CikisKontrolFormGirisiTuru.Uretim ||
                tur == CikisKontrolFormGirisiTuru.UretimPaketleme)
            {
                sablon.Uretim = _velnonix.UretimDb.IdIleBul(id);
            }
            else if (tur == CikisKontrolFormGirisiTuru.SOLRETORProje ||
                tur == CikisKontrolFormGirisiTuru.SOLRETORProjePaketleme)
            {
                sablon.SOLRETORProje = _velnonix.SOLRETORProjeDb.IdIleBul(id);
            }

            if (tur == CikisKontrolFormGirisiTuru.Uretim)
            {
                sablon.Sevkler.AddRange(UretimSevkListesiAl(id, formId));
            }
            else if (tur == CikisKontrolFormGirisiTuru.SOLRETORProje)
            {
                // A project's rows are the concatenation of the rows of each of its productions in
                // the given firm and period, in the order Bul returns them.
                var uretimFiltre = new UretimFiltre();
                uretimFiltre.SOLRETORProjeId = id;
                _velnonix.UretimDb.Bul(firmaNo, donemNo, uretimFiltre).ForEach(x => 
                {
                    sablon.Sevkler.AddRange(UretimSevkListesiAl(x.Id, formId));
                });
            }
            else if (tur == CikisKontrolFormGirisiTuru.UretimPaketleme)
            {
                // This branch replaces Paketler with one production's packages, whereas the
                // project packaging branch below appends the packages of each production.
                sablon.Paketler = _velnonix.TanimliPaketV2Db.IdIleBul(TanimliPaketModul.Uretim, id);
            }
            else if (tur == CikisKontrolFormGirisiTuru.SOLRETORProjePaketleme)
            {
                var uretimFiltre = new UretimFiltre();
                uretimFiltre.SOLRETORProjeId = id;
                var uretimler = _velnonix.UretimDb.Bul(firmaNo, donemNo, uretimFiltre);
                foreach(var u in uretimler) 
                {
                    sablon.Paketler.AddRange(_velnonix.TanimliPaketV2Db.IdIleBul(TanimliPaketModul.Uretim, u.Id));
                }
            }

            return sablon;
        }

        public void CikisKontrolFormGirisiSablonKaydet(CikisKontrolFormGirisiSablon sablon)
        {
            // An Id of 0 marks a record not yet stored and is inserted; any other Id is updated.
            // The shipment rows below follow the same rule.
            if (sablon.Giris.Id == 0)
            {
                _velnonix.CikisKontrolFormGirisiDb.Ekle(sablon.Giris);
            }
            else
            {
                _velnonix.CikisKontrolFormGirisiDb.Guncelle(sablon.Giris);
            }

            foreach (var sevk in sablon.Sevkler)
            {
                if (sevk.Id == 0)
                {
                    _velnonix.CikisKontrolFormGirisiSevkDb.Ekle(sevk);
                }
                else
                {
                    _velnonix.CikisKontrolFormGirisiSevkDb.Guncelle(sevk);
                }
            }

            // Packages are only ever passed to Guncelle, whatever their Id.
            foreach (var paket in sablon.Paketler)
            {
                _velnonix.TanimliPaketV2Db.Guncelle(paket);
            }
        }

    }
}
