/*
 * Supplies firm, division, factory and warehouse information read from the ERP context, mostly as
 * option lists whose items hold the number and a label of the number padded to three digits
 * followed by the name. Division options are filtered by the user's ERP permissions. Default
 * division and warehouse numbers come from system settings, whose first three characters
 * PrefixNoAl parses as the number. The default warehouse numbers are returned only when the chosen
 * division is the default division.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;
using SOLRETOR.Logo.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Views;
using SOLRETOR.VELNONIX.IO;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    public class ErpTesisBilgiService
    {
        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly ILogger<ErpTesisBilgiService> _logger;

        public ErpTesisBilgiService(VELNONIXUnitOfWork velnonix, ILoggerFactory loggerFactory)
        {
            _velnonix = velnonix;
            _logger = loggerFactory.CreateLogger<ErpTesisBilgiService>();
        }

        /// <summary>
        /// Formats the firm as its number padded to three digits and its name; for example, number
        /// 5 gives "005 - " followed by the name. An unknown firm yields a fixed message text
        /// instead of an exception.
        /// </summary>
        public string FirmaBilgisiniAl(short firmaNo)
        {
            var firma = _velnonix.ErpContext.CAPIFIRM.FirmaNoIleBul(firmaNo);

            if (firma == null) return "Firma bilgisi bulunamadı";

            return $"{firma.NR:000} - {firma.NAME}";

        }

        public List<ImageCbItemViewModel> IsyeriSecenekleriniGetir(int kullaniciId, short firmaNo)
        {
            var yetkiler = _velnonix.ERPYetkiDb.KullaniciERPYetkileriniAl(kullaniciId);

            var isyerleri = _velnonix.ErpContext.CAPIDIV.FirmaNoIleBul(firmaNo);

            // User id 1 skips both permission checks and sees every division of the firm; any
            // other user with no division-type permission gets an empty list.
            if(kullaniciId != 1)
            {
                if(yetkiler.Count == 0)
                {
                    return new List<ImageCbItemViewModel>();
                }

                if(!yetkiler.Any(x => x.Tur == ERPYetkiTuru.Isyeri))
                {
                    return new List<ImageCbItemViewModel>();
                }
            }

            // Only division numbers from division-type permissions are kept; for user id 1 the
            // Contains test is never reached because the first condition short-circuits.
            var isyeriYetkileri = yetkiler.Where(x => x.Tur == ERPYetkiTuru.Isyeri).Select(x => x.IsyeriNo).ToList();

            var sonuc = isyerleri.Where(x => kullaniciId == 1 || isyeriYetkileri.Contains(x.NR)).Select(x => new ImageCbItemViewModel
            {
                Deger = x.NR,
                Aciklama = $"{x.NR:000}, {x.NAME}"
            }).ToList();

            return sonuc;
        }

        public short VarsayilanIsyeriNoAl()
        {
            return PrefixNoAl(_velnonix.SistemAyarlari.VarsayilanIsyeri);
        }

        public List<ImageCbItemViewModel> FabrikaSecenekleriniGetir(short firmaNo)
        {                        
            var fabrikalar = _velnonix.ErpContext.CAPIFACTORY.FirmaNoIleBul(firmaNo).Select(x => new ImageCbItemViewModel
            {
                Deger = x.NR,
                Aciklama = $"{x.NR:000}, {x.NAME}"
            }).ToList();
           
            return fabrikalar;
        }

        public List<ImageCbItemViewModel> AmbarSecenekleriniGetir(short firmaNo, short isyeriNo, short fabrikaNo)
        {
            var ambarlar = _velnonix.ErpContext.CAPIWHOUSE.Bul(new AmbarFiltre
            {
                FirmaNo = firmaNo,
                IsyeriNo = isyeriNo,
                FabrikaNo = fabrikaNo
            }).Select(x => new ImageCbItemViewModel
            {
                Deger = x.NR,
                Aciklama = $"{x.NR:000}, {x.NAME}"
            }).ToList();

            return ambarlar;
        }

        /// <summary>
        /// Returns 0 when the selected division differs from the default division, or when the
        /// warehouse setting is blank or shorter than three characters.
        /// </summary>
        public short VarsayilanUretimdenGirisAmbarNoAl(short seciliIsyeriNo)
        {
            var varsayilanIsyeriNo = PrefixNoAl(_velnonix.SistemAyarlari.VarsayilanIsyeri);

            if (seciliIsyeriNo != varsayilanIsyeriNo)
                return 0;

            return PrefixNoAl(_velnonix.SistemAyarlari.VarsayilanUretimdenGirisAmbari);
        }

        public short VarsayilanSarfFireAmbarNoAl(short seciliIsyeriNo)
        {
            var varsayilanIsyeriNo = PrefixNoAl(_velnonix.SistemAyarlari.VarsayilanIsyeri);

            if (seciliIsyeriNo != varsayilanIsyeriNo)
                return 0;

            return PrefixNoAl(_velnonix.SistemAyarlari.VarsayilanSarfFireAmbari);
        }

        /// <summary>
        /// Null, blank or values shorter than three characters give 0. Otherwise the first three
        /// characters must form a number, so "012, ..." gives 12, and a non-numeric prefix makes
        /// Convert.ToInt16 throw FormatException.
        /// </summary>
        private short PrefixNoAl(string deger)
        {
            if (string.IsNullOrWhiteSpace(deger) || deger.Length < 3)
                return 0;

            return Convert.ToInt16(deger.Substring(0, 3));
        }
    }
}
