/*
 * Loads and saves four groups of settings: system, per-user, customization and ERP Logo. Each
 * group is stored as name/value text rows and mapped onto the same-named public properties of a
 * settings model by reflection. Every read method starts from a fresh model and overwrites only
 * the properties that have a matching row. Every save method walks all public properties, turns
 * each value into text, and then updates the row with that name or inserts a new one. System
 * settings can also be listed in display order and numbered as "group.position" by category. All
 * data access goes through the unit of work passed to the constructor.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore;
using SOLRETOR.VELNONIX.ApplicationCore.Configuration;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    public class AyarService
    {
        /// <summary>
        /// Shared by every method; the save methods commit through its SaveChanges.
        /// </summary>
        private readonly VELNONIXUnitOfWork _velnonix;

        public AyarService(VELNONIXUnitOfWork velnonix)
        {
            _velnonix = velnonix;
        }

        #region Sistem Ayarları

        /// <summary>
        /// Properties with no stored row keep the values a new SistemAyarlari starts with. Rows
        /// whose ParametreAdi names no public property are skipped, because GetProperty returns
        /// null for them. The lookup is case-sensitive.
        /// </summary>
        public SistemAyarlari SistemAyarlariniAl()
        {
            SistemAyarlari ayarModel = new SistemAyarlari();
            Type type = ayarModel.GetType();
            List<SistemAyar> parametreListesi = _velnonix.SistemAyarDb.Listele();

            foreach (SistemAyar param in parametreListesi)
            {
                var propertyInfo = type.GetProperty(param.ParametreAdi);
                if (propertyInfo != null)
                {
                    // The text is parsed into the property's own type, so stored values must be in
                    // the format ConvertObjectToString writes when saving.
                    object deger = ParameterTypeConverter.ConvertStringToObject(param.ParametreDegeri, propertyInfo.PropertyType);
                    propertyInfo.SetValue(ayarModel, deger);
                }
            }
            return ayarModel;
        }

        /// <summary>
        /// Properties carrying an OrderAttribute sort by its Order, and those without one get
        /// 99999, so they go last. OrderBy is stable, so ties keep the order GetProperties
        /// returned.
        /// </summary>
        public string[] SistemAyarlariIsimleriniAl()
        {
            return typeof(SistemAyarlari).GetProperties()
                   .OrderBy(x =>
                       x.GetCustomAttributes(typeof(OrderAttribute), true)
                               .Cast<OrderAttribute>()
                               .FirstOrDefault()?.Order ?? 99999) 
                   .Select(x => x.Name)
                   .ToArray();
        }

        /// <summary>
        /// Uses the same ordering as SistemAyarlariIsimleriniAl, so the item list and the name list
        /// line up. Each item reads its value from ayarModel.
        /// </summary>
        public List<SistemParametreItemModel> SistemParametreItemModelListesiAl(SistemAyarlari ayarModel)
        {
            List<SistemParametreItemModel> parametreListesi = typeof(SistemAyarlari).GetProperties()
                .OrderBy(x => x.GetCustomAttributes(typeof(OrderAttribute), true)
                                    .Cast<OrderAttribute>()
                                    .FirstOrDefault()?.Order ?? 99999)
                .Select(p => SistemParametreItemModel.FromProperty(ayarModel, p))
                .ToList();

            // Group numbers follow the order in which categories first appear in the sorted list,
            // not alphabetical order.
            var grupIndeksleri = new Dictionary<string, int>(StringComparer.CurrentCulture);
            var grupIciSayaclari = new Dictionary<string, int>(StringComparer.CurrentCulture);

            foreach (var parametre in parametreListesi)
            {
                // Parameters with a null category share one group with those whose category is
                // empty.
                string kategori = parametre.Kategori ?? String.Empty;

                if (!grupIndeksleri.ContainsKey(kategori))
                {
                    // Count + 1 gives 1-based group numbers. For example, sorted categories A, B,
                    // A, C get GrupNo 1, 2, 1, 3, GrupIciSira 1, 1, 2, 1, and ParametreNo "1.1",
                    // "2.1", "1.2", "3.1".
                    grupIndeksleri[kategori] = grupIndeksleri.Count + 1;
                }
                parametre.GrupNo = grupIndeksleri[kategori];

                int grupIciSira;
                if (!grupIciSayaclari.TryGetValue(kategori, out grupIciSira))
                {
                    grupIciSira = 0;
                }
                // The per-category counter starts at 0 and is incremented before use, so the first
                // parameter of each group is number 1.
                grupIciSira++;
                grupIciSayaclari[kategori] = grupIciSira;

                parametre.GrupIciSira = grupIciSira;
                parametre.ParametreNo = $"{parametre.GrupNo}.{grupIciSira}";
            }

            return parametreListesi;
        }

        /// <summary>
        /// Loads the existing rows once, then upserts one row per public property. Rows whose name
        /// is no longer a property are left as they are. New rows get an empty Aciklama.
        /// </summary>
        public void SistemAyarlariniKaydet(SistemAyarlari ayarlarModel)
        {
            List<SistemAyar> mevcutParametreler = _velnonix.SistemAyarDb.Listele();

            foreach (var prop in typeof(SistemAyarlari).GetProperties())
            {
                var parametreAdi = prop.Name;
                var parametreDegeri = ParameterTypeConverter.ConvertObjectToString(prop.GetValue(ayarlarModel));

                // Matching uses ordinal string equality on the name. If two rows share a name,
                // only the first one is updated.
                var ayar = mevcutParametreler.FirstOrDefault(x => x.ParametreAdi == parametreAdi);

                if (ayar == null)
                {
                    ayar = new SistemAyar
                    {
                        ParametreAdi = parametreAdi,
                        ParametreDegeri = parametreDegeri,
                        Aciklama = String.Empty
                    };
                    _velnonix.SistemAyarDb.Ekle(ayar);
                }
                else
                {
                    ayar.ParametreDegeri = parametreDegeri;
                    _velnonix.SistemAyarDb.Guncelle(ayar);
                }
            }

            // A single commit after the loop saves all property rows together.
            _velnonix.SaveChanges();
        }

        #endregion

        #region Kullanıcı Ayarları

        /// <summary>
        /// Follows the same pattern as the system settings, but reads only the rows belonging to
        /// kullaniciId.
        /// </summary>
        public KullaniciAyarlari KullaniciAyarlariniAl(int kullaniciId)
        {
            KullaniciAyarlari ayarModel = new KullaniciAyarlari();
            Type type = ayarModel.GetType();

            List<KullaniciAyar> parametreListesi = _velnonix.KullaniciAyarDb.KullaniciIdIleBul(kullaniciId);

            foreach (KullaniciAyar param in parametreListesi)
            {
                var propertyInfo = type.GetProperty(param.ParametreAdi);
                if (propertyInfo != null)
                {
                    object deger = ParameterTypeConverter.ConvertStringToObject(param.ParametreDegeri, propertyInfo.PropertyType);
                    propertyInfo.SetValue(ayarModel, deger);
                }
            }
            return ayarModel;
        }

        public void KullaniciAyarlariniKaydet(int kullaniciId, KullaniciAyarlari ayarlarModel)
        {
            List<KullaniciAyar> mevcutParametreler = _velnonix.KullaniciAyarDb.KullaniciIdIleBul(kullaniciId);

            foreach (var prop in typeof(KullaniciAyarlari).GetProperties())
            {
                var parametreAdi = prop.Name;
                var parametreDegeri = ParameterTypeConverter.ConvertObjectToString(prop.GetValue(ayarlarModel));

                var ayar = mevcutParametreler.FirstOrDefault(x => x.ParametreAdi == parametreAdi);

                if (ayar == null)
                {
                    // New rows carry KullaniciId so that KullaniciIdIleBul finds them on the next
                    // read.
                    ayar = new KullaniciAyar
                    {
                        KullaniciId = kullaniciId,
                        ParametreAdi = parametreAdi,
                        ParametreDegeri = parametreDegeri
                    };
                    _velnonix.KullaniciAyarDb.Ekle(ayar);
                }
                else
                {
                    ayar.ParametreDegeri = parametreDegeri;
                    _velnonix.KullaniciAyarDb.Guncelle(ayar);
                }
            }

            _velnonix.SaveChanges();
        }

        #endregion

        #region Özelleştirme Ayarları

        /// <summary>
        /// Customization rows keep their name in Ad and their value in Deger; otherwise the mapping
        /// is the same as for system settings.
        /// </summary>
        public OzellestirmeAyarlari OzellestirmeAyarlariniAl()
        {
            OzellestirmeAyarlari ayarModel = new OzellestirmeAyarlari();
            Type type = ayarModel.GetType();

            List<OzellestirmeAyari> parametreListesi = _velnonix.OzellestirmeAyariDb.Listele();

            foreach (OzellestirmeAyari param in parametreListesi)
            {
                var propertyInfo = type.GetProperty(param.Ad);
                if (propertyInfo != null)
                {
                    object deger = ParameterTypeConverter.ConvertStringToObject(param.Deger, propertyInfo.PropertyType);
                    propertyInfo.SetValue(ayarModel, deger);
                }
            }
            return ayarModel;
        }

        /// <summary>
        /// Unlike the system and user saves, this commits after each insert or update. If an
        /// exception occurs partway, the properties already processed stay saved.
        /// </summary>
        public void OzellestirmeAyarlariniKaydet(OzellestirmeAyarlari ayarlarModel)
        {
            List<OzellestirmeAyari> mevcutParametreler = _velnonix.OzellestirmeAyariDb.Listele();

            foreach (var prop in typeof(OzellestirmeAyarlari).GetProperties())
            {
                var parametreAdi = prop.Name;
                var parametreDegeri = ParameterTypeConverter.ConvertObjectToString(prop.GetValue(ayarlarModel));

                var ayar = mevcutParametreler.FirstOrDefault(x => x.Ad == parametreAdi);

                if (ayar == null)
                {
                    ayar = new OzellestirmeAyari
                    {
                        Ad = parametreAdi,
                        Deger = parametreDegeri
                    };
                    _velnonix.OzellestirmeAyariDb.Ekle(ayar);
                    _velnonix.SaveChanges();
                }
                else
                {
                    ayar.Deger = parametreDegeri;
                    _velnonix.OzellestirmeAyariDb.Guncelle(ayar);
                    _velnonix.SaveChanges();
                }
            }
        }
        #endregion

        #region ERP Logo Ayarları
        /// <summary>
        /// Reads ERP Logo settings from Ad/Deger rows with the same reflection mapping as the other
        /// groups.
        /// </summary>
        public ERPAyarlariLogo ERPLogoAyarlariniAl()
        {
            ERPAyarlariLogo ayarModel = new ERPAyarlariLogo();
            Type type = ayarModel.GetType();

            List<ERPAyariLogo> parametreListesi = _velnonix.ERPAyariLogoDb.Listele();

            foreach (ERPAyariLogo param in parametreListesi)
            {
                var propertyInfo = type.GetProperty(param.Ad);
                if (propertyInfo != null)
                {
                    object deger = ParameterTypeConverter.ConvertStringToObject(param.Deger, propertyInfo.PropertyType);
                    propertyInfo.SetValue(ayarModel, deger);
                }
            }
            return ayarModel;
        }

        /// <summary>
        /// Commits after every property, as OzellestirmeAyarlariniKaydet does, so the rows are
        /// persisted one at a time.
        /// </summary>
        public void ERPLogoAyarlariniKaydet(ERPAyarlariLogo ayarlarModel)
        {
            List<ERPAyariLogo> mevcutParametreler = _velnonix.ERPAyariLogoDb.Listele();
            foreach (var prop in typeof(ERPAyarlariLogo).GetProperties())
            {
                var parametreAdi = prop.Name;
                var parametreDegeri = ParameterTypeConverter.ConvertObjectToString(prop.GetValue(ayarlarModel));
                var ayar = mevcutParametreler.FirstOrDefault(x => x.Ad == parametreAdi);

                if (ayar == null)
                {
                    ayar = new ERPAyariLogo
                    {
                        Ad = parametreAdi,
                        Deger = parametreDegeri
                    };
                    _velnonix.ERPAyariLogoDb.Ekle(ayar);
                    _velnonix.SaveChanges();
                }
                else
                {
                    ayar.Deger = parametreDegeri;
                    _velnonix.ERPAyariLogoDb.Guncelle(ayar);
                    _velnonix.SaveChanges();
                }
            }
        }


        #endregion
    }
}
