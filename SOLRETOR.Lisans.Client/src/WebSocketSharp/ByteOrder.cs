namespace WebSocketSharp
{
  /// <summary>
  /// Indicates the byte order.
  /// </summary>
  public enum ByteOrder
  {
    /// <summary>
    /// Indicates the least significant byte (a.k.a. little endian) first.
    /// </summary>
    Little,
    /// <summary>
    /// Indicates the most significant byte (a.k.a. big endian) first.
    /// </summary>
    Big
  }
}
