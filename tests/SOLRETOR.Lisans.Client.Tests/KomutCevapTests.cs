/*
 * Unit tests for the licence client's command classes, fed reply text directly through
 * OnReceiveMessage with no socket involved. Each command parses its own reply format: StartCommand
 * uses a leading code, LisansKontrolCommand JSON, ModulesCommand, UsersCommand and
 * GetSettingsCommand XML, and FirmCommand plain text. Each exposes the parsed result as
 * properties. LisansKontrolCommand also writes into the AppOptions it was given, and its
 * CommandText is read from those options, so a reply changes the next request.
 */
using System.Text.Json;
using SOLRETOR.Lisans.Client.Commands;
using SOLRETOR.Lisans.Client.Models;

namespace SOLRETOR.Lisans.Client.Tests;

public class KomutCevapTests
{
    /// <summary>
    /// Only a reply that starts with "ok_" counts as licensed, and its second underscore-separated
    /// field becomes LisansNo. "ok-LIC" has no underscore, so it falls to Tanimsiz like the empty
    /// reply. Codes 2 and 3 both map to TerminalLisansiYok.
    /// </summary>
    [Theory]
    [InlineData("ok_LIC-0001_x", LisansDurumu.Lisansli, "LIC-0001")]
    [InlineData("1-firma yok", LisansDurumu.FirmaLisansiYok, null)]
    [InlineData("2-terminal yok", LisansDurumu.TerminalLisansiYok, null)]
    [InlineData("3-terminal yok", LisansDurumu.TerminalLisansiYok, null)]
    [InlineData("4-tanımsız", LisansDurumu.TerminalTanimliDegil, null)]
    [InlineData("ok-LIC", LisansDurumu.Tanimsiz, null)]
    [InlineData("", LisansDurumu.Tanimsiz, null)]
    public void Start_cevabinin_onekine_gore_durum(string cevap, LisansDurumu durum, string lisansNo)
    {
        var komut = new StartCommand();
        komut.OnReceiveMessage(cevap);

        Assert.Equal(durum, komut.LisansDurumu);
        Assert.Equal(lisansNo, komut.LisansNo);
    }

    /// <summary>
    /// Builds a reply with one Genel row, one module and one user. The $$$ raw string keeps the
    /// JSON's single and double braces literal, and only {{{...}}} is interpolated. The genel
    /// parameter lets a caller swap in a different Genel object.
    /// </summary>
    private static string KontrolCevabi(string controlkey, string genel = """{"MUSTERI":"ACME","UYGULAMA_LISANS":"1"}""")
        => $$$"""{"controlkey":"{{{controlkey}}}","serial":"TERM-42","returnjsondata":{"Genel":[{{{genel}}}],"Modul":[{"NO":"3","ACIKLAMA":"Depo","AKTIF":"true"}],"Kullanici":[{"ACIKLAMA":"ali","AKTIF":"false"}]}}""";

