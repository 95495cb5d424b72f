using Microsoft.Extensions.Logging;

namespace ProtoStream;

/// <summary>
/// Sends replies and events down one server-side connection as envelopes.
/// </summary>
public class ConnectionContext
{
    private readonly IWebSocketConnection _connection;
    private readonly IProtoSerializer _serializer;
    private readonly ILogger? _logger;

    public ConnectionContext(IWebSocketConnection connection, IProtoSerializer serializer, ILogger? logger)
    {
        _connection = connection;
        _serializer = serializer;
        _logger = logger;
    }

    /// <summary>
    /// Sends already serialized payload JSON as the reply to the command with this correlation id.
    /// </summary>
    public async Task SendResponseAsync(string? correlationId, string data, CancellationToken cancellationToken = default)
    {
        var json = _serializer.SerializeMessageEnvelope(MessageEnvelope.CreateResponse(correlationId!, data));
        _logger?.LogDebug(">>> SendResponse [{CorrelationId}]: {Data}", correlationId, data);
        await _connection.SendAsync(json, cancellationToken);
    }

    public async Task SendEventAsync<TEvent>(string method, TEvent evt, CancellationToken cancellationToken = default)
    {
        var data = _serializer.Serialize(evt);
        var json = _serializer.SerializeMessageEnvelope(MessageEnvelope.CreateEvent(method, data));
        _logger?.LogDebug(">>> SendEvent {Method}: {Data}", method, data);
        await _connection.SendAsync(json, cancellationToken);
    }
}
