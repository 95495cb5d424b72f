/*
 * Three states: None, Cr and Lf, numbered 0 to 2.
 */
namespace WebSocketSharp.Net
{
  internal enum LineState
  {
    None,
    Cr,
    Lf
  }
}
