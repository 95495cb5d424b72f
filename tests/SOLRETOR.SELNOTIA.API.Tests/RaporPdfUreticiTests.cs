/*
 * Tests RaporPdfUretici, which runs the program named by Configs.DesktopExeFilePath and turns the
 * outcome into PDF bytes or a RaporPdfUretimException. Uretici writes a small shell script into a
 * temporary folder to act as that program, so each test controls the arguments it checks, its exit
 * code and its stderr. Dispose deletes the folder with its contents.
 */
using System.Text.Json;
using Microsoft.Extensions.Logging.Abstractions;
using SOLRETOR.SELNOTIA.API.Utils;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.Reports.Onizleme;

namespace SOLRETOR.SELNOTIA.API.Tests;

/// <summary>
/// The PDF preview's contract with the desktop report program: `program --mode=pdf istek.json rapor.pdf`,
/// exit 0 with the PDF written, or exit 1 with a message for the user on stderr.
/// </summary>
public class RaporPdfUreticiTests : IDisposable
{
    private readonly string _klasor = Directory.CreateTempSubdirectory("rapor-programi").FullName;

    public void Dispose() => Directory.Delete(_klasor, true);

    private RaporPdfUretici Uretici(string programMetni)
    {
        var yol = Path.Combine(_klasor, "rapor.sh");
        File.WriteAllText(yol, "#!/bin/sh\n" + programMetni + "\n");
        // On Unix-like systems the script needs the execute bit before it can be started.
        if (!OperatingSystem.IsWindows())
            File.SetUnixFileMode(yol, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
        return new RaporPdfUretici(new Configs { DesktopExeFilePath = yol }, NullLogger<RaporPdfUretici>.Instance);
    }

    [Fact]
    public async Task Program_istegi_dosyadan_okur_ve_yazdigi_pdf_doner()
    {
        // The stand-in program checks the mode and hands the request file back as its "PDF".
        var pdf = await Uretici("[ \"$1\" = \"--mode=pdf\" ] || exit 2\ncp \"$2\" \"$3\"").UretAsync(5, "{\"Id\":12}", CancellationToken.None);

        // The returned bytes are the request file copied back, so deserializing them shows what
        // UretAsync wrote: design id 5 and the parameter string unchanged.
        var istek = JsonSerializer.Deserialize<RaporOnizlemeIstek>(pdf);
        Assert.Equal(5, istek.TasarimId);
        Assert.Equal("{\"Id\":12}", istek.Parametreler);
    }

    [Theory]
    [InlineData("")]
    [InlineData("/yok/SELNOTIA.Rapor.exe")]
    public async Task Program_yolu_yoksa_uretim_baslamaz(string yol)
    {
        // Both an empty path and a missing file must fail before any process is started.
        var uretici = new RaporPdfUretici(new Configs { DesktopExeFilePath = yol }, NullLogger<RaporPdfUretici>.Instance);

        var hata = await Assert.ThrowsAsync<RaporPdfUretimException>(() => uretici.UretAsync(5, "", CancellationToken.None));
        Assert.Contains("Rapor uygulama", hata.Message);
    }

    [Theory]
    [InlineData("echo 'Tasarım bulunamadı: 5' >&2\nexit 1", "Tasarım bulunamadı: 5")]
    [InlineData("echo 'NullReferenceException' >&2\nexit 3", "Rapor üretilirken beklenmeyen bir hata oluştu. Ayrıntılar sunucu günlüğündedir.")]
    [InlineData("exit 0", "Rapor uygulaması pdf üretmedi.")]
    public async Task Program_hatasi_kullaniciya_kendi_mesajiyla_ya_da_genel_mesajla_doner(string programMetni, string mesaj)
    {
        // The cases are: exit 1 passes stderr text to the user, another nonzero code yields the
        // general message, and exit 0 without writing the output file counts as no PDF.
        var hata = await Assert.ThrowsAsync<RaporPdfUretimException>(() => Uretici(programMetni).UretAsync(5, "", CancellationToken.None));

        Assert.Equal(mesaj, hata.Message);
    }
}
