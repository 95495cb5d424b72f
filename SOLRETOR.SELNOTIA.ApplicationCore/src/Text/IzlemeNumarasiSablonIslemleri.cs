/*
 * Builds a tracking number by joining a template's parts in SiraNo order as fixed text, formatted
 * dates and incremented counters. Generation changes its inputs: a plain counter's new value is
 * written back into the part's Deger, and daily counters are updated or appended in
 * degerler.GunlukSonNumaralar. Both must be persisted for later calls to continue from them.
 */
using System;
using System.Linq;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Text
{
    public class IzlemeNumarasiSablonIslemleri
    {
        public string NumaraOlustur(IzlemeNumarasiSablonu sablon, IzlemeNumarasiOlusturDegerler degerler)
        {
            // A template with no counter part would give the same number on every call, so it is
            // rejected before anything is built.
            if (!sablon.Alanlar.Any(x => x.Tur == IzlemeNumarasiSablonAlaniTuru.ArtanNumara || x.Tur == IzlemeNumarasiSablonAlaniTuru.GunlukArtanNumara))
                throw new InvalidOperationException("Numara oluşturulabilmesi için artan numara veya günlük artan numara alanı zorunludur");

            TextHelper textHelper = new TextHelper();
            string result = string.Empty;

            // OrderBy is stable, so parts that share a SiraNo keep their list order.
            foreach (IzlemeNumarasiSablonAlani alan in sablon.Alanlar.OrderBy(x => x.SiraNo))
            {
                switch (alan.Tur)
                {
                    case IzlemeNumarasiSablonAlaniTuru.SabitYazi:
                        result += alan.Deger;
                        break;

                    case IzlemeNumarasiSablonAlaniTuru.Tarih:
                        // Deger is used as a DateTime format string, so an invalid format throws
                        // FormatException.
                        result += degerler.Tarih.ToString(alan.Deger);
                        break;

                    case IzlemeNumarasiSablonAlaniTuru.FisTarihi:
                        result += degerler.FisTarihi.ToString(alan.Deger);
                        break;

                    case IzlemeNumarasiSablonAlaniTuru.ArtanNumara:
                        // An all-nines value is treated as exhausted; an empty Deger also counts,
                        // because All returns true on an empty sequence.
                        if (SonNumaraMi(alan.Deger))
                            throw new InvalidOperationException($"Artan numara alanı son değere ulaşmıştır. Id: {alan.Id}. Değer: {alan.Deger}");

                        // The new value is written back before it is appended, so the template
                        // itself carries the last issued value.
                        alan.Deger = textHelper.IncrementText(alan.Deger);
                        result += alan.Deger;
                        break;

                    case IzlemeNumarasiSablonAlaniTuru.GunlukArtanNumara:
                        if (SonNumaraMi(alan.Deger))
                            throw new InvalidOperationException($"Günlük artan numara alanı son değere ulaşmıştır. Id: {alan.Id}. Değer: {alan.Deger}");

                        // Records are matched only by part id; their date, database, firm and
                        // period fields are not checked here.
                        var gunlukSonNumara = degerler.GunlukSonNumaralar.FirstOrDefault(x => x.IzlemeNumarasiSablonAlaniId == alan.Id);
                        if (gunlukSonNumara == null)
                        {
                            // With no record yet, the sequence starts from the part's Deger and is
                            // dated from Tarih, not FisTarihi.
                            gunlukSonNumara = new IzlemeNumarasiSablonuGunlukSonNumara
                            {
                                IzlemeNumarasiSablonAlaniId = alan.Id,
                                Yil = (short)degerler.Tarih.Year,
                                Ay = (short)degerler.Tarih.Month,
                                Gun = (short)degerler.Tarih.Day,
                                SonNumara = alan.Deger
                            };
                            degerler.GunlukSonNumaralar.Add(gunlukSonNumara);
                        }
                        gunlukSonNumara.SonNumara = textHelper.IncrementText(gunlukSonNumara.SonNumara);
                        result += gunlukSonNumara.SonNumara;
                        break;
                }
            }

            return result;
        }

        public bool SonNumaraMi(string numara)
        {
            // For example, "999" gives true and "099" gives false.
            return numara.All(x => x == '9');
        }
    }
}
