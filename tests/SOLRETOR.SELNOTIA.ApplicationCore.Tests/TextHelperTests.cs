using SOLRETOR.SELNOTIA.ApplicationCore.Text;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Tests;

/// <summary>Counter increment over the Turkish upper-case letters.</summary>
public class TextHelperTests
{
    [Theory]
    [InlineData("AH", "AI")]
    [InlineData("AI", "Aİ")]
    [InlineData("Aİ", "AJ")]
    public void IncrementText_BuyukHarfSirasindaKalir(string metin, string beklenen)
    {
        // The last letter steps through the Turkish alphabet, so H goes to I, then İ, then J.
        Assert.Equal(beklenen, new TextHelper().IncrementText(metin));
    }
}
