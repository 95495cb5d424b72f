/*
 * Produces report PDF bytes by running an external executable as a child process. UretAsync writes
 * the design id and parameter string as JSON into a new temp folder, launches the executable with
 * the PDF mode flag plus the request and output paths, and reads the resulting PDF back. A
 * semaphore allows four processes at once, a linked token adds a 90-second limit covering the
 * wait, the write, the run and the read, and the folder is removed afterwards. Failures are raised
 * as RaporPdfUretimException.
 */
using System.Diagnostics;
using System.Text;
using System.Text.Json;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.Reports.Onizleme;

namespace SOLRETOR.SELNOTIA.API.Utils;

public class RaporPdfUretici
{
    /// <summary>
    /// 32 * 1024 * 1024 = 33,554,432; UretAsync itself does not check this limit.
    /// </summary>
    public const int MaksimumParametreUzunlugu = 32 * 1024 * 1024;

    private const int ZamanAsimiSaniye = 90;
    private const int SonlandirmaBeklemeSaniye = 10;
    /// <summary>
    /// A fifth concurrent call waits for a slot, and that wait counts against its own 90-second
    /// limit.
    /// </summary>
    private const int EszamanliSurecSayisi = 4;

    private readonly Configs _configs;
    private readonly ILogger<RaporPdfUretici> _logger;
    private readonly SemaphoreSlim _surecSiniri = new(EszamanliSurecSayisi, EszamanliSurecSayisi);

    public RaporPdfUretici(Configs configs, ILogger<RaporPdfUretici> logger)
    {
        _configs = configs;
        _logger = logger;
    }

    public async Task<byte[]> UretAsync(int tasarimId, string parametreler, CancellationToken cancellationToken)
    {
        var exeYolu = _configs.DesktopExeFilePath;
        if (string.IsNullOrWhiteSpace(exeYolu))
        {
            throw new RaporPdfUretimException("Rapor uygulamasının yolu tanımlı değil. API ayarlarındaki 'Rapor Uygulaması' alanını doldurunuz.");
        }
        if (!File.Exists(exeYolu))
        {
            throw new RaporPdfUretimException($"Rapor uygulaması bulunamadı: {exeYolu}");
        }

        // Cancels on the caller's token or after 90 seconds, whichever comes first.
        using var zamanAsimi = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
        zamanAsimi.CancelAfter(TimeSpan.FromSeconds(ZamanAsimiSaniye));
        // The slot is acquired before the try block, so finally releases only a slot that was
        // taken. If this wait is cancelled, OperationCanceledException propagates and no folder
        // exists yet.
        await _surecSiniri.WaitAsync(zamanAsimi.Token);
        // Format "N" gives each call its own folder, so concurrent calls never share request or
        // PDF paths.
        var klasor = Path.Combine(Path.GetTempPath(), "SELNOTIA.Onizleme", Guid.NewGuid().ToString("N"));
        try
        {
            Directory.CreateDirectory(klasor);
            var istekYolu = Path.Combine(klasor, "istek.json");
            var pdfYolu = Path.Combine(klasor, "rapor.pdf");

            var istek = new RaporOnizlemeIstek() { TasarimId = tasarimId, Parametreler = parametreler };
            await File.WriteAllTextAsync(istekYolu, JsonSerializer.Serialize(istek), new UTF8Encoding(false), zamanAsimi.Token);

            await SureciCalistirAsync(exeYolu, istekYolu, pdfYolu, zamanAsimi.Token);

            // Exit code 0 alone is not enough; the output file must also exist.
            if (!File.Exists(pdfYolu))
            {
                throw new RaporPdfUretimException("Rapor uygulaması pdf üretmedi.");
            }
            return await File.ReadAllBytesAsync(pdfYolu, zamanAsimi.Token);
        }
        finally
        {
            // The slot is released before the folder is deleted, so a slow delete does not hold
            // back a waiting call.
            _surecSiniri.Release();
            KlasoruSil(klasor);
        }
    }

    /// <summary>
    /// Exit code 0 returns normally. The designated error code with non-empty stderr throws that
    /// text. Any other outcome is logged with stderr and throws a generic message.
    /// </summary>
    private async Task SureciCalistirAsync(string exeYolu, string istekYolu, string pdfYolu, CancellationToken cancellationToken)
    {
        var startInfo = new ProcessStartInfo()
        {
            FileName = exeYolu,
            WorkingDirectory = Path.GetDirectoryName(exeYolu),
            UseShellExecute = false,
            CreateNoWindow = true,
            RedirectStandardError = true,
            StandardErrorEncoding = Encoding.UTF8,
        };
        startInfo.ArgumentList.Add(RaporOnizlemeIstek.PdfModu);
        startInfo.ArgumentList.Add(istekYolu);
        startInfo.ArgumentList.Add(pdfYolu);

        using var surec = Process.Start(startInfo) ?? throw new RaporPdfUretimException("Rapor uygulaması başlatılamadı.");
        // Stderr is read concurrently from the start without a token, so the child cannot stall on
        // a full error pipe before exiting.
        var hataOkuma = surec.StandardError.ReadToEndAsync(CancellationToken.None);
        try
        {
            await surec.WaitForExitAsync(cancellationToken);
        }
        catch (OperationCanceledException)
        {
            // On a timeout or a caller cancellation the child is killed before the same exception
            // is rethrown.
            await SureciSonlandirAsync(surec);
            throw;
        }
        var hataCikti = (await hataOkuma).Trim();

        if (surec.ExitCode == 0)
        {
            return;
        }

        _logger.LogWarning("Rapor uygulaması {Kod} koduyla sonlandı: {Hata}", surec.ExitCode, hataCikti);
        if (surec.ExitCode == RaporOnizlemeIstek.HataCikisKodu && !string.IsNullOrEmpty(hataCikti))
        {
            // Sadece beklenen "kullanıcının okuyacağı" durumlarda uygulamadan gelen mesaj
            // kullanıcıya gösterilir; beklenmedik hatalarda detaylar loga düşer.
            throw new RaporPdfUretimException(hataCikti);
        }
        throw new RaporPdfUretimException("Rapor üretilirken beklenmeyen bir hata oluştu. Ayrıntılar sunucu günlüğündedir.");
    }

    /// <summary>
    /// Kills the whole process tree and waits up to 10 seconds. Any failure, including that wait
    /// expiring, is only logged, so the caller's cancellation exception still propagates unchanged.
    /// </summary>
    private async Task SureciSonlandirAsync(Process surec)
    {
        try
        {
            if (surec.HasExited)
            {
                return;
            }
            surec.Kill(entireProcessTree: true);
            using var bekleme = new CancellationTokenSource(TimeSpan.FromSeconds(SonlandirmaBeklemeSaniye));
            await surec.WaitForExitAsync(bekleme.Token);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Zaman aşımına uğrayan rapor süreci sonlandırılamadı");
        }
    }

    /// <summary>
    /// Recursive, best-effort delete. Errors are logged and never thrown, so cleanup cannot replace
    /// the PDF result or the exception from UretAsync.
    /// </summary>
    private void KlasoruSil(string klasor)
    {
        try
        {
            if (Directory.Exists(klasor))
            {
                Directory.Delete(klasor, true);
            }
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Geçici önizleme klasörü silinemedi: {Klasor}", klasor);
        }
    }

}
