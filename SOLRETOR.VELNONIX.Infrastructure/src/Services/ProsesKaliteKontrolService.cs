/*
 * Reads and saves process quality-control form entries through one unit of work, converting
 * between stored entries with their values and transfer objects in which each value carries its
 * attached files. Reading loads the entry, fetches all its files in a single lookup from the
 * entry's file database, and hands them out to values by record id. Saving runs in one
 * transaction: it writes the entry, drops stored files and values the incoming object no longer
 * lists, writes each value with its new files, and then copies the result onto the linked work
 * order or the production record. An exception rolls the transaction back and is rethrown.
 */
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.Repositories;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    public class ProsesKaliteKontrolService
    {
        /// <summary>
        /// Shared by every method; Kaydet also uses its transaction calls to group all of its
        /// writes.
        /// </summary>
        private readonly VELNONIXUnitOfWork _velnonix;

        public ProsesKaliteKontrolService(VELNONIXUnitOfWork velnonix)
        {
            _velnonix = velnonix;
        }

        public ProsesKaliteKontrolFormGirisiDTO IdIleBul(int id)
        {
            ProsesKaliteKontrolFormGirisi model = _velnonix.ProsesKaliteKontrolFormGirisiDb.IdIleBul(id);
            // Files are matched here only by type and entry id; the split among values happens in
            // memory below.
            List<Dosya> dosyalar = _velnonix.DosyaDb.Bul(model.DosyaVeritabani, DosyaTuru.ProsesKaliteKontrol, model.Id);
            ProsesKaliteKontrolFormGirisiDTO formDto = new ProsesKaliteKontrolFormGirisiDTO
            {
                Id = model.Id,
                ProsesKaliteKontrolFormuId = model.ProsesKaliteKontrolFormuId,
                UretimId = model.UretimId,
                IsEmriId = model.IsEmriId,
                Sonuc = model.Sonuc,
                OperasyonAdi = model.OperasyonAdi,
                MAKOREKIPID = model.MakineYadaEkipmanId,
                Tur = model.Tur,
                FisNo = model.FISNO,
                OperasyonId = model.OperasyonId,
                DosyaVeritabani = model.DosyaVeritabani,
                OlusturanId = model.OlusturanId,
                OlusturmaTarihi = model.OlusturmaTarihi,
                DuzenlenmeTarihi = model.DuzenlenmeTarihi,
                DuzenleyenId = model.DuzenleyenId,
            };

            foreach (ProsesKaliteKontrolFormGirisiDeger deger in model.Degerler)
            {
                ProsesKaliteKontrolFormGirisiDegerDTO degerDto = new ProsesKaliteKontrolFormGirisiDegerDTO
                {
                    Id = deger.Id,
                    ProsesKaliteKontrolFormAlaniId = deger.ProsesKaliteKontrolFormAlaniId,
                    Deger = deger.Deger,
                    OlusturanId = deger.OlusturanId,
                    OlusturmaTarihi = deger.OlusturmaTarihi,
                    DegistirmeTarihi = deger.DegistirmeTarihi
                };
                // A file belongs to a value when its KayitId equals the value's Id. For example,
                // files with KayitId 7, 7 and 9 give value 7 two files and value 9 one. A file
                // whose KayitId matches no value is left out of the result.
                degerDto.Dosyalar = dosyalar.Where(x => x.KayitId == deger.Id).ToList();
                formDto.Degerler.Add(degerDto);
            }

            return formDto;
        }

        /// <summary>
        /// An incoming Id of 0 inserts a new entry, and any other Id updates one. The incoming
        /// object is taken as the full list of values and of the files to keep.
        /// </summary>
        public void Kaydet(ProsesKaliteKontrolFormGirisiDTO girisDto)
        {
            try
            {
                _velnonix.BeginTransaction();
                string aktifDosyaVeritabani = _velnonix.DosyaVtDb.AktifDosyaVeritabaniBul();
                // Loaded before the update, so it still holds the values stored earlier. The
                // deletion passes below compare against those values.
                ProsesKaliteKontrolFormGirisi eskiForm = girisDto.Id > 0 ? _velnonix.ProsesKaliteKontrolFormGirisiDb.IdIleBul(girisDto.Id) : null;
                // A stored entry keeps the file database its files are in; only a new entry, or one
                // stored without a file database, takes the active one.
                string dosyaVeritabani = string.IsNullOrWhiteSpace(eskiForm?.DosyaVeritabani) ? aktifDosyaVeritabani : eskiForm.DosyaVeritabani;

                ProsesKaliteKontrolFormGirisi model = new ProsesKaliteKontrolFormGirisi
                {
                    Id = girisDto.Id,
                    ProsesKaliteKontrolFormuId = girisDto.ProsesKaliteKontrolFormuId,
                    UretimId = girisDto.UretimId,
                    IsEmriId = girisDto.IsEmriId,
                    Sonuc = girisDto.Sonuc,
                    OperasyonAdi = girisDto.OperasyonAdi,
                    MakineYadaEkipmanId = girisDto.MAKOREKIPID,
                    Tur = girisDto.Tur,
                    FISNO = girisDto.FisNo,
                    OperasyonId = girisDto.OperasyonId,
                    DosyaVeritabani = dosyaVeritabani,
                    OlusturanId = girisDto.OlusturanId,
                    OlusturmaTarihi = girisDto.OlusturmaTarihi,
                    DuzenlenmeTarihi = girisDto.DuzenlenmeTarihi,
                    DuzenleyenId = girisDto.DuzenleyenId
                };

                if (model.Id == 0)
                {
                    _velnonix.ProsesKaliteKontrolFormGirisiDb.Ekle(model);
                }
                else
                {
                    _velnonix.ProsesKaliteKontrolFormGirisiDb.Guncelle(model);
                }
                // Saved before the values are written, because model.Id is read below as the
                // parent id of each value and the module id of each new file.
                _velnonix.SaveChanges();

                if (eskiForm != null)
                {
                    // Files are looked up and deleted in the file database the entry was stored
                    // under.
                    List<Dosya> dosyalar = _velnonix.DosyaDb.Bul(dosyaVeritabani, DosyaTuru.ProsesKaliteKontrol, girisDto.Id);
                    foreach (Dosya dosya in dosyalar)
                    {
                        // A stored file is kept if any incoming value lists a file with the same
                        // Id, whichever value lists it. For example, with stored files 3 and 5 and
                        // only 5 listed, file 3 is deleted.
                        if (!girisDto.Degerler.Any(x => x.Dosyalar.Any(y => y.Id == dosya.Id)))
                        {
                            _velnonix.DosyaDb.Sil(dosyaVeritabani, dosya.Id);
                        }
                    }

                    foreach (ProsesKaliteKontrolFormGirisiDeger deger in eskiForm.Degerler)
                    {
                        // A stored value that is absent from the incoming list by Id is deleted,
                        // with one save for each deletion.
                        if (!girisDto.Degerler.Any(x => x.Id == deger.Id))
                        {
                            _velnonix.ProsesKaliteKontrolFormGirisiDegerDb.Sil(deger);
                            _velnonix.SaveChanges();
                        }
                    }
                }

                // Values with Id 0 are inserted and the others updated. Each one is saved at once,
                // so degerModel.Id can be used as the KayitId of its new files.
                foreach (ProsesKaliteKontrolFormGirisiDegerDTO degerDto in girisDto.Degerler)
                {
                    ProsesKaliteKontrolFormGirisiDeger degerModel = new ProsesKaliteKontrolFormGirisiDeger
                    {
                        Id = degerDto.Id,
                        ProsesKaliteKontrolFormGirisiId = model.Id,
                        ProsesKaliteKontrolFormAlaniId = degerDto.ProsesKaliteKontrolFormAlaniId,
                        Deger = degerDto.Deger,
                        OlusturanId = degerDto.OlusturanId,
                        OlusturmaTarihi = degerDto.OlusturmaTarihi,
                        DegistirmeTarihi = degerDto.DegistirmeTarihi
                    };
                    if (degerModel.Id == 0)
                    {
                        _velnonix.ProsesKaliteKontrolFormGirisiDegerDb.Ekle(degerModel);
                    }
                    else
                    {
                        _velnonix.ProsesKaliteKontrolFormGirisiDegerDb.Guncelle(degerModel);
                    }
                    _velnonix.SaveChanges();

                    foreach (Dosya dosya in degerDto.Dosyalar)
                    {
                        // Only new files (Id 0) are stamped and added. Files that already exist
                        // keep their type, module and record links.
                        if (dosya.Id == 0)
                        {
                            dosya.Tur = DosyaTuru.ProsesKaliteKontrol;
                            dosya.ModulId = model.Id;
                            dosya.KayitId = degerModel.Id;
                            _velnonix.DosyaDb.Ekle(dosyaVeritabani, dosya);
                        }
                    }
                }

                // A null or zero work-order id fails this test, so the result then goes to the
                // production record instead.
                if (girisDto.IsEmriId > 0)
                {
                    IsEmri isEmri = _velnonix.IsEmriDb.IdIleBul(girisDto.IsEmriId.Value);
                    // Sonuc is cast straight to the work order's result enum, so its numeric value
                    // is copied as it stands.
                    isEmri.KaliteKontrolSonuc = (IsEmriKaliteKontrolSonucu)girisDto.Sonuc;
                    _velnonix.IsEmriDb.Guncelle(isEmri);
                    _velnonix.SaveChanges();
                }
                else
                {
                    Uretim uretim = _velnonix.UretimDb.IdIleBul(girisDto.UretimId);
                    uretim.KaliteKontrolSonuc = (UretimKaliteKontrolSonucu)girisDto.Sonuc;
                    _velnonix.UretimDb.Guncelle(uretim);
                    _velnonix.SaveChanges();
                }
                // Reached only after every write above has been saved.
                _velnonix.CommitTransaction();
            }
            catch
            {
                // The bare throw rethrows the original exception after the rollback.
                _velnonix.RollbackTransaction();
                throw;
            }
        }

        /// <summary>
        /// Lists the form definitions straight from the repository, without opening a transaction.
        /// </summary>
        public List<ProsesKaliteKontrolFormu> ProsesKaliteKontrolListesiniAl()
        {
            return _velnonix.ProsesKaliteKontrolFormuDb.Listele();
        }
    }
}
