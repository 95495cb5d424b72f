/*
 * Tests LisansSocket over a real WebSocket. One test starts a LisansSunucuStandIn on a free local
 * port, runs two commands in turn over one connection, and checks that each reply reached its own
 * command. The other test connects to a port with nothing listening and checks the exception
 * raised by Open.
 */
using System.Net;
using System.Net.Sockets;
using SOLRETOR.Lisans.Client.Commands;
using SOLRETOR.Lisans.Client.Models;
using SOLRETOR.Stubs.LisansSunucu;

namespace SOLRETOR.Lisans.Client.Tests;

public class LisansSocketTests
{
    /// <summary>
    /// Binding to port 0 makes the operating system pick an unused port. The listener is stopped
    /// before returning, so the port is free for the server or for a connect that should fail.
    /// </summary>
    private static int BosPort()
    {
        var tcp = new TcpListener(IPAddress.Loopback, 0);
        tcp.Start();
        var port = ((IPEndPoint)tcp.LocalEndpoint).Port;
        tcp.Stop();
        return port;
    }

    [Fact]
    public async Task Komutlar_sirayla_gonderilir_ve_her_cevap_kendi_komutuna_gider()
    {
        var port = BosPort();
        await using var sunucu = new LisansSunucuStandIn(new[] { port });
        sunucu.Start();
        var options = new AppOptions { LisansNo = "ESKI-1", CihazAdi = "T1", UygulamaNo = "7", Versiyon = "1.0" };
        var log = new List<string>();

        // log.Add is the log callback, so every log line the socket writes can be checked after
        // the socket is disposed.
        using (var socket = new LisansSocket($"ws://127.0.0.1:{port}", options, log.Add))
        {
            socket.Open();
            var start = new StartCommand();
            var kontrol = new LisansKontrolCommand(options);
            socket.Run(start);
            socket.Run(kontrol);

            Assert.Equal(LisansDurumu.FirmaLisansiYok, start.LisansDurumu);
            // The reply is TerminalLisansiBulunamadi rather than licensed, so the terminal number
            // reported is still the one from options.
            Assert.Equal(LisansKontrolSonucDurum.TerminalLisansiBulunamadi, kontrol.Sonuc.Durum);
            Assert.Equal("ESKI-1", kontrol.Sonuc.TerminalLisansNo);
        }
        // A reply that is not licensed must leave options.LisansNo unchanged, even after the
        // socket is disposed.
        Assert.Equal("ESKI-1", options.LisansNo);
        Assert.Contains(log, l => l.StartsWith("DataReceived for (start)"));
    }

    [Fact]
    public void Sunucu_yoksa_Open_LisansClientException_atar()
    {
        // With nothing listening, Open must fail within ConnectTimeout, and the 3000 ms timeout
        // appears in the exception message.
        using var socket = new LisansSocket($"ws://127.0.0.1:{BosPort()}", new AppOptions(), null) { ConnectTimeout = 3000 };

        var ex = Assert.Throws<LisansClientException>(socket.Open);
        Assert.Contains("Timeout: 3000", ex.Message);
    }
}
