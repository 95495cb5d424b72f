using System.Net.WebSockets;
using System.Text;

namespace ProtoStream;

/// <summary>
/// Reading whole text messages from, and closing, any System.Net.WebSockets.WebSocket; shared by
/// the client connection and server-side connections.
/// </summary>
public static class WebSocketText
{
    /// <summary>
    /// Joins frames until EndOfMessage. A close frame is answered and then thrown as
    /// WebSocketException, which ends the caller's receive loop.
    /// </summary>
    public static async Task<string> ReceiveAsync(WebSocket socket, CancellationToken cancellationToken)
    {
        var buffer = new byte[8 * 1024];
        using var message = new MemoryStream();
        while (true)
        {
            var result = await socket.ReceiveAsync(buffer, cancellationToken);
            if (result.MessageType == WebSocketMessageType.Close)
            {
                if (socket.State == WebSocketState.CloseReceived)
                    await socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, null, CancellationToken.None);
                throw new WebSocketException(WebSocketError.ConnectionClosedPrematurely,
                    $"Connection closed by the other side ({result.CloseStatus}).");
            }

            message.Write(buffer, 0, result.Count);
            if (result.EndOfMessage)
                return Encoding.UTF8.GetString(message.GetBuffer(), 0, (int)message.Length);
        }
    }

    /// <summary>
    /// Closes an open socket politely (at most 2 s); a socket that is already closed or aborted is
    /// left as it is.
    /// </summary>
    public static async Task CloseAsync(WebSocket socket)
    {
        if (socket.State is not (WebSocketState.Open or WebSocketState.CloseReceived))
            return;
        using var cts = new CancellationTokenSource(TimeSpan.FromSeconds(2));
        try
        {
            await socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, null, cts.Token);
        }
        catch (Exception ex) when (ex is WebSocketException or OperationCanceledException)
        {
        }
    }
}
