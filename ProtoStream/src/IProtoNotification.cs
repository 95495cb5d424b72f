namespace ProtoStream;

/// <summary>
/// Marks an event pushed by the server with no request before it.
/// </summary>
public interface IProtoNotification
{
}
