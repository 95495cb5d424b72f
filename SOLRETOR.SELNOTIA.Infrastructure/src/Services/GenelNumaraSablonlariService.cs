/*
 * Builds document numbers from a general number template chosen by ERP database, firm, period and
 * type. SiradakiNumarayiBul only previews the next number. It copies the template fields and
 * today's daily last-number records into new objects, hands those to
 * GenelNumaraSablonIslemleri.NumaraOlustur and saves nothing. NumaraArttir produces adet numbers,
 * one per loop pass. Each pass reloads the template, passes the loaded objects themselves to
 * NumaraOlustur, then sends the incrementing fields and daily records to Guncelle or Ekle and
 * saves. This lets the next pass start from what the previous one stored.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Text;

namespace SOLRETOR.SELNOTIA.Infrastructure.Services
{
    public class GenelNumaraSablonlariService
    {
        private readonly SELNOTIAUnitOfWork _selnotia;

        public GenelNumaraSablonlariService(SELNOTIAUnitOfWork selnotia)
        {
            _selnotia = selnotia;
        }

        public string? SiradakiNumarayiBul(string erpVeritabani, short firmaNo, short donemNo, GenelNumaraSablonTuru tur)
        {
            var genelNumaraSablonu = _selnotia.GenelNumaraSablonuDb.Bul(erpVeritabani, firmaNo, donemNo, tur);
            if (genelNumaraSablonu == null)
            {
                return null;
            }

            // One timestamp feeds Tarih, FisTarihi and the daily lookups, so every part of the
            // number refers to the same moment.
            var suan = DateTime.Now;

            // The preview template carries only the fields' Id, SiraNo, Tur and Deger; no other
            // template data goes into the calculation.
            var genelNumaraSablonu1 = new GenelNumaraSablonu()
            {
                Alanlar = genelNumaraSablonu.Alanlar
                    .Select(x => new GenelNumaraSablonAlani()
                    {
                        Id = x.Id,
                        SiraNo = x.SiraNo,
                        Tur = x.Tur,
                        Deger = x.Deger
                    })
                    .ToList()
            };

            var hesaplamaDegerleri = new GenelNumaraOlusturDegerler()
            {
                Tarih = suan,
                FisTarihi = suan
            };

            // bu numaranın bir alanı Genel Numara Şablonundan geliyorsa, o genel numara şablon alanının o günki son numarasını al (numara için)
            foreach (var harf in genelNumaraSablonu.Alanlar.Where(x => x.Tur == GenelNumaraSablonAlaniTuru.GunlukArtanNumara))
            {
                // Looks up the record of this field for today's date; when there is none, nothing
                // is added and the calculation proceeds without it.
                var gunlukSonNumara = _selnotia.GenelNumaraSablonuGunlukSonNumaraDb.Bul(erpVeritabani, firmaNo, donemNo, harf.Id, suan);
                if (gunlukSonNumara != null)
                {
                    // gelen bilgileri hesaplamaya iletilmek üzere listeye ekle
                    // bu hesaplamalar bittikten sonra günlük son numaraları bul fonksiyonu geçerli değil!
                    // bu bilgilerin şablon alanına kaydedilmesi gerekiyor
                    hesaplamaDegerleri.GunlukSonNumaralar.Add(new GenelNumaraSablonuGunlukSonNumara()
                    {
                        GenelNumaraSablonAlaniId = gunlukSonNumara.GenelNumaraSablonAlaniId,
                        Yil = gunlukSonNumara.Yil,
                        Ay = gunlukSonNumara.Ay,
                        Gun = gunlukSonNumara.Gun,
                        SonNumara = gunlukSonNumara.SonNumara
                    });
                }
            }

            var hesaplama = new GenelNumaraSablonIslemleri();
            var yeniNumara = hesaplama.NumaraOlustur(genelNumaraSablonu1, hesaplamaDegerleri);

            // Null is returned only when no template exists; otherwise it returns whatever
            // NumaraOlustur produced.
            return yeniNumara;
        }

        public List<string> NumaraArttir(string erpVeritabani, short firmaNo, short donemNo, GenelNumaraSablonTuru tur, int adet)
        {
            if (adet <= 0)
            {
                // A count of zero or less throws a plain Exception before any database access.
                throw new Exception("Adet 1 veya daha büyük olmalı");
            }

            // Taken once before the loop, so all numbers of one call use the same date even if the
            // loop runs past midnight.
            var suan = DateTime.Now;

            var genelNumaraSablonIslemleri = new GenelNumaraSablonIslemleri();
            var yeniNumaralar = new List<string>();

            // Example: adet 3 means three reloads, three SaveChanges and three numbers, in the
            // order they were made.
            for (var i = 0; i < adet; i++)
            {
                // şablon tanımını bul
                // bir işlem yapılacağı için SaveChanges edilecek. Bu yüzden tanımı takibe alıyor.
                var genelNumaraSablonu = _selnotia.GenelNumaraSablonuDb.Bul(erpVeritabani, firmaNo, donemNo, tur) ?? throw new InvalidOperationException("'" + tur.ToDisplayString() + "' şablon tanımı bulunamadı");

                var hesaplamaDegerleri = new GenelNumaraOlusturDegerler()
                {
                    Tarih = suan,
                    FisTarihi = suan,
                    GunlukSonNumaralar = new()
                };

                foreach (var genelNumaraSablonAlani in genelNumaraSablonu.Alanlar.Where(x => x.Tur == GenelNumaraSablonAlaniTuru.GunlukArtanNumara))
                {
                    // Unlike the preview, the loaded record itself goes into the list, so the
                    // object later sent to Guncelle is this same record.
                    var gunlukSonNumara = _selnotia.GenelNumaraSablonuGunlukSonNumaraDb.Bul(erpVeritabani, firmaNo, donemNo, genelNumaraSablonAlani.Id, hesaplamaDegerleri.Tarih);
                    if (gunlukSonNumara != null)
                    {
                        // gelen bilgileri hesaplamaya iletilmek üzere listeye ekle
                        // bu hesaplamalar bittikten sonra günlük son numaraları bul fonksiyonu geçerli değil!
                        // bu bilgilerin şablon alanına kaydedilmesi gerekiyor
                        hesaplamaDegerleri.GunlukSonNumaralar.Add(gunlukSonNumara);
                    }
                }

                var yeniNumara = genelNumaraSablonIslemleri.NumaraOlustur(genelNumaraSablonu, hesaplamaDegerleri);
                yeniNumaralar.Add(yeniNumara);

                foreach (var alan in genelNumaraSablonu.Alanlar)
                {
                    switch (alan.Tur)
                    {
                        case GenelNumaraSablonAlaniTuru.ArtanNumara:
                            // Only ArtanNumara and GunlukArtanNumara fields are written back;
                            // fields of any other type are skipped.
                            _selnotia.GenelNumaraSablonAlaniDb.Guncelle(alan);
                            break;

                        case GenelNumaraSablonAlaniTuru.GunlukArtanNumara:
                            // bu alanı hesaplamak için bir günlük son numarası kaydı bekleniyordu.
                            var gunlukSonNumara = hesaplamaDegerleri.GunlukSonNumaralar.FirstOrDefault(x => x.GenelNumaraSablonAlaniId == alan.Id && x.Yil == suan.Year && x.Ay == suan.Month && x.Gun == suan.Day);
                            if (gunlukSonNumara != null)
                            {
                                // Id 0 means the record has no stored key yet, so the database,
                                // firm and period are filled in and it is added. Otherwise the
                                // existing row is updated.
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
                // Saving inside the loop makes each pass's counters visible to the next pass's
                // reload.
                _selnotia.SaveChanges();
            }

            return yeniNumaralar;
        }
    }
}
