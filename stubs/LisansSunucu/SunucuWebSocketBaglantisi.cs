// STAND-IN: part of the licence-server stand-in (stubs/LisansSunucu); not the real licence server.
// The server side of one accepted WebSocket, as the IWebSocketConnection that 012's router reads.
using System.Net.WebSockets;
using System.Text;
using ProtoStream;

namespace SOLRETOR.Stubs.LisansSunucu;

public class SunucuWebSocketBaglantisi : IWebSocketConnection
{
    private readonly WebSocket _socket;
    private readonly SemaphoreSlim _sendLock = new(1, 1);

    public SunucuWebSocketBaglantisi(WebSocket socket)
    {
        _socket = socket;
    }

    public async Task SendAsync(string message, CancellationToken cancellationToken = default)
    {
        await _sendLock.WaitAsync(cancellationToken);
        try
        {
            await _socket.SendAsync(Encoding.UTF8.GetBytes(message), WebSocketMessageType.Text, true, cancellationToken);
        }
        finally
        {
            _sendLock.Release();
        }
    }

    public Task<string> ReceiveAsync(CancellationToken cancellationToken = default)
        => WebSocketText.ReceiveAsync(_socket, cancellationToken);

    public async ValueTask DisposeAsync()
    {
        await WebSocketText.CloseAsync(_socket);
        _socket.Dispose();
    }
}
