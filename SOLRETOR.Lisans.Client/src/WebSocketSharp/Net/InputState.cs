/*
 * Two states, RequestLine (0) then Headers (1), by declared order.
 */
namespace WebSocketSharp.Net
{
  internal enum InputState
  {
    RequestLine,
    Headers
  }
}