    /// <summary>
    /// Some codes share one state: 105 and 107, and also 106 and 108. error-101 has no entry of its
    /// own, so it falls to Tanimsiz with the generic description.
    /// </summary>
    [Theory]
    [InlineData("terminalok", LisansKontrolSonucDurum.Lisansli, "Lisanslı")]
    [InlineData("error-100", LisansKontrolSonucDurum.ServisSunucuBaglantisindaSorunVar, "Lisans servisine bağlanılamıyor")]
    [InlineData("error-102", LisansKontrolSonucDurum.VersiyonBilgisiHatali, "Versiyon bilgisi hatalı")]
    [InlineData("error-103", LisansKontrolSonucDurum.UygulamaLisansSuresiDoldu, "Uygulama lisans süresi doldu")]
    [InlineData("error-104", LisansKontrolSonucDurum.UygulamaLisansKapali, "Uygulama lisansı kapalı")]
    [InlineData("error-105", LisansKontrolSonucDurum.TerminalLisansSuresiDoldu, "Terminal lisans süresi doldu")]
    [InlineData("error-107", LisansKontrolSonucDurum.TerminalLisansSuresiDoldu, "Terminal lisans süresi doldu")]
    [InlineData("error-106", LisansKontrolSonucDurum.TerminalLisansKapali, "Terminal lisansı kapalı")]
    [InlineData("error-108", LisansKontrolSonucDurum.TerminalLisansKapali, "Terminal lisansı kapalı")]
    [InlineData("error-109", LisansKontrolSonucDurum.TerminalLisansBilgisiGuncellenemedi, "Terminal lisans bilgisi güncellenemedi")]
    [InlineData("error-110", LisansKontrolSonucDurum.TerminalLisansiBulunamadi, "Terminal lisansı bulunamadı")]
    [InlineData("error-101", LisansKontrolSonucDurum.Tanimsiz, "Bilinmeyen bir hata oluştu")]
    public void Lisans_kontrol_controlkey_kodlari(string controlkey, LisansKontrolSonucDurum durum, string aciklama)
    {
        // LisansNo starts as "ESKI", so any write-back from the reply shows up as a changed value.
        var options = new AppOptions { LisansNo = "ESKI" };
        var komut = new LisansKontrolCommand(options);
        komut.OnReceiveMessage(KontrolCevabi(controlkey));

        Assert.Equal(durum, komut.Sonuc.Durum);
        Assert.Equal(aciklama, komut.Sonuc.DurumAciklama);
        // Only a licensed reply writes the returned serial back into the options.
        Assert.Equal(durum == LisansKontrolSonucDurum.Lisansli ? "TERM-42" : "ESKI", options.LisansNo);
    }

    [Fact]
    public void Lisansli_cevap_listeleri_okur_ve_sonraki_istek_yeni_serial_ile_gider()
    {
        // With an empty LisansNo, the first request carries an empty serial.
        var options = new AppOptions { LisansNo = "", CihazAdi = "T1", Versiyon = "2.1" };
        var komut = new LisansKontrolCommand(options);
        Assert.Equal("", JsonDocument.Parse(komut.CommandText).RootElement.GetProperty("serial").GetString());

        komut.OnReceiveMessage(KontrolCevabi("terminalok"));

        Assert.Equal("ACME", komut.Sonuc.Lisans.CariUnvan);
        Assert.Equal(("3", "Depo", "true"), (komut.Sonuc.Moduller[0].ModulNo, komut.Sonuc.Moduller[0].Aciklama, komut.Sonuc.Moduller[0].Aktif));
        Assert.Equal("ali", Assert.Single(komut.Sonuc.Kullanicilar).Aciklama);
        // CommandText is read again after the reply. It now carries mode start and the serial
        // TERM-42 from the reply, so it is built from the current options and not fixed when the
        // command is created.
        var istek = JsonDocument.Parse(komut.CommandText).RootElement;
        Assert.Equal(("start", "TERM-42", "T1", "2.1"), (istek.GetProperty("mode").GetString(), istek.GetProperty("serial").GetString(),
            istek.GetProperty("terminalname").GetString(), istek.GetProperty("authorisedversion").GetString()));
    }

    /// <summary>
    /// The first reply has a number where MUSTERI expects text; the second has an empty Genel list.
    /// Both must throw before Sonuc or options.LisansNo is assigned.
    /// </summary>
    [Theory]
    [InlineData("""{"controlkey":"terminalok","serial":"S","returnjsondata":{"Genel":[{"MUSTERI":5}],"Modul":[],"Kullanici":[]}}""")]
    [InlineData("""{"controlkey":"terminalok","serial":"S","returnjsondata":{"Genel":[],"Modul":[],"Kullanici":[]}}""")]
    public void Lisans_kontrol_bozuk_cevapta_atar_ve_lisans_no_degismez(string cevap)
    {
        var options = new AppOptions { LisansNo = "ESKI" };
        var komut = new LisansKontrolCommand(options);

        Assert.ThrowsAny<Exception>(() => komut.OnReceiveMessage(cevap));
        Assert.Null(komut.Sonuc);
        Assert.Equal("ESKI", options.LisansNo);
    }

