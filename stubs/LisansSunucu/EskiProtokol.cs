// STAND-IN: part of the licence-server stand-in (stubs/LisansSunucu); not the real licence server.
// Replies of the older text/JSON protocol that part 005 (SOLRETOR.Lisans.Client.LisansSocket)
// speaks on ws://host:port/: one text reply per text command, every one a refusal or empty.
using System.Text.Json;
using System.Text.Json.Nodes;

namespace SOLRETOR.Stubs.LisansSunucu;

public static class EskiProtokol
{
    public static string CevapVer(string komut)
    {
        switch (komut)
        {
            case "start":
                // "1-": no company licence. The "ok_" prefix is never sent.
                return "1-Firma lisansı bulunamadı (lisans sunucusu stand-in)";
            case "ModulListesi":
                return "<MODULLER></MODULLER>";
            case "KullaniciListesi":
                return "<KULLANICILAR></KULLANICILAR>";
            case "getfirma":
            case "getversiyon":
            case "getupdate":
                return string.Empty;
            case "":
                // Settings request: the stand-in holds no settings, so the root has no child.
                return "<AYARLAR></AYARLAR>";
        }

        if (LisansKontrolIstegiMi(komut, out var serial))
        {
            // error-110: terminal licence not found; "terminalok" is never sent. Genel keeps one
            // empty element, which the client needs even on a refusal.
            var cevap = new JsonObject
            {
                ["controlkey"] = "error-110",
                ["returnstr"] = "Terminal lisansı bulunamadı (lisans sunucusu stand-in)",
                ["serial"] = serial,
                ["returnjsondata"] = new JsonObject
                {
                    ["Genel"] = new JsonArray(new JsonObject()),
                    ["Modul"] = new JsonArray(),
                    ["Kullanici"] = new JsonArray(),
                },
            };
            return cevap.ToJsonString();
        }

        // An unknown command still gets one reply, so the client's request/reply order holds.
        return string.Empty;
    }

    private static bool LisansKontrolIstegiMi(string komut, out string serial)
    {
        serial = string.Empty;
        if (!komut.TrimStart().StartsWith('{'))
            return false;
        try
        {
            var json = JsonNode.Parse(komut);
            if (json?["mode"] is null)
                return false;
            serial = json["serial"]?.ToString() ?? string.Empty;
            return true;
        }
        catch (JsonException)
        {
            return false;
        }
    }
}
