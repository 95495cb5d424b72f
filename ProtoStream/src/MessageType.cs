namespace ProtoStream;

/// <summary>
/// Kind of a MessageEnvelope ("t"); written as its number.
/// </summary>
public enum MessageType
{
    Command = 0,
    CommandResponse = 1,
    Event = 2,
}
