/*
 * Builds a license-check request as JSON from the shared AppOptions and parses the service's reply
 * into a LisansKontrolSonuc. CommandText re-serializes the current options on every read, so it
 * reflects any option changed since the last send. OnReceiveMessage keeps the raw reply, maps
 * fields from returnjsondata, sets the status through DurumAyarla and, when licensed, writes the
 * returned serial back into the options so later requests send it.
 */
using System.Text.Json;
using System.Text.Json.Nodes;
using SOLRETOR.Lisans.Client.Models;

namespace SOLRETOR.Lisans.Client.Commands
{
    public class LisansKontrolCommand : SocketCommand
    {
        private readonly AppOptions _options;

        public string CommandText => GetData();

        public string Message { get; private set; }

        public LisansKontrolSonuc Sonuc { get; private set; }

        public LisansKontrolCommand(AppOptions options)
        {
            _options = options;
        }

        private string GetData()
        {
            {
                return JsonSerializer.Serialize(
                    new
                    {
                        mode = "start",
                        serial = _options.LisansNo,
                        terminalname = _options.CihazAdi,
                        location = _options.AlanAdi,
                        platform = _options.Platform,
                        user = _options.Kullanici,
                        program = _options.UygulamaNo,
                        authorisedversion = _options.Versiyon,
                        terminaldescription = string.Empty
                    })
                    ;
            }



        }

        public void OnReceiveMessage(string message)
        {
            // The raw text is stored before parsing, so Message still holds the reply when parsing
            // throws and Sonuc keeps its earlier value.
            Message = message;
            var json = JsonNode.Parse(message);
            Sonuc = new LisansKontrolSonuc()
            {
                DurumStr = json["controlkey"].ToString(),
                Aciklama = json["returnstr"]?.ToString() ?? string.Empty,
                TerminalLisansNo = json["serial"].ToString(),
                Lisans = JsonSerializer.Deserialize<Models.Lisans>(json["returnjsondata"]["Genel"][0]),
                Moduller = JsonSerializer.Deserialize<System.Collections.Generic.List<Modul>>(json["returnjsondata"]["Modul"]),
                Kullanicilar =
                    JsonSerializer.Deserialize<System.Collections.Generic.List<Kullanici>>(json["returnjsondata"]["Kullanici"])
            };

            // DurumStr must be set before this call, because the switch in DurumAyarla reads the
            // argument passed here.
            Sonuc.DurumAyarla(Sonuc.DurumStr);

            if (Sonuc.Durum == LisansKontrolSonucDurum.Lisansli)
            {
                // Mutates the shared options instance, so the next GetData call sends this serial.
                _options.LisansNo = Sonuc.TerminalLisansNo;
            }
        }
    }
}
