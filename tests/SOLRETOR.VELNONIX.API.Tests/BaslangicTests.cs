using System.Diagnostics;

namespace SOLRETOR.VELNONIX.API.Tests;

public class BaslangicTests
{
    [Fact]
    public void Program_SqlServerYokken_IlkBaglantidaKendiHatasiniLogluyupDurur()
    {
        // The API as built, with its appsettings.json (127.0.0.1) and Static/ beside it; no SQL Server runs.
        var bilgi = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "SOLRETOR.VELNONIX.API.dll"))
        {
            WorkingDirectory = AppContext.BaseDirectory,
            RedirectStandardOutput = true,
        };
        bilgi.Environment["ConnectionStrings__R-MES"] = "Data Source=127.0.0.1;Initial Catalog=VELNONIX;User ID=sa;Password=;Connect Timeout=2";
        bilgi.Environment["Serilog__WriteTo__1__Args__path"] = Path.Combine(Path.GetTempPath(), "velnonix-api-tests", "baslangic.txt");

        using var surec = Process.Start(bilgi)!;
        string cikti = surec.StandardOutput.ReadToEnd();
        Assert.True(surec.WaitForExit(60_000));

        Assert.Equal(1, surec.ExitCode);
        Assert.Contains(" ERR] Başlangıç işlemlerinde hata oluştu, uygulama başlatılmıyor.", cikti);
        Assert.Contains("System.Data.SqlClient.SqlException", cikti);
        Assert.Contains("VELNONIXMigrator.BaglantiAl", cikti);
    }
}
