/*
 * Two interchangeable implementations of IPaketlemeIslemleri turn the material lines of one recipe
 * or one production record into packaging data, and a small helper reads and writes INI values
 * through the Windows profile-string API. Each implementation reads lines from its repository on
 * every call and holds no cache, so results always reflect the current database. Mamul lines pass
 * through unfiltered, while Sarf lines are reduced to those whose Tur is SarfTuru.Malzeme. Package
 * lists come from the packaging service; packages whose Id is 0 then get a barcode from the ERP
 * firm context, matched by description text.
 */
using SOLRETOR.Logo.Views;
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SOLRETOR.VELNONIX.Infrastructure
{
    /// <summary>
    /// Works on the recipe whose id is fixed at construction; every method re-queries that recipe's
    /// lines, so one instance can be reused after the lines change.
    /// </summary>
    public class RecetePaketlemeIslemleri : IPaketlemeIslemleri
    {
        /// <summary>
        /// Always greater than zero, because the constructor rejects anything else before
        /// assignment.
        /// </summary>
        private readonly int _receteId;
        /// <summary>
        /// Selects the ERP firm context when barcodes are looked up in the two package methods.
        /// </summary>
        private readonly short _firmaNo;
        private readonly VELNONIXUnitOfWork _velnonix;

        /// <summary>
        /// Only the recipe id is range-checked, so for example 0 or -5 throws
        /// ArgumentOutOfRangeException, while 1 is accepted.
        /// </summary>
        public RecetePaketlemeIslemleri(int receteId, VELNONIXUnitOfWork velnonix, short firmaNo)
        {
            if (receteId <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(receteId));
            }
            _receteId = receteId;
            _firmaNo = firmaNo;
            _velnonix = velnonix;
        }

        /// <summary>
        /// Dispatches on the reference type; any enum value other than Mamul or Sarf throws
        /// NotImplementedException rather than returning an empty list.
        /// </summary>
        public List<PaketlemeMalzemeViewModel> MalzemeleriAl(TanimliPaketV2ReferansTuru tur)
        {
            switch (tur)
            {
                case TanimliPaketV2ReferansTuru.Mamul:
                    return MamulleriAl();
                case TanimliPaketV2ReferansTuru.Sarf:
                    return SarflariAl();
                default:
                    throw new NotImplementedException($"{tur} için tanımlı değil");
            }
        }

        /// <summary>
        /// Copies each recipe product line field by field, so Ref holds the recipe line id and Id
        /// holds the ERP material id; an empty recipe yields an empty list.
        /// </summary>
        public List<PaketlemeMalzemeViewModel> MamulleriAl()
        {
            List<PaketlemeMalzemeViewModel> model = new List<PaketlemeMalzemeViewModel>();

            List<ReceteMamul> malzemeler = _velnonix.ReceteMamulDb.ReceteIdIleBul(_receteId);
            foreach (ReceteMamul malzeme in malzemeler)
            {
                var item = new PaketlemeMalzemeViewModel();
                item.Ref = malzeme.Id;
                item.Id = malzeme.MamulERPId;
                item.Kod = malzeme.MamulKodu;
                item.Aciklama = malzeme.MamulAciklamasi;
                item.BirimId = malzeme.BirimId;
                item.Birim = malzeme.Birim;
                item.Miktar = malzeme.Miktar;
                item.PaketMiktari = malzeme.PaketMiktari;
                model.Add(item);
            }

            return model;
        }

        public List<PaketlemeMalzemeViewModel> SarflariAl()
        {
            List<PaketlemeMalzemeViewModel> model = new List<PaketlemeMalzemeViewModel>();

            // Only Malzeme-type consumption lines are kept; for example, a recipe with three Sarf
            // lines of which one is Malzeme produces a single view model.
            IEnumerable<ReceteSarf> malzemeler = _velnonix.ReceteSarfDb.ReceteIdIleBul(_receteId).Where(x => x.Tur == SarfTuru.Malzeme);
            foreach (ReceteSarf malzeme in malzemeler)
            {
                var item = new PaketlemeMalzemeViewModel();
                item.Ref = malzeme.Id;
                item.Id = malzeme.SarfERPId;
                item.Kod = malzeme.SarfKodu;
                item.Aciklama = malzeme.SarfAciklamasi;
                item.BirimId = malzeme.BirimId;
                item.Birim = malzeme.Birim;
                item.Miktar = malzeme.Miktar;
                item.PaketMiktari = malzeme.PaketMiktari;
                model.Add(item);
            }

            return model;
        }

        /// <summary>
        /// Builds packages for the recipe products through the packaging service, then fills
        /// missing barcodes from ERP by product description.
        /// </summary>
        public List<Paket> MamulleriPaketOlarakAl()
        {
            List<ReceteMamul> malzemeler = _velnonix.ReceteMamulDb.ReceteIdIleBul(_receteId);
            List<Paket> result = _velnonix.ServiceContext.PaketlemeService.ReceteMamulleriniPaketOlarakAl(malzemeler);

            // Barcodes are requested by description text rather than ERP id, and the first
            // argument is passed as null.
            List<MalzemeBirimBarkod> barkodlar = _velnonix.ErpContext.GetFirmContext(_firmaNo).Services.BirimBarkod.MalzemeyeAitIlkBarkodlariAl(null, malzemeler.Select(x => x.MamulAciklamasi).ToList());
            foreach (var paket in result)
            {
                // Only packages with Id 0 are touched; any other package keeps whatever Barkod the
                // service returned.
                if (paket.Id == 0)
                {
                    // Matching uses case-sensitive string equality on descriptions, and the first
                    // hit wins, so two materials sharing a description both receive the first
                    // barcode returned for it; a package with no match keeps its original Barkod.
                    var barkod = barkodlar.FirstOrDefault(x => x.MalzemeAciklamasi == paket.Aciklama);
                    if (barkod != null)
                    {
                        paket.Barkod = barkod.Barkod;
                    }
                }
            }

            return result;
        }

        public List<Paket> SarflariPaketOlarakAl()
        {
            // ToList materialises the filtered lines once, because they are enumerated twice
            // below: once for the ids and once for the descriptions.
            List<ReceteSarf> malzemeler = _velnonix.ReceteSarfDb.ReceteIdIleBul(_receteId).Where(x => x.Tur == SarfTuru.Malzeme).ToList();
            // Unlike the product variant, this service call receives only the line ids, not the
            // entities.
            List<Paket> result = _velnonix.ServiceContext.PaketlemeService.ReceteHammaddeleriniPaketOlarakAl(malzemeler.Select(x => x.Id).ToArray());

            List<MalzemeBirimBarkod> barkodlar = _velnonix.ErpContext.GetFirmContext(_firmaNo).Services.BirimBarkod.MalzemeyeAitIlkBarkodlariAl(null, malzemeler.Select(x => x.SarfAciklamasi).ToList());
            foreach(var paket in result)
            {
                if(paket.Id == 0)
                {
                    var barkod = barkodlar.FirstOrDefault(x => x.MalzemeAciklamasi == paket.Aciklama);
                    if(barkod != null)
                    {
                        paket.Barkod = barkod.Barkod;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Produces one content entry per recipe product, carrying its description and quantity;
        /// PaketMiktari and unit data are not carried over.
        /// </summary>
        public List<TanimliPaketV2Icerik> MamulleriIcerikOlarakAl()
        {
            List<ReceteMamul> malzemeler = _velnonix.ReceteMamulDb.ReceteIdIleBul(_receteId);
            List<TanimliPaketV2Icerik> result = new List<TanimliPaketV2Icerik>();

            foreach (var malzeme in malzemeler)
            {
                var icerik = new TanimliPaketV2Icerik();
                icerik.Icerik = malzeme.MamulAciklamasi;
                // The content's own description is left empty; the material description goes into
                // Icerik instead.
                icerik.Aciklama = string.Empty;
                icerik.Miktar = malzeme.Miktar;
                result.Add(icerik);
            }

            return result;
        }

        public List<TanimliPaketV2Icerik> SarflariIcerikOlarakAl()
        {
            List<ReceteSarf> malzemeler = _velnonix.ReceteSarfDb.ReceteIdIleBul(_receteId);
            List<TanimliPaketV2Icerik> result = new List<TanimliPaketV2Icerik>();

            // The same Malzeme-only filter as SarflariAl is applied here, so content entries and
            // view models cover the same consumption lines.
            foreach (var malzeme in malzemeler.Where(x => x.Tur == SarfTuru.Malzeme))
            {
                var icerik = new TanimliPaketV2Icerik();
                icerik.Icerik = malzeme.SarfAciklamasi;
                icerik.Aciklama = string.Empty;
                icerik.Miktar = malzeme.Miktar;
                result.Add(icerik);
            }

            return result;
        }
    }

    /// <summary>
    /// Mirrors the recipe implementation for a production record, reading UretimMamul and
    /// UretimSarf lines by production id instead of recipe id.
    /// </summary>
    public class UretimPaketlemeIslemleri : IPaketlemeIslemleri
    {
        private readonly int _uretimId;
        private readonly short _firmaNo;
        private readonly VELNONIXUnitOfWork _velnonix;

        /// <summary>
        /// As with the recipe variant, an id of zero or below throws ArgumentOutOfRangeException.
        /// </summary>
        public UretimPaketlemeIslemleri(int uretimId, VELNONIXUnitOfWork velnonix, short firmaNo)
        {
            if (uretimId <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(uretimId));
            }
            _uretimId = uretimId;
            _firmaNo = firmaNo;
            _velnonix = velnonix;
        }

        /// <summary>
        /// Throws NotImplementedException for any value other than Mamul or Sarf, the same as in
        /// the recipe variant.
        /// </summary>
        public List<PaketlemeMalzemeViewModel> MalzemeleriAl(TanimliPaketV2ReferansTuru tur)
        {
            switch (tur)
            {
                case TanimliPaketV2ReferansTuru.Mamul:
                    return MamulleriAl();
                case TanimliPaketV2ReferansTuru.Sarf:
                    return SarflariAl();
                default:
                    throw new NotImplementedException($"{tur} için tanımlı değil");
            }
        }

        public List<PaketlemeMalzemeViewModel> MamulleriAl()
        {
            List<PaketlemeMalzemeViewModel> model = new List<PaketlemeMalzemeViewModel>();

            List<UretimMamul> malzemeler = _velnonix.UretimMamulDb.UretimIdIleBul(_uretimId);
            foreach (UretimMamul malzeme in malzemeler)
            {
                var item = new PaketlemeMalzemeViewModel();
                item.Ref = malzeme.Id;
                item.Id = malzeme.MamulERPId;
                item.Kod = malzeme.MamulKodu;
                item.Aciklama = malzeme.MamulAciklamasi;
                item.BirimId = malzeme.BirimId;
                item.Birim = malzeme.Birim;
                item.Miktar = malzeme.Miktar;
                item.PaketMiktari = malzeme.PaketMiktari;
                model.Add(item);
            }

            return model;
        }

        public List<PaketlemeMalzemeViewModel> SarflariAl()
        {
            List<PaketlemeMalzemeViewModel> model = new List<PaketlemeMalzemeViewModel>();

            // Keeps only production consumption lines whose Tur is SarfTuru.Malzeme.
            IEnumerable<UretimSarf> malzemeler = _velnonix.UretimSarfDb.UretimIdIleBul(_uretimId).Where(x => x.Tur == SarfTuru.Malzeme);
            foreach (UretimSarf malzeme in malzemeler)
            {
                var item = new PaketlemeMalzemeViewModel();
                item.Ref = malzeme.Id;
                item.Id = malzeme.SarfERPId;
                item.Kod = malzeme.SarfKodu;
                item.Aciklama = malzeme.SarfAciklamasi;
                item.BirimId = malzeme.BirimId;
                item.Birim = malzeme.Birim;
                item.Miktar = malzeme.Miktar;
                item.PaketMiktari = malzeme.PaketMiktari;
                model.Add(item);
            }

            return model;
        }

        public List<Paket> MamulleriPaketOlarakAl()
        {
            List<UretimMamul> malzemeler = _velnonix.UretimMamulDb.UretimIdIleBul(_uretimId);
            // The production products are passed to the service as entities, and barcode
            // back-filling follows the same Id 0 and description-match rule as in the recipe
            // variant.
            List<Paket> result = _velnonix.ServiceContext.PaketlemeService.UretimMamulleriniPaketOlarakAl(malzemeler);

            List<MalzemeBirimBarkod> barkodlar = _velnonix.ErpContext.GetFirmContext(_firmaNo).Services.BirimBarkod.MalzemeyeAitIlkBarkodlariAl(null, malzemeler.Select(x => x.MamulAciklamasi).ToList());
            foreach (var paket in result)
            {
                if (paket.Id == 0)
                {
                    var barkod = barkodlar.FirstOrDefault(x => x.MalzemeAciklamasi == paket.Aciklama);
                    if (barkod != null)
                    {
                        paket.Barkod = barkod.Barkod;
                    }
                }
            }

            return result;
        }

        public List<Paket> SarflariPaketOlarakAl()
        {
            // Materialised so the filter runs once, even though the list feeds both the service
            // call and the barcode lookup.
            List<UretimSarf> malzemeler = _velnonix.UretimSarfDb.UretimIdIleBul(_uretimId).Where(x => x.Tur == SarfTuru.Malzeme).ToList();
            // This production variant also passes the firm number to the packaging service, which
            // the recipe hammadde call does not.
            List<Paket> result = _velnonix.ServiceContext.PaketlemeService.UretimHammaddeleriniPaketOlarakAl(_firmaNo, malzemeler.Select(x => x.Id).ToArray());

            List<MalzemeBirimBarkod> barkodlar = _velnonix.ErpContext.GetFirmContext(_firmaNo).Services.BirimBarkod.MalzemeyeAitIlkBarkodlariAl(null, malzemeler.Select(x => x.SarfAciklamasi).ToList());
            foreach (var paket in result)
            {
                if (paket.Id == 0)
                {
                    var barkod = barkodlar.FirstOrDefault(x => x.MalzemeAciklamasi == paket.Aciklama);
                    if (barkod != null)
                    {
                        paket.Barkod = barkod.Barkod;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Maps each production product to a content entry with an empty Aciklama, the description
        /// in Icerik and the line quantity.
        /// </summary>
        public List<TanimliPaketV2Icerik> MamulleriIcerikOlarakAl()
        {
            List<UretimMamul> malzemeler = _velnonix.UretimMamulDb.UretimIdIleBul(_uretimId);
            List<TanimliPaketV2Icerik> result = new List<TanimliPaketV2Icerik>();

            foreach (var malzeme in malzemeler)
            {
                var icerik = new TanimliPaketV2Icerik();
                icerik.Icerik = malzeme.MamulAciklamasi;
                icerik.Aciklama = string.Empty;
                icerik.Miktar = malzeme.Miktar;
                result.Add(icerik);
            }

            return result;
        }

        /// <summary>
        /// The Malzeme filter is applied inside the loop, so the lines read from the repository are
        /// not themselves reduced.
        /// </summary>
        public List<TanimliPaketV2Icerik> SarflariIcerikOlarakAl()
        {
            List<UretimSarf> malzemeler = _velnonix.UretimSarfDb.UretimIdIleBul(_uretimId);
            List<TanimliPaketV2Icerik> result = new List<TanimliPaketV2Icerik>();

            foreach (var malzeme in malzemeler.Where(x => x.Tur == SarfTuru.Malzeme))
            {
                var icerik = new TanimliPaketV2Icerik();
                icerik.Icerik = malzeme.SarfAciklamasi;
                icerik.Aciklama = string.Empty;
                icerik.Miktar = malzeme.Miktar;
                result.Add(icerik);
            }

            return result;
        }
    }



    /// <summary>
    /// Static wrappers over the Windows private profile functions; they depend on kernel32.dll, so
    /// they only work on Windows.
    /// </summary>
    public class IniHelper
    {
        // INI dosyasına yazmak için API işlevi
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "WritePrivateProfileString", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
        public static extern int WritePrivateProfileString(
            string lpAppName, string lpKeyName, string lpString, string lpFileName);

        // INI dosyasından okumak için API işlevi
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GetPrivateProfileString", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
        public static extern int GetPrivateProfileString(
            string lpAppName, string lpKeyName, string lpDefault,
            System.Text.StringBuilder lpReturnedString, int nSize, string lpFileName);

        // INI dosyasından değer okuyan metot
        public static string ReadINI(string section, string key, string filePath)
        {
            try
            {
                string result = string.Empty;
                // The buffer capacity of 1024 is passed as nSize, so the API truncates any longer
                // value to fit the buffer.
                System.Text.StringBuilder temp = new System.Text.StringBuilder(1024);

                // Passing an empty default makes a missing section, key or file come back as an
                // empty string instead of raising an error; the API's return count is ignored.
                GetPrivateProfileString(section, key, "", temp, temp.Capacity, filePath);

                result = temp.ToString();
                return result;
            }
            catch (Exception ex)
            {
                // An exception raised by the call itself, for example when the DLL cannot be
                // loaded, is printed to the console, and the method returns an empty string, so
                // callers cannot tell a failure from a missing key.
                Console.WriteLine("Hata (ReadINI): " + ex.Message);
                return string.Empty;
            }
        }

        // INI dosyasına değer yazan metot
        public static void WriteINI(string section, string key, string value, string filePath)
        {
            try
            {
                // The API's integer result is discarded, so a write the API reports as failed does
                // not reach the catch block; only exceptions thrown by the call itself are logged.
                WritePrivateProfileString(section, key, value, filePath);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Hata (WriteINI): " + ex.Message);
            }
        }
    }
}
