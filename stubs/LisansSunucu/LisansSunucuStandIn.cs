// STAND-IN: the licence-server stand-in (stubs/LisansSunucu); not the real licence server.
// Listens on 127.0.0.1 only. A WebSocket at /ws/client speaks the 012/018 protocol (JSON
// envelopes, RetEdenLisansHandler); a WebSocket at any other path speaks part 005's older
// text/JSON protocol (EskiProtokol). Every licence check is refused.
using System.Net;
using System.Net.WebSockets;
using ProtoStream;
using SOLRETOR.VALVIVEL.Client.Shared.Serialization;

namespace SOLRETOR.Stubs.LisansSunucu;

public class LisansSunucuStandIn : IAsyncDisposable
{
    public const string ClientYolu = "/ws/client";

    private readonly HttpListener _listener = new();
    private readonly CancellationTokenSource _cts = new();
    private readonly Action<string> _log;
    private Task _acceptTask;

    public LisansSunucuStandIn(IEnumerable<int> portlar, Action<string> log = null)
    {
        _log = log ?? (_ => { });
        foreach (var port in portlar)
            _listener.Prefixes.Add($"http://127.0.0.1:{port}/");
    }

    public void Start()
    {
        _listener.Start();
        foreach (var prefix in _listener.Prefixes)
            _log($"Dinleniyor: {prefix.Replace("http://", "ws://")}ws/client (012/018), {prefix.Replace("http://", "ws://")} (005)");
        _acceptTask = AcceptLoopAsync();
    }

    private async Task AcceptLoopAsync()
    {
        while (!_cts.IsCancellationRequested)
        {
            HttpListenerContext context;
            try
            {
                context = await _listener.GetContextAsync();
            }
            catch (Exception) when (_cts.IsCancellationRequested || !_listener.IsListening)
            {
                return;
            }
            _ = Task.Run(() => HandleAsync(context));
        }
    }

    private async Task HandleAsync(HttpListenerContext context)
    {
        var yol = context.Request.Url?.AbsolutePath ?? "/";
        if (!context.Request.IsWebSocketRequest)
        {
            context.Response.StatusCode = 400;
            context.Response.Close();
            return;
        }

        WebSocket socket;
        try
        {
            socket = (await context.AcceptWebSocketAsync(null)).WebSocket;
        }
        catch (Exception ex)
        {
            _log($"WebSocket kabul edilemedi ({yol}): {ex.Message}");
            return;
        }

        await using var baglanti = new SunucuWebSocketBaglantisi(socket);
        try
        {
            if (yol == ClientYolu)
            {
                _log($"Bağlandı (012/018): {context.Request.RemoteEndPoint}");
                var handler = new RetEdenLisansHandler(new AotProtoSerializer(LisansClientJsonContext.Default), null, _log);
                await ((IWebSocketHandler)handler).HandleConnectionAsync(baglanti, _cts.Token);
            }
            else
            {
                _log($"Bağlandı (005, {yol}): {context.Request.RemoteEndPoint}");
                while (!_cts.IsCancellationRequested)
                {
                    var komut = await baglanti.ReceiveAsync(_cts.Token);
                    var cevap = EskiProtokol.CevapVer(komut);
                    _log($"005 komut: {Kisalt(komut)} -> {Kisalt(cevap)}");
                    await baglanti.SendAsync(cevap, _cts.Token);
                }
            }
        }
        catch (Exception ex) when (ex is WebSocketException or OperationCanceledException)
        {
            _log($"Bağlantı kapandı ({yol}).");
        }
    }

    private static string Kisalt(string text)
        => text.Length <= 120 ? text : text[..120] + "…";

    public async ValueTask DisposeAsync()
    {
        _cts.Cancel();
        if (_listener.IsListening)
            _listener.Stop();
        if (_acceptTask != null)
            await _acceptTask;
        _listener.Close();
    }
}
