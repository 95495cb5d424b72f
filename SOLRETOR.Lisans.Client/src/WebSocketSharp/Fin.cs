/*
 * Byte-backed two-state enum: More is 0, Final is 1.
 */
namespace WebSocketSharp
{
  internal enum Fin : byte
  {
    More,
    Final
  }
}
