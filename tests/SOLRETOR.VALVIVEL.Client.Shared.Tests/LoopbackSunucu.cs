using System.Net;
using System.Net.Sockets;
using ProtoStream;
using SOLRETOR.Stubs.LisansSunucu;

namespace SOLRETOR.VALVIVEL.Client.Shared.Tests;

/// <summary>
/// Accepts one WebSocket on 127.0.0.1 at a free port and hands over its server side.
/// </summary>
sealed class LoopbackSunucu : IDisposable
{
    private readonly HttpListener _listener = new();

    public Uri Adres { get; }
    public Task<IWebSocketConnection> Baglanti { get; }

    public LoopbackSunucu()
    {
        // Port 0 lets the OS choose a free port. The TCP listener is stopped so HttpListener can
        // bind the same port.
        var tcp = new TcpListener(IPAddress.Loopback, 0);
        tcp.Start();
        var port = ((IPEndPoint)tcp.LocalEndpoint).Port;
        tcp.Stop();
        _listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        _listener.Start();
        Adres = new Uri($"ws://127.0.0.1:{port}/ws/client");
        // Accepting starts in the constructor, so it is already pending when the client connects.
        // Only one connection is ever accepted.
        Baglanti = KabulEt();
    }

    private async Task<IWebSocketConnection> KabulEt()
    {
        var context = await _listener.GetContextAsync();
        var ws = await context.AcceptWebSocketAsync(null);
        return new SunucuWebSocketBaglantisi(ws.WebSocket);
    }

    public void Dispose() => _listener.Close();
}
