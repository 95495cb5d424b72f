/*
 * Four independent checks run in memory with no database. They map a table with long columns onto
 * nullable int and short properties, round-trip multi-byte text through DocumentTextHelper under a
 * 255 limit, refuse a quantity change in SiparisManager and leave the line untouched, and run
 * DataAnnotations validation over an e-archive detail.
 */
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Text;
using SOLRETOR.Logo.Core.Extensions;
using SOLRETOR.Logo.Core.Text;
using SOLRETOR.Logo.Managers;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Tests;

/// <summary>
/// In-memory helpers and models: table mapping, length-prefixed text, order recalculation and
/// validation attributes.
/// </summary>
public class YardimciTests
{
    /// <summary>
    /// Target type for the mapping test: the source columns hold long values, so ToList must narrow
    /// each value to the underlying type of the Nullable property.
    /// </summary>
    public class BosOlabilirSayilar
    {
        public int? SAYI { get; set; }
        public short? KISA { get; set; }
    }

    [Fact]
    public void ToList_UzunTamsayiKolonuBosOlabilirAlanaYazilir()
    {
        var tablo = KayitDb.Satir(("SAYI", 42L), ("KISA", 7L));

        var satir = Assert.Single(tablo.ToList<BosOlabilirSayilar>());

        Assert.Equal((42, (short)7), (satir.SAYI, satir.KISA));
    }

    [Fact]
    public void GetBytes_CokBaytliKodlamadaParcaUzunluguBaytaSigar()
    {
        var helper = new DocumentTextHelper();
        // 'ş' takes two bytes in UTF-8, so 200 of them make 400 bytes, more than the 255 passed
        // below. Getting the same text back shows the split never cut a character's bytes.
        var metin = new string('ş', 200);

        var baytlar = helper.GetBytes(metin, "\n".ToCharArray(), Encoding.UTF8, 255);

        Assert.Equal(metin, helper.GetString(baytlar, Array.Empty<char>(), Encoding.UTF8));
    }

    [Fact]
    public void MiktarDegistir_SabitFisAltiVeEkVergiVarkenHicbirSeyYazmadanReddeder()
    {
        var siparis = new LG_FFF_PP_ORFICHE { FICHENO = "S-2" };
        var satir = new LG_FFF_PP_ORFLINE { LINENO_ = 1, AMOUNT = 2, PRICE = 10, TOTAL = 20 };
        siparis.Satirlar.Add(satir);
        siparis.Satirlar.Add(new LG_FFF_PP_ORFLINE { LINENO_ = 2, AMOUNT = 1, PRICE = 5, TOTAL = 5, ADDTAXAMOUNT = 1 });
        siparis.Satirlar.Add(new LG_FFF_PP_ORFLINE { LINENO_ = 3, LINETYPE = ORFLINE_LINETYPE.Indirim, GLOBTRANS = 1, TOTAL = 3 });

        // Index 0 is the first line. The order also holds a line with ADDTAXAMOUNT and a discount
        // line with GLOBTRANS = 1, which is the combination the test name says is refused.
        Assert.Throws<InvalidOperationException>(() => new SiparisManager(siparis).MiktarDegistir(0, 3));

        // AMOUNT is still 2, which shows the refusal came before any line was changed.
        Assert.Equal(2, satir.AMOUNT);
    }

    [Fact]
    public void EArsivDetayi_UzunlukDogrulamasiSayiVeSecenekAlanlardaHataVermez()
    {
        // Only INTPAYMENTAGENT gets an over-long value. Validating all properties and getting a
        // single error shows that the number and option properties, left at their defaults, raise
        // nothing from length checks.
        var detay = new LG_FFF_PP_EARCHIVEDET { INTPAYMENTAGENT = new string('a', 52) };
        var hatalar = new List<ValidationResult>();

        Assert.False(Validator.TryValidateObject(detay, new ValidationContext(detay), hatalar, true));
        Assert.Equal(nameof(LG_FFF_PP_EARCHIVEDET.INTPAYMENTAGENT), Assert.Single(hatalar).MemberNames.Single());
    }
}
