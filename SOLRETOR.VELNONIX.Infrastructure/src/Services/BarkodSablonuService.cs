/*
 * Manages barcode templates (list, find, save, delete) and issues the next unused EAN-8 or EAN-13
 * barcode from a template. SonrakiBarkod takes either the template's last issued base,
 * incremented, or its normalized starting number. It adds a check digit and asks
 * MamulBilesenService whether the code is in use, incrementing until a free one is found. It then
 * stores that base back on the template and commits.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Text;
using System.Collections.Generic;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    public class BarkodSablonuService
    {
        private readonly VELNONIXUnitOfWork _velnonix;

        public BarkodSablonuService(VELNONIXUnitOfWork velnonix, ILoggerFactory loggerFactory)
        {
            _velnonix = velnonix;
        }

        public List<BarkodSablonu> Listele(bool sadeceAktif = false)
        {
            return _velnonix.BarkodSablonuDb.Listele(sadeceAktif);
        }

        public BarkodSablonu Bul(int id)
        {
            return _velnonix.BarkodSablonuDb.IdIleBul(id);
        }

        /// <summary>
        /// A null template or a blank name throws a VELNONIXException. An Id above zero means
        /// update; otherwise the template is inserted.
        /// </summary>
        public void Kaydet(BarkodSablonu sablon)
        {
            if (sablon == null)
            {
                throw new VELNONIXException("Şablon boş olamaz.");
            }
            if (string.IsNullOrWhiteSpace(sablon.Ad))
            {
                throw new VELNONIXException("Şablon adı zorunludur.");
            }

            if (sablon.Id > 0)
            {
                _velnonix.BarkodSablonuDb.Guncelle(sablon);
            }
            else
            {
                _velnonix.BarkodSablonuDb.Ekle(sablon);
            }
            _velnonix.SaveChanges();
        }

        /// <summary>
        /// Deleting an id that does not exist returns without doing anything.
        /// </summary>
        public void Sil(int id)
        {
            var sablon = _velnonix.BarkodSablonuDb.IdIleBul(id);
            if (sablon == null)
            {
                return;
            }
            _velnonix.BarkodSablonuDb.Sil(sablon);
            _velnonix.SaveChanges();
        }

        /// <summary>
        /// Şablonun bir sonraki boş barkodunu üretir ve şablonun SonUretilenNo alanını günceller.
        /// Not: SonUretilenNo, TABAN alanıdır (EAN-13 için 12 hane, EAN-8 için 7 hane);
        /// check digit bu değerden hesaplanır.
        /// Kullanımda olan barkodlar MamulBilesenService.BarkodKullanimda ile denetlenip atlanır.
        /// </summary>
        public string SonrakiBarkod(int sablonId, short firmaNo)
        {
            var sablon = _velnonix.BarkodSablonuDb.IdIleBul(sablonId);
            if (sablon == null)
            {
                throw new VELNONIXException("Barkod şablonu bulunamadı.");
            }

            // Any type other than EAN8 uses the 12-digit base.
            int taban = sablon.BarkodTuru == BarkodTuru.EAN8 ? 7 : 12;
            // SonUretilenNo holds the last base issued, so later calls increment it. The first
            // call starts from BaslangicNo itself.
            string adaySonIc = string.IsNullOrWhiteSpace(sablon.SonUretilenNo)
                ? TabaniNormalize(sablon.BaslangicNo, taban)
                : Sablon.Artir(sablon.SonUretilenNo);

            var mamulBilesenService = _velnonix.ServiceContext.MamulBilesenService;
            string ean;
            // The loop only exits once BarkodKullanimda reports the code as free, so it keeps
            // trying until one is found.
            while (true)
            {
                ean = Barkod.TabandanCheckDigitliUret(adaySonIc);
                if (!mamulBilesenService.BarkodKullanimda(ean, firmaNo))
                {
                    break;
                }
                adaySonIc = Sablon.Artir(adaySonIc);
            }

            // Stores the base without its check digit, which the next call increments.
            sablon.SonUretilenNo = adaySonIc;
            _velnonix.BarkodSablonuDb.Guncelle(sablon);
            _velnonix.SaveChanges();
            return ean;
        }

        /// <summary>
        /// Trims the value, then cuts it to uzunluk characters or right-pads it with '0'. For
        /// example, "869" with length 12 becomes "869000000000", and null becomes a string of
        /// twelve zeros.
        /// </summary>
        private static string TabaniNormalize(string onek, int uzunluk)
        {
            onek = (onek ?? string.Empty).Trim();
            if (onek.Length > uzunluk)
            {
                return onek.Substring(0, uzunluk);
            }
            return onek.PadRight(uzunluk, '0');
        }
    }
}
