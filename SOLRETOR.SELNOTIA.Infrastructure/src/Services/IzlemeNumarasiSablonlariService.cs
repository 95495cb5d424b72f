/*
 * Produces a requested count of tracking numbers, one per pass, and stores the template's counters
 * after each. Each pass loads the template and gathers the stored daily last numbers of its
 * daily-counting fields. GenelNumaraSablonIslemleri then builds the number, after which
 * running-counter fields are marked modified and daily entries are added or modified before
 * saving. All numbers of one call share one timestamp.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Text;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.SELNOTIA.Infrastructure.Services
{
    /// <summary>
    /// Produces tracking numbers from the company and period's tracking-number template (the
    /// GenelNumaraSablonu of type Izleme, which the IzlemeNumarasiSablonu tables became),
    /// persisting counters and template fields after every number.
    /// </summary>
    public class IzlemeNumarasiSablonlariService
    {
        private readonly SELNOTIAUnitOfWork _selnotia;

        public IzlemeNumarasiSablonlariService(SELNOTIAUnitOfWork selnotia)
        {
            _selnotia = selnotia;
        }

        public List<string> NumaraArttir(string erpVeritabani, short firmaNo, short donemNo, int adet)
        {
            // Zero or negative counts are rejected before anything is read or written.
            if (adet <= 0)
            {
                throw new Exception("Adet 1 veya daha büyük olmalı");
            }

            // Read once so every number of this call uses the same day, even if the loop runs past
            // midnight; the daily lookups and the filter below depend on it.
            var tarih = DateTime.Now;

            var sonuc = new List<string>();
            GenelNumaraSablonIslemleri islem = new GenelNumaraSablonIslemleri();
            for (int i = 0; i < adet; i++)
            {
                // Reloaded on every pass so each number starts from the counters saved by the
                // previous pass.
                var sablon = _selnotia.GenelNumaraSablonuDb.Bul(erpVeritabani, firmaNo, donemNo, GenelNumaraSablonTuru.Izleme);
                if (sablon == null)
                {
                    throw new Exception("İzleme numarası şablonu bulunamadı");
                }
                //GÜNLÜK SON NUMARALARI ALMAK İÇİN KULLANACAĞIZ
                GenelNumaraOlusturDegerler degerler = new GenelNumaraOlusturDegerler()
                {
                    Tarih = tarih,
                    FisTarihi = tarih,
                    GunlukSonNumaralar = new List<GenelNumaraSablonuGunlukSonNumara>()
                };
                foreach (var alan in sablon.Alanlar.Where(x => x.Tur == GenelNumaraSablonAlaniTuru.GunlukArtanNumara))
                {
                    var gunlukSonNumara = _selnotia.GenelNumaraSablonuGunlukSonNumaraDb.Bul(erpVeritabani, firmaNo, donemNo, alan.Id, degerler.Tarih);

                    // Fields with no row for the day yet are left out of the list.
                    if (gunlukSonNumara != null)
                    {
                        degerler.GunlukSonNumaralar.Add(gunlukSonNumara);
                    }
                }

                string numara = islem.NumaraOlustur(sablon, degerler);
                sonuc.Add(numara);

                foreach (var alan in sablon.Alanlar)
                {
                    switch (alan.Tur)
                    {
                        // Running-counter fields are marked modified so their changed values are
                        // written; other field types are not touched here.
                        case GenelNumaraSablonAlaniTuru.ArtanNumara:
                            _selnotia.GenelNumaraSablonAlaniDb.Guncelle(alan);
                            break;
                        case GenelNumaraSablonAlaniTuru.GunlukArtanNumara:
                            // Only an entry for this field and this call's day is persisted;
                            // fields without one are skipped.
                            var gunlukSonNumara = degerler.GunlukSonNumaralar.FirstOrDefault(x => x.GenelNumaraSablonAlaniId == alan.Id && x.Yil == tarih.Year && x.Ay == tarih.Month && x.Gun == tarih.Day);
                            if (gunlukSonNumara != null)
                            {
                                // Id 0 means the entry is not stored yet, so it gets the ERP
                                // database, company and period that form its lookup key before
                                // being added.
                                if (gunlukSonNumara.Id == 0)
                                {
                                    gunlukSonNumara.ERPVeritabani = erpVeritabani;
                                    gunlukSonNumara.FirmaNo = firmaNo;
                                    gunlukSonNumara.DonemNo = donemNo;
                                    _selnotia.GenelNumaraSablonuGunlukSonNumaraDb.Ekle(gunlukSonNumara);
                                }
                                else
                                {
                                    _selnotia.GenelNumaraSablonuGunlukSonNumaraDb.Guncelle(gunlukSonNumara);
                                }
                            }
                            break;
                    }
                }
                // Saving inside the loop commits each number's counters before the next pass reads
                // them, so an exception in a later pass leaves the earlier numbers stored.
                _selnotia.SaveChanges();
            }

            return sonuc;
        }
    }
}
