/*
 * Lists and parses text log files kept under the relative folders Logs and Logs/Requests, which
 * KlasorBul chooses from LogDosyasiTuru. DosyaOku accepts only a name that DosyalariListele
 * currently returns. It splits the file into entries wherever a line matches SatirBaslangici and
 * joins the lines in between into each entry's message. Entries come back newest first.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.DTO;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace SOLRETOR.SELNOTIA.Infrastructure.Services;

public class LogFileService
{
    const string UygulamaLogKlasoru = "Logs";
    const string IstekLogKlasoru = "Logs/Requests";

    public List<LogDosyasiDto> DosyalariListele(LogDosyasiTuru tur)
    {
        string klasor = KlasorBul(tur);

        if (!Directory.Exists(klasor))
            return [];

        return new DirectoryInfo(klasor)
            .GetFiles("*.txt", SearchOption.TopDirectoryOnly)
            .OrderByDescending(x => x.LastWriteTime)
            .Select(x => new LogDosyasiDto
            {
                Ad = x.Name,
                BoyutByte = x.Length,
                DegistirmeTarihi = x.LastWriteTime,
            })
            .ToList();
    }

    public List<LogDosyasiKaydiDto> DosyaOku(LogDosyasiTuru tur, string dosyaAdi)
    {
        // The name is checked against the listing case-insensitively, so only a .txt file directly
        // in the chosen folder is opened.
        if (!DosyalariListele(tur).Any(x => x.Ad.Equals(dosyaAdi, StringComparison.OrdinalIgnoreCase)))
            throw new InvalidOperationException($"Log dosyası bulunamadı: {dosyaAdi}");

        var kayitlar = new List<LogDosyasiKaydiDto>();
        StringBuilder? mesaj = null;

        string dosyaYolu = Path.Combine(KlasorBul(tur), dosyaAdi);

        // Sharing ReadWrite and Delete lets the file be read while a logger still has it open.
        using var dosyaAkisi = new FileStream(
            dosyaYolu,
            FileMode.Open,
            FileAccess.Read,
            FileShare.ReadWrite | FileShare.Delete);

        using var okuyucu = new StreamReader(
            dosyaAkisi,
            Encoding.UTF8);

        while (okuyucu.ReadLine() is { } satir)
        {
            var eslesme = SatirBaslangici.Match(satir);

            if (eslesme.Success)
            {
                MesajiTamamla(kayitlar, mesaj);

                kayitlar.Add(new LogDosyasiKaydiDto
                {
                    Tarih = DateTime.ParseExact(
                        eslesme.Groups[1].Value,
                        "yyyy-MM-dd HH:mm:ss.fff",
                        CultureInfo.InvariantCulture),
                    Seviye = eslesme.Groups[2].Value,
                });

                mesaj = new StringBuilder(eslesme.Groups[3].Value);
            }
            else if (mesaj is null)
            {
                // Lines before the first header form one entry with no Tarih or level set, so that
                // entry sorts after all dated entries.
                kayitlar.Add(new LogDosyasiKaydiDto());
                mesaj = new StringBuilder(satir);
            }
            else
            {
                mesaj.Append('\n').Append(satir);
            }
        }

        MesajiTamamla(kayitlar, mesaj);

        // Ties on Tarih are broken by position with later entries first, so entries logged in the
        // same millisecond come out in reverse file order.
        return kayitlar
            .Select((kayit, sira) => (kayit, sira))
            .OrderByDescending(x => x.kayit.Tarih)
            .ThenByDescending(x => x.sira)
            .Select(x => x.kayit)
            .ToList();
    }

    static string KlasorBul(LogDosyasiTuru tur)
    {
        return tur switch
        {
            LogDosyasiTuru.Uygulama => UygulamaLogKlasoru,
            LogDosyasiTuru.Istek => IstekLogKlasoru,
            _ => throw new InvalidOperationException($"Geçersiz log dosyası türü: {tur}"),
        };
    }

    static void MesajiTamamla(List<LogDosyasiKaydiDto> kayitlar, StringBuilder? mesaj)
    {
        if (mesaj is null)
            return;

        // mesaj is only non-null after an entry has been added, so kayitlar[^1] always exists
        // here.
        kayitlar[^1].Mesaj = mesaj.ToString().TrimEnd();
    }

    /// <summary>
    /// Matches a line such as "yyyy-MM-dd HH:mm:ss.fff +03:00 [INF] text": group 1 is the
    /// timestamp, the offset is matched but not kept, group 2 is the three-letter level and group 3
    /// is the rest of the line.
    /// </summary>
    static readonly Regex SatirBaslangici = new(
        @"^(\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2}\.\d{3}) [+-]\d{2}:\d{2} \[([A-Z]{3})\] ?(.*)$",
        RegexOptions.Compiled);
}
