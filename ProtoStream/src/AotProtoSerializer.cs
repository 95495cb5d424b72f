/*
 * Serializes command payloads and message envelopes with System.Text.Json, taking type metadata
 * only from the resolvers it is given. The constructor copies the shared JsonHelper options and
 * chains ProtoJsonContext ahead of a caller-supplied resolver, and every method reads those same
 * options. The generic payload methods look up type info first and fail fast when no resolver
 * knows the type, while the envelope methods hand the options straight to the serializer.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using System.Runtime.CompilerServices;

namespace ProtoStream;

public class AotProtoSerializer :IProtoSerializer
{
    private readonly JsonSerializerOptions _options;

    public AotProtoSerializer(IJsonTypeInfoResolver jsonTypeInfoResolver)
    {
        // Copies the shared options so that assigning a resolver below changes only this instance.
        var options = new JsonSerializerOptions(JsonHelper.Options);
        InlineArray2<IJsonTypeInfoResolver> resolvers = default;
        // Combine asks resolvers in order, so ProtoJsonContext wins for any type that both
        // resolvers describe.
        resolvers[0] = ProtoJsonContext.Default;
        resolvers[1] = jsonTypeInfoResolver;
        options.TypeInfoResolver = JsonTypeInfoResolver.Combine(resolvers);
        _options = options;
    }

    /// <inheritdoc />
    public string Serialize<T>(T value)
    {
        // GetTypeInfo yields null for an unknown type, and this check turns that into a named
        // error before any serialization starts.
        if (_options.TypeInfoResolver.GetTypeInfo(typeof(T), _options) is not JsonTypeInfo<T> typeInfo)
            throw new InvalidOperationException(typeof(T).Name + " is not registered in any JsonSerializerContext.");

        return JsonSerializer.Serialize(value, typeInfo);
    }

    /// <inheritdoc />
    public T Deserialize<T>(string json)
    {
        if (_options.TypeInfoResolver.GetTypeInfo(typeof(T), _options) is not JsonTypeInfo<T> typeInfo)
            throw new InvalidOperationException(typeof(T).Name + " is not registered in any JsonSerializerContext.");

        return JsonSerializer.Deserialize(json, typeInfo);
    }

    /// <inheritdoc />
    public string SerializeMessageEnvelope(MessageEnvelope envelope)
    {
        // MessageEnvelope metadata comes from ProtoJsonContext, the first resolver in the chain.
        return JsonSerializer.Serialize(envelope, _options);
    }

    /// <inheritdoc />
    public MessageEnvelope? DeserializeMessageEnvelope(string json)
    {
        return JsonSerializer.Deserialize<MessageEnvelope>(json, _options);
    }
}
