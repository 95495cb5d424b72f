/*
 * Byte-backed two-state enum: Off is 0, On is 1.
 */
namespace WebSocketSharp
{
  internal enum Mask : byte
  {
    Off,
    On
  }
}
