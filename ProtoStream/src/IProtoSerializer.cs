namespace ProtoStream;

/// <summary>
/// Turns payloads and envelopes into JSON text and back.
/// </summary>
public interface IProtoSerializer
{
    string Serialize<T>(T value);

    T Deserialize<T>(string json);

    string SerializeMessageEnvelope(MessageEnvelope envelope);

    MessageEnvelope? DeserializeMessageEnvelope(string json);
}
