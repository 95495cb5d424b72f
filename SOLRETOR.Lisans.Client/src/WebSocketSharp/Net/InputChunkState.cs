namespace WebSocketSharp.Net
{
  /// <summary>
  /// Steps of reading a chunked body, in the order they occur; End follows the trailer headers.
  /// </summary>
  internal enum InputChunkState
  {
    /// <summary>
    /// Indicates none of chunk data has been received.
    /// </summary>
    None,
    /// <summary>
    /// Indicates being receiving chunk data.
    /// </summary>
    Data,
    /// <summary>
    /// Indicates the chunk data end.
    /// </summary>
    DataEnded,
    /// <summary>
    /// Indicates being receiving trailer headers.
    /// </summary>
    Trailer,
    /// <summary>
    /// Indicates all chunk data and trailer headers have been received.
    /// </summary>
    End
  }
}
