/*
 * Copies document records into a production or a quote when it has none of its own, reusing files
 * already attached to a related quote or recipe. For a production, product documents and
 * raw-material documents are handled separately in the same way. If the production's file database
 * already holds some of that kind, nothing is copied; otherwise the quote's documents are tried
 * first and the recipe's second. For a quote, only the recipe is used as a source. Each copy keeps
 * the source's KayitId, name, description and data but gets the target's document type, with the
 * target's id as ModulId.
 */
using System.Collections.Generic;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.IO;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    public class DosyaService
    {
        private readonly VELNONIXUnitOfWork _velnonix;

        public DosyaService(VELNONIXUnitOfWork velnonix)
        {
            _velnonix = velnonix;
        }

        /// <summary>
        /// Product documents are settled before raw-material documents, and each kind is checked on
        /// its own, so a production that already has product files can still receive raw-material
        /// files.
        /// </summary>
        public void UretimeDokumanlariAktar(int uretimId)
        {
            var uretim = _velnonix.UretimDb.IdIleBul(uretimId);

            List<Dosya> dosyalar = new List<Dosya>();

            // If the production's file database does not exist, the list stays empty and the
            // fallback sources are searched.
            if (_velnonix.DosyaDb.DosyaVeritabaniVarMi(uretim.DosyaVeritabani))
            {
                dosyalar = _velnonix.DosyaDb.Bul(uretim.DosyaVeritabani, DosyaTuru.UretimMamul, uretimId);
            }

            if (dosyalar.Count == 0)
            {
                // A TeklifId of 0 or less skips the quote and goes straight to the recipe.
                if (uretim.TeklifId > 0)
                {
                    var teklif = _velnonix.TeklifDb.IdIleBul((int)uretim.TeklifId);

                    if (_velnonix.DosyaDb.DosyaVeritabaniVarMi(teklif.DosyaVeritabani))
                    {
                        dosyalar = _velnonix.DosyaDb.Bul(teklif.DosyaVeritabani, DosyaTuru.TeklifMamul, teklif.Id);
                    }
                }

                // The recipe is consulted only when the quote gave nothing, so files are never
                // merged from both sources.
                if (dosyalar.Count == 0)
                {
                    // A null ReceteId makes the comparison null, which counts as false; a
                    // non-numeric one makes int.Parse throw FormatException.
                    if (uretim.ReceteId?.Length > 0)
                    {
                        var receteId = int.Parse(uretim.ReceteId);
                        var recete = _velnonix.ReceteDb.IdIleBul(receteId);

                        if (_velnonix.DosyaDb.DosyaVeritabaniVarMi(recete.DosyaVeritabani))
                        {
                            dosyalar = _velnonix.DosyaDb.Bul(recete.DosyaVeritabani, DosyaTuru.ReceteMamul, receteId);
                        }
                    }
                }

                foreach (var d in dosyalar)
                {
                    // Only the type and ModulId change, so the copy is filed under this production
                    // as a product document.
                    var yeni = new Dosya
                    {
                        Tur = DosyaTuru.UretimMamul,
                        ModulId = uretimId,
                        KayitId = d.KayitId,
                        Ad = d.Ad,
                        Aciklama = d.Aciklama,
                        Data = d.Data                        
                    };

                    _velnonix.DosyaDb.Ekle(uretim.DosyaVeritabani, yeni);
                }

            }

            // The list is reset so the raw-material pass does not start from the product results.
            dosyalar = new List<Dosya>();

            if (_velnonix.DosyaDb.DosyaVeritabaniVarMi(uretim.DosyaVeritabani))
            {
                dosyalar = _velnonix.DosyaDb.Bul(uretim.DosyaVeritabani, DosyaTuru.UretimHammadde, uretimId);
            }

            if (dosyalar.Count == 0)
            {
                if (uretim.TeklifId > 0)
                {
                    var teklif = _velnonix.TeklifDb.IdIleBul((int)uretim.TeklifId);

                    if (_velnonix.DosyaDb.DosyaVeritabaniVarMi(teklif.DosyaVeritabani))
                    {
                        dosyalar = _velnonix.DosyaDb.Bul(teklif.DosyaVeritabani, DosyaTuru.TeklifHammadde, teklif.Id);
                    }
                }

                if (dosyalar.Count == 0)
                {
                    if (uretim.ReceteId?.Length > 0)
                    {
                        var receteId = int.Parse(uretim.ReceteId);
                        var recete = _velnonix.ReceteDb.IdIleBul(receteId);

                        if (_velnonix.DosyaDb.DosyaVeritabaniVarMi(recete.DosyaVeritabani))
                        {
                            dosyalar = _velnonix.DosyaDb.Bul(recete.DosyaVeritabani, DosyaTuru.ReceteHammadde, receteId);
                        }
                    }
                }

                foreach (var d in dosyalar)
                {
                    var yeni = new Dosya
                    {
                        Tur = DosyaTuru.UretimHammadde,
                        ModulId = uretimId,
                        KayitId = d.KayitId,
                        Ad = d.Ad,
                        Aciklama = d.Aciklama,
                        Data = d.Data
                    };

                    _velnonix.DosyaDb.Ekle(uretim.DosyaVeritabani, yeni);
                }
            }

        }

        /// <summary>
        /// Unlike the production path, the quote's existing files are read first. The method
        /// returns early, copying nothing, when the quote has no ReceteId or the recipe's file
        /// database is missing.
        /// </summary>
        public void TeklifeDokumanlariAktar(int teklifId)
        {
            var teklif = _velnonix.TeklifDb.IdIleBul(teklifId);

            List<Dosya> dosyalar = new List<Dosya>();
            List<Dosya> dosyalarPasted = new List<Dosya>();

            if (_velnonix.DosyaDb.DosyaVeritabaniVarMi(teklif.DosyaVeritabani))
            {
                dosyalar = _velnonix.DosyaDb.Bul(teklif.DosyaVeritabani, DosyaTuru.TeklifMamul, teklifId);
                dosyalarPasted = _velnonix.DosyaDb.Bul(teklif.DosyaVeritabani, DosyaTuru.TeklifHammadde, teklifId);
            }

            if (string.IsNullOrEmpty(teklif.ReceteId))
            {
                return;
            }
            
            // int.Parse throws FormatException on a ReceteId that is not a number.
            var recete = _velnonix.ReceteDb.IdIleBul(int.Parse(teklif.ReceteId));

            if (!_velnonix.DosyaDb.DosyaVeritabaniVarMi(recete.DosyaVeritabani))
            {
                return;
            }

            // Each kind is copied only when the quote has none of it; for example, a quote with
            // product files but no raw-material files receives only the recipe's raw-material
            // files.
            if (dosyalar.Count == 0)
            {
                dosyalar = _velnonix.DosyaDb.Bul(recete.DosyaVeritabani, DosyaTuru.ReceteMamul, recete.Id);
                foreach (var d in dosyalar)
                {
                    var yeni = new Dosya
                    {
                        Tur = DosyaTuru.TeklifMamul,
                        ModulId = teklifId,
                        KayitId = d.KayitId,
                        Ad = d.Ad,
                        Aciklama = d.Aciklama,
                        Data = d.Data
                    };

                    _velnonix.DosyaDb.Ekle(teklif.DosyaVeritabani, yeni);
                }
            }
            if (dosyalarPasted.Count == 0)
            {
                dosyalarPasted = _velnonix.DosyaDb.Bul(recete.DosyaVeritabani, DosyaTuru.ReceteHammadde, recete.Id);
                foreach (var d in dosyalarPasted)
                {
                    var yeni = new Dosya
                    {
                        Tur = DosyaTuru.TeklifHammadde,
                        ModulId = teklifId,
                        KayitId = d.KayitId,
                        Ad = d.Ad,
                        Aciklama = d.Aciklama,
                        Data = d.Data
                    };

                    _velnonix.DosyaDb.Ekle(teklif.DosyaVeritabani, yeni);
                }
            }
        }


    }
}
