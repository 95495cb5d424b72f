using System.Net.WebSockets;
using System.Text;

namespace ProtoStream;

/// <summary>
/// IWebSocketConnection on .NET's ClientWebSocket. Sends are serialized, since a WebSocket takes
/// one send at a time while several commands may be sent at once; only the receive loop reads.
/// </summary>
public class ClientWebSocketConnection : IWebSocketConnection
{
    private readonly Uri _uri;
    private readonly ClientWebSocket _socket = new();
    private readonly SemaphoreSlim _sendLock = new(1, 1);

    public ClientWebSocketConnection(Uri uri)
    {
        _uri = uri;
    }

    public Task ConnectAsync(CancellationToken cancellationToken = default)
        => _socket.ConnectAsync(_uri, cancellationToken);

    public async Task SendAsync(string message, CancellationToken cancellationToken = default)
    {
        var bytes = Encoding.UTF8.GetBytes(message);
        await _sendLock.WaitAsync(cancellationToken);
        try
        {
            await _socket.SendAsync(bytes, WebSocketMessageType.Text, true, cancellationToken);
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
        _sendLock.Dispose();
    }
}
