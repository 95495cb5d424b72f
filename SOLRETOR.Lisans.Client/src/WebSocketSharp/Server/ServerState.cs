/*
 * Four states numbered 0 to 3: Ready, Start, ShuttingDown, Stop.
 */
namespace WebSocketSharp.Server
{
  internal enum ServerState
  {
    Ready,
    Start,
    ShuttingDown,
    Stop
  }
}
