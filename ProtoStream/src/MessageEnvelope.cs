/*
 * Defines the wire frame for every command, response and event. It carries a type tag plus an
 * optional method, correlation id and payload, under one-letter JSON names. Data holds payload
 * JSON that is already serialized, nested as a string, so a message is encoded in two stages. The
 * factories fill only the fields each kind uses.
 */
using System.Text.Json.Serialization;

namespace ProtoStream;

public class MessageEnvelope
{
    [JsonPropertyName("t")] public MessageType Type { get; set; }
    [JsonPropertyName("m")] public string? Method { get; set; }
    [JsonPropertyName("c")] public string? CorrelationId { get; set; }
    [JsonPropertyName("d")] public string? Data { get; set; }

    public string ToJson() => System.Text.Json.JsonSerializer.Serialize(this, ProtoJsonContext.Default.MessageEnvelope);
    public static MessageEnvelope? FromJson(string json) => System.Text.Json.JsonSerializer.Deserialize(json, ProtoJsonContext.Default.MessageEnvelope);

    public static MessageEnvelope CreateCommand(string method, string correlationId, string data)
        => new() { Type = MessageType.Command, Method = method, CorrelationId = correlationId, Data = data };

    /// <summary>
    /// A response carries no method, so the receiver matches it to its command by correlation id
    /// alone.
    /// </summary>
    public static MessageEnvelope CreateResponse(string correlationId, string data)
        => new() { Type = MessageType.CommandResponse, CorrelationId = correlationId, Data = data };

    public static MessageEnvelope CreateEvent(string method, string data)
        => new() { Type = MessageType.Event, Method = method, Data = data };
}
