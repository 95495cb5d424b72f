namespace ProtoStream;

/// <summary>
/// One WebSocket carrying whole text messages: each call sends or reads one message.
/// </summary>
public interface IWebSocketConnection : IAsyncDisposable
{
    Task SendAsync(string message, CancellationToken cancellationToken = default);

    /// <summary>
    /// Waits for the next whole text message; throws WebSocketException once the other side has
    /// closed the connection.
    /// </summary>
    Task<string> ReceiveAsync(CancellationToken cancellationToken = default);
}
