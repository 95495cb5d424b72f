// Example for part 005 (SOLRETOR.Lisans.Client): opens LisansSocket on a licence service address,
// runs StartCommand and LisansKontrolCommand and prints what they parsed.
//
//   dotnet run --project examples/LisansSocketOrnegi -- [ws://127.0.0.1:37080]
//
// Start the stand-in first (dotnet run --project stubs/LisansSunucu); it refuses both checks.
using SOLRETOR.Lisans.Client;
using SOLRETOR.Lisans.Client.Commands;

var adres = args.Length > 0 ? args[0] : "ws://127.0.0.1:37080";

var options = new AppOptions
{
    LisansNo = string.Empty,
    CihazAdi = Environment.MachineName,
    AlanAdi = "ornek",
    Platform = "console",
    Kullanici = Environment.UserName,
    UygulamaNo = "1",
    Versiyon = "1.0.0",
};

using var socket = new LisansSocket(adres, options, log => Console.WriteLine("  [LisansSocket] " + log));
try
{
    socket.Open();
}
catch (LisansClientException ex)
{
    Console.WriteLine($"Bağlantı kurulamadı ({adres}): {ex.Message}");
    return 1;
}

var start = new StartCommand();
socket.Run(start);
Console.WriteLine($"start            -> {start.LisansDurumu} (LisansNo: {start.LisansNo ?? "-"}) cevap: '{start.Message}'");

var kontrol = new LisansKontrolCommand(options);
socket.Run(kontrol);
if (kontrol.Sonuc == null)
{
    Console.WriteLine($"lisans kontrolü -> cevap çözümlenemedi: '{kontrol.Message}'");
    return 2;
}
Console.WriteLine($"lisans kontrolü -> {kontrol.Sonuc.Durum} ({kontrol.Sonuc.DurumStr}: {kontrol.Sonuc.DurumAciklama}) {kontrol.Sonuc.Aciklama}");
Console.WriteLine($"                   modül: {kontrol.Sonuc.Moduller.Count}, kullanıcı: {kontrol.Sonuc.Kullanicilar.Count}, LisansNo: '{options.LisansNo}'");
return 0;
