// STAND-IN: entry point of the licence-server stand-in (stubs/LisansSunucu); not the real licence
// server. It always refuses: no argument or setting makes it grant a licence.
//
//   dotnet run --project stubs/LisansSunucu -- [--port 37080] [--port 7788 ...]
//
// Ports come from --port (repeatable) or, when none is given, LISANS_SUNUCU_PORT; else 37080
// (the SELNOTIA API's default LisansSunucuPort). Only 127.0.0.1 is listened on.
using SOLRETOR.Stubs.LisansSunucu;

var portlar = new List<int>();
for (int i = 0; i < args.Length; i++)
{
    if (args[i] == "--port" && i + 1 < args.Length)
        portlar.Add(int.Parse(args[++i]));
}
if (portlar.Count == 0)
    portlar.Add(int.TryParse(Environment.GetEnvironmentVariable("LISANS_SUNUCU_PORT"), out var envPort) ? envPort : 37080);

var bitti = new TaskCompletionSource();
Console.CancelKeyPress += (_, e) => { e.Cancel = true; bitti.TrySetResult(); };
AppDomain.CurrentDomain.ProcessExit += (_, _) => bitti.TrySetResult();

await using (var sunucu = new LisansSunucuStandIn(portlar, line => Console.WriteLine($"{DateTime.Now:HH:mm:ss} {line}")))
{
    sunucu.Start();
    Console.WriteLine("Lisans sunucusu stand-in: her lisans kontrolü reddedilir. Durdurmak için Ctrl+C.");
    await bitti.Task;
}
