/*
 * Checks which Configs properties IsSetupCompleted treats as required, starting from a filled
 * instance and blanking one property at a time.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Tests;

/// <summary>
/// IsSetupCompleted decides whether the API starts or asks for the configuration tool first.
/// </summary>
public class ConfigsTests
{
    /// <summary>
    /// Only four properties are set here, yet this instance is expected to pass.
    /// SELNOTIAVeritabaniAdi and TokenSecretKey must therefore already be non-blank on a new
    /// Configs.
    /// </summary>
    private static Configs Tamam() => new()
    {
        DataSource = "127.0.0.1",
        UserId = "sa",
        Password = "sifreli",
        ERPVeritabaniAdi = "LOGO",
    };

    [Fact]
    public void IsSetupCompleted_YeniAyarEksikDoluAyarTamam()
    {
        Assert.False(new Configs().IsSetupCompleted());
        Assert.True(Tamam().IsSetupCompleted());
    }

    [Theory]
    [InlineData(nameof(Configs.DataSource))]
    [InlineData(nameof(Configs.UserId))]
    [InlineData(nameof(Configs.Password))]
    [InlineData(nameof(Configs.SELNOTIAVeritabaniAdi))]
    [InlineData(nameof(Configs.ERPVeritabaniAdi))]
    [InlineData(nameof(Configs.TokenSecretKey))]
    public void IsSetupCompleted_ZorunluAlanBossaEksik(string alan)
    {
        var ayar = Tamam();
        // Reflection sets the named property to two spaces, so a value made only of whitespace
        // must count as missing, not just an empty one.
        typeof(Configs).GetProperty(alan)!.SetValue(ayar, "  ");

        Assert.False(ayar.IsSetupCompleted());
    }

    [Fact]
    public void IsSetupCompleted_DosyaVeritabaniVeMasaustuYoluAranmaz()
    {
        var ayar = Tamam();
        // Blanking these two properties must leave the setup complete.
        ayar.SELNOTIADosyaVeritabaniAdi = string.Empty;
        ayar.DesktopExeFilePath = string.Empty;

        Assert.True(ayar.IsSetupCompleted());
    }
}
