using System;
using WebSocketSharp.Net.WebSockets;

namespace WebSocketSharp.Server
{
  /// <summary>
  /// Exposes the access to the sessions in a WebSocket service.
  /// </summary>
  public interface IWebSocketSession
  {
    /// <summary>
    /// Gets the information in the WebSocket handshake request.
    /// </summary>
    /// <value>
    /// A <see cref="WebSocketContext"/> that represents the handshake request
    /// information.
    /// </value>
    WebSocketContext Context { get; }

    /// <summary>
    /// Gets the unique ID of the session.
    /// </summary>
    /// <value>
    /// A <see cref="string"/> that represents the unique ID of the session.
    /// </value>
    string ID { get; }

    /// <summary>
    /// Gets the name of the WebSocket subprotocol used in the session.
    /// </summary>
    /// <value>
    /// A <see cref="string"/> that represents the subprotocol name if any.
    /// </value>
    string Protocol { get; }

    /// <summary>
    /// Gets the time that the session start.
    /// </summary>
    /// <value>
    /// A <see cref="DateTime"/> that represents the time that the session start.
    /// </value>
    DateTime StartTime { get; }

    /// <summary>
    /// Gets the state of the WebSocket connection in the session.
    /// </summary>
    /// <value>
    /// One of the <see cref="WebSocketState"/> enum values, indicates the state
    /// of the WebSocket connection in the session.
    /// </value>
    WebSocketState State { get; }
  }
}
