namespace ProtoStream;

/// <summary>
/// Marks a command request and names the response type its method returns.
/// </summary>
public interface IProtoRequest<TResponse>
{
}
