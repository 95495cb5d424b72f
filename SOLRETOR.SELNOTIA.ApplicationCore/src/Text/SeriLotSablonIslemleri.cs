/*
 * Builds a serial or lot number by appending template fields in SiraNo order: literal text, the
 * material code, formatted dates and an incrementing counter. Counters advance through
 * TextHelper.IncrementText. A plain ArtanNumara stores its new value back in the template field. A
 * GunlukArtanNumara keeps its value in a per-day entry in degerler.GunlukSonNumaralar, adding that
 * entry on first use.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using System;
using System.Linq;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Text
{
    public class SeriLotSablonIslemleri
    {
        public string NumaraOlustur(SeriLotSablonu sablon, NumaraOlusturDegerler degerler)
        {
            // Checked before any field is touched, so a template without a counter field throws
            // without changing any state.
            if (!sablon.Alanlar.Any(x => x.Tur == SeriLotSablonAlanTuru.ArtanNumara || x.Tur == SeriLotSablonAlanTuru.GunlukArtanNumara))
            {
                throw new InvalidOperationException("Numara oluşturulabilmesi için artan numara veya günlük artan numara alanı zorunludur");
            }

            var textHelper = new TextHelper();

            var numara = string.Empty;
            foreach (var alan in sablon.Alanlar.OrderBy(x => x.SiraNo))
            {
                switch (alan.Tur)
                {
                    case SeriLotSablonAlanTuru.SabitYazi:
                        numara += alan.Deger;
                        break;

                    case SeriLotSablonAlanTuru.MalzemeKodu:
                        numara += degerler.MalzemeKodu;
                        break;

                    case SeriLotSablonAlanTuru.Tarih:
                        // Here alan.Deger is a DateTime format string, not literal text; the same
                        // holds for FisTarihi.
                        numara += degerler.Tarih.ToString(alan.Deger);
                        break;

                    case SeriLotSablonAlanTuru.FisTarihi:
                        numara += degerler.FisTarihi.ToString(alan.Deger);
                        break;

                    case SeriLotSablonAlanTuru.ArtanNumara:
                        {
                            // A value of all nines, or an empty value, cannot be advanced, so this
                            // throws with the field Id rather than leaving IncrementText to fail.
                            if (SonNumaraMi(alan.Deger))
                            {
                                throw new InvalidOperationException($"Artan numara alanı son değere ulaşmıştır. Id: {alan.Id}. Değer: {alan.Deger}");
                            }

                            // The new value is written back to alan.Deger, so the template object
                            // carries the last number: A009 becomes A010, and the next call
                            // continues from there.
                            alan.Deger = textHelper.IncrementText(alan.Deger);
                            numara += alan.Deger;
                            break;
                        }
                    case SeriLotSablonAlanTuru.GunlukArtanNumara:
                        {
                            if (SonNumaraMi(alan.Deger))
                            {
                                throw new InvalidOperationException($"Günlük artan numara alanı son değere ulaşmıştır. Id: {alan.Id}. Değer: {alan.Deger}");
                            }

                            // Entries are matched by field Id only; Yil, Ay and Gun are not
                            // compared here. The all-nines check above looks at alan.Deger, so for
                            // the daily counter it is IncrementText that throws when the value
                            // cannot advance.
                            var gunlukSonNumara = degerler.GunlukSonNumaralar
                                                          .FirstOrDefault(x => x.SeriLotSablonAlaniId == alan.Id);

                            if (gunlukSonNumara == null)
                            {
                                gunlukSonNumara = new SeriLotSablonGunlukSonNumara
                                {
                                    SeriLotSablonAlaniId = alan.Id,
                                    Yil = (short)degerler.Tarih.Year,
                                    Ay = (short)degerler.Tarih.Month,
                                    Gun = (short)degerler.Tarih.Day,
                                    SonNumara = alan.Deger
                                };

                                // Seeded from alan.Deger and added to the caller's list, so later
                                // calls find this entry and advance it.
                                degerler.GunlukSonNumaralar.Add(gunlukSonNumara);
                            }

                            gunlukSonNumara.SonNumara = textHelper.IncrementText(gunlukSonNumara.SonNumara);
                            numara += gunlukSonNumara.SonNumara;
                            break;
                        }
                }
            }

            return numara;
        }

        public bool SonNumaraMi(string numara)
        {
            return numara.All(x => x == '9');
        }
    }
}
