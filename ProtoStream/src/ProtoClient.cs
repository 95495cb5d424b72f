/*
 * Client side of a WebSocket RPC channel: it sends commands, awaits replies matched by correlation
 * id and dispatches server events to typed handlers. A connection comes from ConnectAsync or is
 * injected, and then StartReceiveLoop or ReceiveLoopAsync must run the single receive loop, the
 * only place responses are delivered. Each command parks a TaskCompletionSource in _pending under
 * a fresh GUID, and the loop removes and completes it when the matching response arrives. When the
 * loop ends for any reason, it stops the client, disposing the connection and raising
 * Disconnected.
 */
using System.Collections.Concurrent;
using Microsoft.Extensions.Logging;

namespace ProtoStream;

public class ProtoClient : IAsyncDisposable
{
    /// <summary>
    /// Counts only the wait for a response; the time spent sending comes before the timer starts.
    /// </summary>
    public const int SendCommandTimeoutSeconds = 30;
    private IWebSocketConnection? _connection;
    private readonly IProtoSerializer _serializer;
    private readonly Dictionary<string, Action<string>> _eventHandlers = new(StringComparer.Ordinal);
    /// <summary>
    /// Callers of SendCommandAsync add entries while the receive loop removes them, so both can
    /// touch this dictionary at once.
    /// </summary>
    private readonly ConcurrentDictionary<string, TaskCompletionSource<string>> _pending = new(StringComparer.Ordinal);
    private readonly ILogger? _logger;
    /// <summary>
    /// Cancelled only by DisposeAsync; it is linked into the receive loop so disposal stops the
    /// loop even if the caller's token never fires.
    /// </summary>
    private readonly CancellationTokenSource _disposeCts = new();
    private Task? _receiveTask;

    public bool IsConnected { get; private set; }
    public event Action? Connected;
    public event Action? Disconnected;

    public ProtoClient(IProtoSerializer? serializer = null, ILogger? logger = null)
    {
        _serializer = serializer ?? new ReflectionProtoSerializer();
        _logger = logger;
    }

    /// <summary>
    /// The injected connection is taken as already open, so no Connected event is raised.
    /// </summary>
    public ProtoClient(IWebSocketConnection connection, IProtoSerializer? serializer = null) : 
        this(serializer)
    {
        IsConnected = true;
        _connection = connection;
    }

    public async Task ConnectAsync(Uri uri, CancellationToken cancellationToken = default)
    {
        // After StopAsync clears _connection, ConnectAsync may be called again.
        if (_connection != null)
            throw new InvalidOperationException("Already connected.");

        var conn = new ClientWebSocketConnection(uri);
        await conn.ConnectAsync(cancellationToken);
        _connection = conn;
        IsConnected = true;
        Connected?.Invoke();
    }

    public void StartReceiveLoop(CancellationToken cancellationToken = default)
    {
        if (_receiveTask != null)
            throw new InvalidOperationException("Receive loop already started.");

        _receiveTask = ReceiveLoopCoreAsync(cancellationToken);
    }

    // Runs until connection is lost or cancellationToken is cancelled.
    public async Task ReceiveLoopAsync(CancellationToken cancellationToken = default)
    {
        if (_receiveTask != null)
            throw new InvalidOperationException("Receive loop already started.");

        _receiveTask = ReceiveLoopCoreAsync(cancellationToken);
        // Clearing the task afterwards allows the loop to be started again.
        try { await _receiveTask; }
        finally { _receiveTask = null; }
    }

    // Awaits the receive loop to finish, then disposes the connection.
    private async Task StopAsync()
    {
        if (_receiveTask is not null)
        {
            try { await _receiveTask; }
            catch (OperationCanceledException) { }
            _receiveTask = null;
        }

        if (_connection is not null)
        {
            await _connection.DisposeAsync();
            _connection = null;
        }

        // These checks let StopAsync run again after an earlier stop without disposing twice or
        // raising Disconnected again.
        if (IsConnected)
        {
            IsConnected = false;
            Disconnected?.Invoke();
        }
    }

