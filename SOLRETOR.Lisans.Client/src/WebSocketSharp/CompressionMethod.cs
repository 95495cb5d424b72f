namespace WebSocketSharp
{
  /// <summary>
  /// Indicates the method for compression.
  /// </summary>
  /// <remarks>
  ///   <para>
  ///   The compression methods used for the WebSocket compression extensions.
  ///   </para>
  ///   <para>
  ///   See <see href="http://tools.ietf.org/html/rfc7692">RFC 7692</see>
  ///   </para>
  /// </remarks>
  public enum CompressionMethod : byte
  {
    /// <summary>
    /// Indicates non compression.
    /// </summary>
    None,
    /// <summary>
    /// Indicates using DEFLATE.
    /// </summary>
    Deflate
  }
}
