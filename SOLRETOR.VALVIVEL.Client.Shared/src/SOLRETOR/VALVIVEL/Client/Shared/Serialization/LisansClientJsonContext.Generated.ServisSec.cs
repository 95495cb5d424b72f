/*
 * Supplies System.Text.Json metadata and direct JSON writers for three message types of
 * LisansClientJsonContext: ServisOlusturResponse, ServisSecRequest and ServisSecResponse. A public
 * property per type returns its JsonTypeInfo. On first use it asks Options.GetTypeInfo for it and
 * caches the result in a backing field. Each Create_ method builds that type info unless the
 * options carry a runtime custom converter for the type. It wires a parameterless creator, a
 * lazily run property initializer (the PropInit methods) and a serialize handler. The PropInit
 * methods describe every property through static getter and setter lambdas. The serialize handlers
 * write the same properties straight to a Utf8JsonWriter using the context's PropName_ fields.
 */
#pragma warning disable CS0618 // Type or member is obsolete
namespace SOLRETOR.VALVIVEL.Client.Shared.Serialization;

public partial class LisansClientJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
{
    /// <summary>
    /// Builds the five property descriptors for ServisOlusturResponse against the given options.
    /// Array slot order follows declaration order and matches the order the serialize handler below
    /// writes them. Being static and taking options as a parameter lets the same code serve any
    /// options instance the context is bound to.
    /// </summary>
    private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ServisOlusturResponsePropInit(global::System.Text.Json.JsonSerializerOptions options)
    {
        // The length must equal the number of descriptors filled below; adding a property without
        // raising it would fail with an index out of range when the initializer runs.
        var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[5];

        // The getter and setter cast the boxed object to the concrete type, so property access
        // needs no reflection. A null Converter and NumberHandling mean both are taken from the
        // options, and a null JsonPropertyName leaves the name to PropertyName and the options'
        // naming policy.
        var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisOlusturResponse),
            Converter = null,
            Getter = static obj => ((global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisOlusturResponse)obj).Basarili,
            Setter = static (obj, value) => ((global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisOlusturResponse)obj).Basarili = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Basarili",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisOlusturResponse).GetProperty("Basarili", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
        };
        // Binds the descriptor to these options, so converter and policy lookups for bool come
        // from the same options that build the owning type.
        properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Boolean>(options, info0);

        var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.String>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisOlusturResponse),
            Converter = null,
            Getter = static obj => ((global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisOlusturResponse)obj).HataMesaji,
            Setter = static (obj, value) => ((global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisOlusturResponse)obj).HataMesaji = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "HataMesaji",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisOlusturResponse).GetProperty("HataMesaji", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
        };
        properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, info1);

        // Firma is a nested object; because Converter is null, its JSON shape comes from the
        // FirmaBilgisi type info resolved through the same options.
        var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.FirmaBilgisi>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisOlusturResponse),
            Converter = null,
            Getter = static obj => ((global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisOlusturResponse)obj).Firma,
            Setter = static (obj, value) => ((global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisOlusturResponse)obj).Firma = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Firma",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisOlusturResponse).GetProperty("Firma", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.FirmaBilgisi), global::System.Array.Empty<global::System.Type>(), null),
        };
        // No nullability flags are set on any descriptor here, unlike ServisSecRequest below, so
        // null values for these members pass through without nullability enforcement.
        properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.FirmaBilgisi>(options, info2);

        var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.String>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisOlusturResponse),
            Converter = null,
            Getter = static obj => ((global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisOlusturResponse)obj).ServisGuid,
            Setter = static (obj, value) => ((global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisOlusturResponse)obj).ServisGuid = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "ServisGuid",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisOlusturResponse).GetProperty("ServisGuid", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
        };
        properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, info3);

        var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.String>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisOlusturResponse),
            Converter = null,
            Getter = static obj => ((global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisOlusturResponse)obj).Token,
            Setter = static (obj, value) => ((global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisOlusturResponse)obj).Token = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Token",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisOlusturResponse).GetProperty("Token", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
        };
        properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, info4);

        return properties;
    }

    /// <summary>
    /// Fast path that writes ServisOlusturResponse without consulting the property descriptors, so
    /// a property added above must also be added here or it is left out of this path's output.
    /// </summary>
    private void ServisOlusturResponseSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisOlusturResponse value)
    {
        // A null instance becomes the JSON literal null rather than an empty object.
        if (value is null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();

        // Properties are written in a fixed order: Basarili, HataMesaji, Firma, ServisGuid, Token.
        // For example, Basarili false with a null HataMesaji writes false and then the null
        // literal for those two entries, because WriteString emits null for a null string.
        writer.WriteBoolean(PropName_Basarili, value.Basarili);
        writer.WriteString(PropName_HataMesaji, value.HataMesaji);
        // Only the name is written here; the nested handler writes just a value, so this call must
        // come first or the writer would hold a value without a property name inside the object.
        writer.WritePropertyName(PropName_Firma);
        FirmaBilgisiSerializeHandler(writer, value.Firma);
        writer.WriteString(PropName_ServisGuid, value.ServisGuid);
        writer.WriteString(PropName_Token, value.Token);
        // Closes the object opened above; each WriteStartObject needs exactly one matching
        // WriteEndObject or the writer rejects the output.
        writer.WriteEndObject();
    }
    /// <remarks>Defined for all serializable types in the dependency graph of the current context.</remarks>
    public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisSecRequest> ServisSecRequest => _ServisSecRequest ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisSecRequest>)Options.GetTypeInfo(typeof(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisSecRequest));

    /// <summary>
    /// Builds the ServisSecRequest metadata for the given options; the result is either
    /// converter-backed or object-backed, and both forms are tied to this context before returning.
    /// </summary>
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisSecRequest> Create_ServisSecRequest(global::System.Text.Json.JsonSerializerOptions options)
    {
        // When the options hold a custom converter for ServisSecRequest, that converter's type
        // info is used and none of the object metadata below is built.
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisSecRequest>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisSecRequest> jsonTypeInfo))
        {
            var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisSecRequest>
            {
                // Deserialization creates instances through the parameterless constructor and then
                // fills them via the property setters, since no parameterized-constructor creator
                // is supplied.
                ObjectCreator = static () => new global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisSecRequest(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => ServisSecRequestPropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = static () => typeof(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisSecRequest).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Array.Empty<global::System.Type>(), null),
                SerializeHandler = ServisSecRequestSerializeHandler
            };

            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisSecRequest>(options, objectInfo);
            // Null defers number handling to the options' global setting.
            jsonTypeInfo.NumberHandling = null;
        }

        // Set in both branches so the type info reports this context as its source, including when
        // it came from a custom converter.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
    private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ServisSecRequestPropInit(global::System.Text.Json.JsonSerializerOptions options)
    {
        // ServisSecRequest has a single serializable member, so the array holds exactly one slot.
        var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[1];

        var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.String>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisSecRequest),
            Converter = null,
            Getter = static obj => ((global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisSecRequest)obj).ServisGuid,
            Setter = static (obj, value) => ((global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisSecRequest)obj).ServisGuid = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "ServisGuid",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisSecRequest).GetProperty("ServisGuid", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
        };
        properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, info0);
        // Marking ServisGuid non-nullable for get and set means that, when the options enforce
        // nullable annotations, writing a null ServisGuid or reading a JSON null into it raises an
        // error instead of passing the null through.
        properties[0].IsGetNullable = false;
        properties[0].IsSetNullable = false;

        return properties;
    }

    /// <summary>
    /// Writes ServisSecRequest as an object with its single ServisGuid member; a null instance
    /// becomes the null literal.
    /// </summary>
    private void ServisSecRequestSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisSecRequest value)
    {
        if (value is null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();

        // This fast path writes a null ServisGuid as the null literal without checking the
        // non-nullable flags set in ServisSecRequestPropInit.
        writer.WriteString(PropName_ServisGuid, value.ServisGuid);
        writer.WriteEndObject();
    }
    /// <remarks>Defined for all serializable types in the dependency graph of the current context.</remarks>
    public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisSecResponse> ServisSecResponse => _ServisSecResponse ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisSecResponse>)Options.GetTypeInfo(typeof(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisSecResponse));
    /// <summary>
    /// Same construction as Create_ServisSecRequest, applied to ServisSecResponse, with its own
    /// property initializer and serialize handler.
    /// </summary>
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisSecResponse> Create_ServisSecResponse(global::System.Text.Json.JsonSerializerOptions options)
    {
        // A custom converter registered in the options for ServisSecResponse takes precedence and
        // skips the object metadata.
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisSecResponse>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisSecResponse> jsonTypeInfo))
        {
            var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisSecResponse>
            {
                ObjectCreator = static () => new global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisSecResponse(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => ServisSecResponsePropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = static () => typeof(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisSecResponse).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Array.Empty<global::System.Type>(), null),
                SerializeHandler = ServisSecResponseSerializeHandler
            };

            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisSecResponse>(options, objectInfo);
            // Leaves number handling for this type to the options' global setting.
            jsonTypeInfo.NumberHandling = null;
        }

        // Ties the returned type info to this context whichever branch produced it.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
}
