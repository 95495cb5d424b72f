/*
 * Reads attribute value records for a filter and turns them into view objects, and copies an
 * attribute set record with its values from a source record to a target. Conversion loads the
 * user's permission codes, the attributes the values point to and, for option-type attributes,
 * their active options; each attribute then converts its own raw value with module and type. All
 * reads and inserts go through the unit of work given to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using Microsoft.Extensions.Logging;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    public class OzellikKayitlariService
    {
        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly ILogger<OzellikSetService> _logger;

        public OzellikKayitlariService(VELNONIXUnitOfWork velnonix,
            ILoggerFactory loggerFactory)
        {
            _velnonix = velnonix;
            _logger = loggerFactory.CreateLogger<OzellikSetService>();
        }

        /// <summary>
        /// Loads the values matching the filter and hands them to the conversion method; if nothing
        /// matches, the result is an empty list.
        /// </summary>
        public List<OzellikDegerDTO> OzellikDegerleriniBulDTOyaCevir(OzellikDegerKayitlariFiltre filtre, int kullaniciId)
        {
            List<YetkiOzelKod> kullaniciYetkileri = _velnonix.YetkiOzelKodDb.KullaniciOzellikYetkiOzelKodlariniAl(kullaniciId);
            List<OzellikDegerKayitlari> ozellikDegerleri = _velnonix.OzellikDegerKayitlariDb.Listele(filtre);
            return OzellikDegerleriniDTOyaCevir(ozellikDegerleri, kullaniciId);
        }

        #region HELPER METHODS

        public List<OzellikDegerDTO> OzellikDegerleriniDTOyaCevir(List<OzellikDegerKayitlari> ozellikDegerleri, int kullaniciId)
        {
            List<YetkiOzelKod> kullaniciYetkileri = _velnonix.YetkiOzelKodDb.KullaniciOzellikYetkiOzelKodlariniAl(kullaniciId);
            List<OzellikDegerDTO> donecekListe = new List<OzellikDegerDTO>();
            // Null or empty input returns an empty list, but only after the permission lookup
            // above has already run.
            if (ozellikDegerleri == null || ozellikDegerleri.Count == 0) return donecekListe;
            //Seçilen  ölçülen sadece çok seçimli özellikler için ozellikleri veri tabanından bulalım
            List<int> listedekiOzellikIdleri = ozellikDegerleri.Select(x => x.OzellikId).ToList();
            // Loads every attribute and keeps only those referenced by at least one value.
            List<Ozellik> listedekiOzellikler = _velnonix.OzellikDb.Listele().Where(x => listedekiOzellikIdleri.Contains(x.Id)).ToList();
            OzelligeSecenekleriDahilEt(ref listedekiOzellikler);

            // Output keeps the input order and length. Each value looks up its attribute by id,
            // and First throws if an id has no loaded attribute. For example, two values with
            // OzellikId 7 both convert through the same attribute object.
            donecekListe = ozellikDegerleri.Select(x => listedekiOzellikler.First(y => y.Id == x.OzellikId).OzellikDegerViewModelNesnesineCevir(x.OzellikDeger, kullaniciYetkileri, x.Modul, x.Tur)).ToList();
            return donecekListe;
        }

        /// <summary>
        /// Groups all active options by attribute id once. For each option-type attribute, it
        /// appends that group's options and points each option back at the attribute. Other types
        /// get no options, and a second call on the same objects appends the options again.
        /// </summary>
        private void OzelligeSecenekleriDahilEt(ref List<Ozellik> ozellikler)
        {
            List<IGrouping<int, OzellikSecenegi>> _ozellikGroup =
                _velnonix.OzellikSecenegiDb.Listele().Where(x => x.Aktif).ToList().GroupBy(x => x.OzellikId).ToList();

            foreach (var ozellik in ozellikler.Where(x => x.Tur == OzellikTur.Secenek))
            {
                foreach (var item in _ozellikGroup.Where(x => x.Key == ozellik.Id))
                {
                    foreach (var secenek in item)
                    {
                        secenek.Ozellik = ozellik;
                        ozellik.OzellikSecenekleri.Add(secenek);
                    }
                }
            }
        }

        /// <summary>
        /// The source set record is matched by module, type and record id, while source values are
        /// also filtered by module record id. If there is no source set record, nothing is copied,
        /// not even values.
        /// </summary>
        public void OzellikSetiVeDegerleriKopyalaKaydet(OzellikSetiVeDegerleriKopyalaDTO kopyaModel)
        {
            OzellikSetiKayitlariFiltre setFiltre = new OzellikSetiKayitlariFiltre();

            setFiltre.Modul = kopyaModel.KaynakModul;
            setFiltre.Tur = kopyaModel.KaynakTur;
            setFiltre.KayitId = kopyaModel.KaynakKayitId;

            var _kaynakSetKaydi = _velnonix.OzellikSetiKayitlariDb.Bul(setFiltre).FirstOrDefault();

            if (_kaynakSetKaydi == null) return;

            //önce ilk kaydı yapalım
            OzellikSetiKayitlari _ilkKaydedilecek = new OzellikSetiKayitlari()
            {
                Modul = kopyaModel.HedefModul,
                Tur = kopyaModel.HedefTur,
                ModulKayitId = kopyaModel.HedefModulKayitId,
                KayitId = kopyaModel.HedefKayitId,
                OzellikSetiId = _kaynakSetKaydi.OzellikSetiId
            };

            // The target set record reuses the source's set id, so both records point at the same
            // attribute set.
            _velnonix.OzellikSetiKayitlariDb.Ekle(_ilkKaydedilecek);

            OzellikDegerKayitlariFiltre filtre = new OzellikDegerKayitlariFiltre();
            filtre.Modul = kopyaModel.KaynakModul;
            filtre.Tur = kopyaModel.KaynakTur;
            filtre.ModulKayitId = kopyaModel.KaynakModulKayitId;
            filtre.KayitId = kopyaModel.KaynakKayitId;


            var ozellikDegerleri = _velnonix.OzellikDegerKayitlariDb.Listele(filtre);

            foreach (var ozellikDeger in ozellikDegerleri)
            {
                // Operation, set id and raw value are copied, while target keys, the current local
                // time and the requesting user replace the source's own.
                var _kaydedilecek = new OzellikDegerKayitlari()
                {
                    Modul = kopyaModel.HedefModul,
                    Tur = kopyaModel.HedefTur,
                    ModulKayitId = kopyaModel.HedefModulKayitId,
                    KayitId = kopyaModel.HedefKayitId,
                    OzellikId = ozellikDeger.OzellikId,
                    OperasyonId = ozellikDeger.OperasyonId,
                    OzellikSetId = ozellikDeger.OzellikSetId,
                    OzellikDeger = ozellikDeger.OzellikDeger,
                    OlusturulmaTarihi = DateTime.Now,
                    Olusturan = kopyaModel.KullaniciId
                };

                _velnonix.OzellikDegerKayitlariDb.Ekle(_kaydedilecek);
            }
        }
        #endregion

    }
}
