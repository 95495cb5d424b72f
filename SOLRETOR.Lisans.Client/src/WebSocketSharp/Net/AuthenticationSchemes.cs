namespace WebSocketSharp.Net
{
  /// <summary>
  /// Contains the values of the schemes for client authentication.
  /// </summary>
  public enum AuthenticationSchemes
  {
    /// <summary>
    /// Indicates that no authentication is allowed.
    /// </summary>
    None = 0x0000,
    /// <summary>
    /// Indicates digest authentication.
    /// </summary>
    Digest = 0x0001,
    /// <summary>
    /// Indicates basic authentication.
    /// </summary>
    Basic = 0x0008,
    /// <summary>
    /// Indicates anonymous authentication.
    /// </summary>
    Anonymous = 0x8000
  }
}
