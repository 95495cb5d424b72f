namespace ProtoStream;

/// <summary>
/// Server side of one accepted connection: serves it until it ends or the token is cancelled.
/// </summary>
public interface IWebSocketHandler
{
    Task HandleConnectionAsync(IWebSocketConnection connection, CancellationToken cancellationToken);
}
