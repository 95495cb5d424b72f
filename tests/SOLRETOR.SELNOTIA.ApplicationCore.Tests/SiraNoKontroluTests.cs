using SOLRETOR.SELNOTIA.ApplicationCore.Utils;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Tests;

/// <summary>
/// Every slip validator and ERP converter checks line numbers with this rule before saving or
/// copying lines.
/// </summary>
public class SiraNoKontroluTests
{
    [Theory]
    [InlineData(new[] { 3, 1, 2 }, false, "")]
    [InlineData(new[] { 1, 3 }, true, "2. satır")]
    [InlineData(new[] { 1, 1, 2 }, true, "2. satır")]
    public void SiraNoKontrolEt_BirdenNyeBoslukluVeTekrarsizOlmali(int[] siraNolar, bool hataVar, string mesaj)
    {
        var sonuc = siraNolar.SiraNoKontrolEt(x => x);

        Assert.Equal(hataVar, sonuc.hataVar);
        Assert.StartsWith(mesaj, sonuc.hataAciklama);
    }
}