    [Fact]
    public void Modul_listesi_xml_den_okunur_yalniz_kucuk_harf_true_aktiftir()
    {
        // Only lowercase "true" marks a module active, so "True" gives false. NO is parsed as a
        // number, so "x" throws FormatException.
        var komut = new ModulesCommand();
        komut.OnReceiveMessage("<MODULLER><M><NO>12</NO><ACIKLAMA>Üretim</ACIKLAMA><AKTIF>true</AKTIF></M><M><NO>13</NO><ACIKLAMA>Depo</ACIKLAMA><AKTIF>True</AKTIF></M></MODULLER>");

        Assert.Equal(new[] { (12, "Üretim", true), (13, "Depo", false) }, komut.Moduller.Select(m => (m.No, m.Aciklama, m.Aktif)));
        Assert.Throws<FormatException>(() => komut.OnReceiveMessage("<R><M><NO>x</NO><ACIKLAMA/><AKTIF/></M></R>"));
    }

    [Fact]
    public void Kullanici_listesi_xml_den_okunur()
    {
        var komut = new UsersCommand();
        komut.OnReceiveMessage("<KULLANICILAR><K><ACIKLAMA>ali</ACIKLAMA><AKTIF>true</AKTIF></K><K><ACIKLAMA>veli</ACIKLAMA><AKTIF>false</AKTIF></K></KULLANICILAR>");

        Assert.Equal(new[] { ("ali", true), ("veli", false) }, komut.Kullanicilar.Select(k => (k.Aciklama, k.Aktif)));
        // An empty root yields an empty list, so each reply replaces the list rather than adding
        // to it.
        komut.OnReceiveMessage("<KULLANICILAR/>");
        Assert.Empty(komut.Kullanicilar);
    }

    [Fact]
    public void Ayarlar_ilk_cocuktan_okunur_eksik_alan_atar()
    {
        // All fourteen fields must be present. Only the first A child is read, so the second
        // child's SqlServer value "ikinci" is ignored.
        var alanlar = new[] { "SqlServer", "SqlUser", "SqlPassword", "LogoDatabase", "LogoFirmaDatabase", "Firma", "Donem", "FirmaNo",
            "DonemNo", "SolretorDatabase1", "SolretorDatabase2", "ObjectFlag", "ObjectUser", "ObjectPassword" };
        // Each field's value is its name plus "-d", for example SqlServer-d, which makes a wrong
        // field mapping visible.
        string Xml(IEnumerable<string> a) => "<R><A>" + string.Concat(a.Select(x => $"<{x}>{x}-d</{x}>")) + "</A><A><SqlServer>ikinci</SqlServer></A></R>";
        var komut = new GetSettingsCommand();

        komut.OnReceiveMessage(Xml(alanlar));

        // This command sends empty text as its request.
        Assert.Equal("", komut.CommandText);
        Assert.Equal(("SqlServer-d", "FirmaNo-d", "ObjectPassword-d"), (komut.Ayarlar.SqlServer, komut.Ayarlar.FirmaNo, komut.Ayarlar.ObjectPassword));
        // Leaving out Donem throws NullReferenceException, so a missing element is not treated as
        // an empty value.
        Assert.Throws<NullReferenceException>(() => komut.OnReceiveMessage(Xml(alanlar.Where(a => a != "Donem"))));
    }

    [Fact]
    public void Firma_adi_kirpilir_ham_cevap_saklanir()
    {
        // FirmaAdi is the trimmed reply, while Message keeps the raw text including the spaces and
        // newline.
        var komut = new FirmCommand();
        komut.OnReceiveMessage("  ACME Ltd \n");

        Assert.Equal(("ACME Ltd", "  ACME Ltd \n"), (komut.FirmaAdi, komut.Message));
    }
}
