using System.Text.Json;

namespace ProtoStream;

/// <summary>
/// Serializes any type through System.Text.Json's reflection metadata with JsonHelper.Options
/// (camelCase, nulls omitted). Used when no serializer is given.
/// </summary>
public class ReflectionProtoSerializer : IProtoSerializer
{
    private readonly JsonSerializerOptions _options = JsonHelper.Options;

    /// <inheritdoc />
    public string Serialize<T>(T value) => JsonSerializer.Serialize(value, _options);

    /// <inheritdoc />
    public T Deserialize<T>(string json) => JsonSerializer.Deserialize<T>(json, _options)!;

    /// <inheritdoc />
    public string SerializeMessageEnvelope(MessageEnvelope envelope) => envelope.ToJson();

    /// <inheritdoc />
    public MessageEnvelope? DeserializeMessageEnvelope(string json) => MessageEnvelope.FromJson(json);
}