    private async Task ReceiveLoopCoreAsync(CancellationToken cancellationToken)
    {
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, _disposeCts.Token);
        cancellationToken = linkedCts.Token;
        try
        {
            _logger?.LogDebug("ReceiveLoopCoreAsync started.");
            do
            {
                // The loop must only start once a connection exists, either from ConnectAsync or
                // from the constructor.
                string json = await _connection!.ReceiveAsync(cancellationToken);
                _logger?.LogDebug("<<< ReceiveRaw: {Message}", json);

                var envelope = _serializer.DeserializeMessageEnvelope(json);
                // A null envelope skips only this frame; the loop keeps running.
                if (envelope is null)
                {
                    _logger?.LogWarning("<<< ReceiveLoop: Envelope deserialize failed, skipping.");
                    continue;
                }

                switch (envelope.Type)
                {
                    case MessageType.CommandResponse:
                        _logger?.LogDebug("<<< CommandResponse [{CorrelationId}]: {Data}", envelope.CorrelationId, envelope.Data);
                        // A response whose id is unknown or already removed (timed out, cancelled)
                        // fails TryRemove and is dropped. A null Data becomes "" before reaching
                        // the waiting caller.
                        if (!string.IsNullOrEmpty(envelope.CorrelationId) &&
                             _pending.TryRemove(envelope.CorrelationId, out var tcs))
                            tcs.TrySetResult(envelope.Data ?? "");
                        break;

                    case MessageType.Event:
                        _logger?.LogDebug("<<< Event {Method}: {Data}", envelope.Method, envelope.Data);
                        // An event with no subscriber is ignored. The handler runs inline on the
                        // loop, so a slow one delays later messages and a throwing one ends the
                        // loop. Other message types fall through the switch unhandled.
                        if (!string.IsNullOrEmpty(envelope.Method) &&
                             _eventHandlers.TryGetValue(envelope.Method, out var handler))
                            handler(envelope.Data ?? "");
                        break;
                }
            }while (!cancellationToken.IsCancellationRequested);
        }
        catch (OperationCanceledException)
        {
            // Cancellation counts as a normal stop, so the loop task completes without error.
            _logger?.LogDebug("ReceiveLoopCoreAsync cancelled");
        }
        catch (Exception ex)
        {
            _logger?.LogError(ex, "ReceiveLoopCoreAsync threw an exception.");
            // Rethrown so that awaiting ReceiveLoopAsync sees the error; the finally block still
            // stops the client first.
            throw;
        }
        finally
        {
            // Cleared before StopAsync so that call does not await the very task running this
            // code.
            _receiveTask = null;
            await StopAsync();
            _logger?.LogDebug("ReceiveLoopCoreAsync ended.");
        }
    }

    protected async Task<TResponse> SendCommandAsync<TRequest, TResponse>(
        string method, TRequest request, CancellationToken cancellationToken = default)
    {
        if (_connection is null)
            throw new InvalidOperationException("Not connected. Call ConnectAsync first.");

        var correlationId = Guid.NewGuid().ToString();
        var data = _serializer.Serialize(request);
        var json = MessageEnvelope.CreateCommand(method, correlationId, data).ToJson();

        _logger?.LogDebug(">>> SendCommand {Method} [{CorrelationId}]: {Request}", method, correlationId, data);

        // The receive loop calls TrySetResult. Without this option, the caller's continuation,
        // including deserialization, would run inline on the loop and stall receiving.
        var tcs = new TaskCompletionSource<string>(TaskCreationOptions.RunContinuationsAsynchronously);
        // Registered before sending so that a fast response cannot arrive before its entry exists.
        _pending[correlationId] = tcs;

        try
        {
            await _connection.SendAsync(json, cancellationToken);

            using var timeoutCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
            // If no response arrives within 30 seconds, the registration cancels tcs, and the
            // await below throws. Cancelling the caller's token does the same through the link.
            timeoutCts.CancelAfter(TimeSpan.FromSeconds(SendCommandTimeoutSeconds));
            using var registration = timeoutCts.Token.Register(() =>
                tcs.TrySetCanceled(timeoutCts.Token));

            string responseJson = await tcs.Task;
            _logger?.LogDebug("<<< SendCommand {Method} [{CorrelationId}] Response: {Response}", method, correlationId, responseJson);
            return _serializer.Deserialize<TResponse>(responseJson);
        }
        catch (Exception ex)
        {
            _logger?.LogError(ex, "XXX SendCommand {Method} [{CorrelationId}] Error: {Error}", method, correlationId, ex.Message);
            // Any failure (send error, timeout, cancellation or bad response) removes the entry;
            // on success the loop has already removed it.
            _pending.TryRemove(correlationId, out _);
            throw;
        }
    }

    protected void SubscribeToEvent<TEvent>(string method, Action<TEvent> handler)
    {
        // Assigning by key means the latest subscription for a method replaces any earlier one. A
        // null deserialized event skips the handler.
        _eventHandlers[method] = json =>
        {
            var evt = _serializer.Deserialize<TEvent>(json);
            if (evt is not null) 
                handler(evt);
        };
    }

    public async ValueTask DisposeAsync()
    {
        // Cancels a running receive loop, then waits for it to end.
        _disposeCts.Cancel();
        await StopAsync();
    }
}
