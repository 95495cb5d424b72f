/*
 * Builds a number string from a template's fields, taken in SiraNo order: fixed text, formatted
 * dates and counters. The counter fields are incremented and written back in place. An ArtanNumara
 * value is stored on the field itself. A GunlukArtanNumara value is kept in the GunlukSonNumaralar
 * list that the caller passes in GenelNumaraOlusturDegerler. Nothing here saves those changes, and
 * each call moves the counters forward, so two calls with the same objects give two different
 * numbers.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Text;

public class GenelNumaraOlusturDegerler
{
    public DateTime Tarih { get; set; }

    public DateTime FisTarihi { get; set; }

    public List<GenelNumaraSablonuGunlukSonNumara> GunlukSonNumaralar { get; set; }

    public GenelNumaraOlusturDegerler()
    {
        GunlukSonNumaralar = [];
    }
}

public class GenelNumaraSablonIslemleri
{
    public string NumaraOlustur(GenelNumaraSablonu sablon, GenelNumaraOlusturDegerler degerler)
    {
        // At least one counter field is required, so that every generated number has a changing
        // part.
        if (!sablon.Alanlar.Any(x => x.Tur == GenelNumaraSablonAlaniTuru.ArtanNumara || x.Tur == GenelNumaraSablonAlaniTuru.GunlukArtanNumara))
            throw new InvalidOperationException("Numara oluşturulabilmesi için artan numara veya günlük artan numara alanı zorunludur");

        var textHelper = new TextHelper();

        var numara = string.Empty;

        foreach (var alan in sablon.Alanlar.OrderBy(x => x.SiraNo))
        {
            switch (alan.Tur)
            {
                case GenelNumaraSablonAlaniTuru.SabitYazi:
                    numara += alan.Deger;
                    break;
                case GenelNumaraSablonAlaniTuru.Tarih:
                    numara += degerler.Tarih.ToString(alan.Deger);
                    break;
                case GenelNumaraSablonAlaniTuru.FisTarihi:
                    numara += degerler.FisTarihi.ToString(alan.Deger);
                    break;
                case GenelNumaraSablonAlaniTuru.ArtanNumara:
                    // A value made only of '9' characters counts as exhausted and stops generation
                    // before incrementing, e.g. "999". An empty value also matches, because All is
                    // true on an empty string.
                    if (SonNumaraMi(alan.Deger))
                        throw new InvalidOperationException($"Artan numara alanı son değere ulaşmıştır. Id: {alan.Id}. Değer: {alan.Deger}");

                    // The incremented value replaces the field's own value, so the template object
                    // itself carries the counter into the next call.
                    alan.Deger = textHelper.IncrementText(alan.Deger);
                    numara += alan.Deger;

                    break;
                case GenelNumaraSablonAlaniTuru.GunlukArtanNumara:
                    // The exhaustion check looks at the field's value, not at the daily last
                    // number that is incremented below.
                    if (SonNumaraMi(alan.Deger))
                        throw new InvalidOperationException($"Günlük artan numara alanı son değere ulaşmıştır. Id: {alan.Id}. Değer: {alan.Deger}");

                    // The match uses only the field Id and ignores Yil/Ay/Gun, so any entry for
                    // this field in the passed list is used, whatever its date.
                    var gunlukSonNumara = degerler.GunlukSonNumaralar.FirstOrDefault(x => x.GenelNumaraSablonAlaniId == alan.Id);
                    if (gunlukSonNumara == null)
                    {
                        // A first use seeds the daily counter from the field's value and stamps it
                        // with the day of degerler.Tarih; adding it to the list lets the caller
                        // see and keep it.
                        gunlukSonNumara = new GenelNumaraSablonuGunlukSonNumara
                        {
                            GenelNumaraSablonAlaniId = alan.Id,
                            Yil = (short)degerler.Tarih.Year,
                            Ay = (short)degerler.Tarih.Month,
                            Gun = (short)degerler.Tarih.Day,
                            SonNumara = alan.Deger
                        };
                        degerler.GunlukSonNumaralar.Add(gunlukSonNumara);
                    }

                    // Only the daily entry advances here; alan.Deger stays as it was.
                    gunlukSonNumara.SonNumara = textHelper.IncrementText(gunlukSonNumara.SonNumara);
                    numara += gunlukSonNumara.SonNumara;

                    break;
            }
        }

        return numara;
    }

    /// <summary>
    /// True when every character is '9', e.g. "999" gives true and "0999" gives false; an empty
    /// string also gives true.
    /// </summary>
    public bool SonNumaraMi(string numara)
    {
        return numara.All(x => x == '9');
    }
}
