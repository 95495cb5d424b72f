#pragma warning disable CS0618

using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using SOLRETOR.VALVIVEL.Client.Shared.Protos;

namespace SOLRETOR.VALVIVEL.Client.Shared.Serialization
{
    public partial class LisansClientJsonContext : JsonSerializerContext
    {
        /// <summary>
        /// Writes a non-null request as an empty object "{}" because no properties of the request
        /// are written; a null request becomes the JSON literal null.
        /// </summary>
        private void VeritabanlariniListeleRequestSerializeHandler(Utf8JsonWriter writer, global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabanlariniListeleRequest? value)
        {
            // The early return keeps a null value from reaching the object writes, so the output
            // is a bare "null" and never an object.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteEndObject();
        }

        /// <summary>
        /// The ??= resolves the metadata through Options on the first read only, and later reads
        /// return the same cached instance in _VeritabanlariniListeleResponse.
        /// </summary>
        public JsonTypeInfo<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabanlariniListeleResponse> VeritabanlariniListeleResponse => _VeritabanlariniListeleResponse ??= (JsonTypeInfo<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabanlariniListeleResponse>)Options.GetTypeInfo(typeof(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabanlariniListeleResponse));

        private JsonTypeInfo<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabanlariniListeleResponse> Create_VeritabanlariniListeleResponse(JsonSerializerOptions options)
        {
            // If Options holds a custom converter for this type, the converter-based info it
            // returns is used as is and the object metadata below is skipped.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabanlariniListeleResponse>(options, out JsonTypeInfo<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabanlariniListeleResponse> jsonTypeInfo))
            {
                JsonObjectInfoValues<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabanlariniListeleResponse> objectInfo = new JsonObjectInfoValues<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabanlariniListeleResponse>
                {
                    // Deserialization builds instances with the parameterless constructor and then
                    // assigns each property through the setters defined in the property
                    // initializer.
                    ObjectCreator = () => new global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabanlariniListeleResponse(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = (JsonSerializerContext _) => VeritabanlariniListeleResponsePropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabanlariniListeleResponse).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = VeritabanlariniListeleResponseSerializeHandler
                };
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                // A null NumberHandling leaves number handling to whatever the options specify.
                jsonTypeInfo.NumberHandling = null;
            }

            // This is set in both branches, so the info records this context as its source even
            // when a runtime converter supplied it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Builds the metadata for the response's three properties, Basarili, HataMesaji and
        /// Veritabanlari, in that order, each with direct getter and setter lambdas. The
        /// AttributeProviderFactory lambdas use reflection only when a caller reads the property's
        /// attributes.
        /// </summary>
        private static JsonPropertyInfo[] VeritabanlariniListeleResponsePropInit(JsonSerializerOptions options)
        {
            // The array size must match the three properties filled below; a property added to the
            // response needs a larger array and another entry.
            JsonPropertyInfo[] properties = new JsonPropertyInfo[3];
            JsonPropertyInfoValues<bool> info0 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabanlariniListeleResponse),
                Converter = null,
                Getter = static obj => ((global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabanlariniListeleResponse)obj).Basarili,
                Setter = static (obj, value) => ((global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabanlariniListeleResponse)obj).Basarili = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Basarili",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabanlariniListeleResponse).GetProperty("Basarili", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);

            JsonPropertyInfoValues<string> info1 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabanlariniListeleResponse),
                Converter = null,
                Getter = static obj => ((global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabanlariniListeleResponse)obj).HataMesaji,
                Setter = static (obj, value) => ((global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabanlariniListeleResponse)obj).HataMesaji = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "HataMesaji",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabanlariniListeleResponse).GetProperty("HataMesaji", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);

            JsonPropertyInfoValues<global::System.Collections.Generic.List<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniBilgisi>> info2 = new JsonPropertyInfoValues<global::System.Collections.Generic.List<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniBilgisi>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabanlariniListeleResponse),
                Converter = null,
                Getter = static obj => ((global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabanlariniListeleResponse)obj).Veritabanlari,
                Setter = static (obj, value) => ((global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabanlariniListeleResponse)obj).Veritabanlari = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Veritabanlari",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabanlariniListeleResponse).GetProperty("Veritabanlari", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniBilgisi>), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);
            // The Veritabanlari list is marked as not accepting null when read or written. The
            // serializer enforces this only when the options respect nullable annotations.
            // HataMesaji keeps its default.
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;
            return properties;
        }

        /// <summary>
        /// Writes the response properties in a fixed order, Basarili, HataMesaji and then
        /// Veritabanlari, without going through the per-property metadata built above. A null
        /// response becomes the JSON literal null.
        /// </summary>
        private void VeritabanlariniListeleResponseSerializeHandler(Utf8JsonWriter writer, global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabanlariniListeleResponse? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // Writes the flag as JSON true or false under the name held in PropName_Basarili.
            writer.WriteBoolean(PropName_Basarili, value.Basarili);
            // When HataMesaji is null, WriteString writes a JSON null value instead of leaving out
            // the property.
            writer.WriteString(PropName_HataMesaji, value.HataMesaji);
            // Only the name is written here; the list handler on the next line must write exactly
            // one value, an array or null, or the writer's state would be invalid at
            // WriteEndObject.
            writer.WritePropertyName(PropName_Veritabanlari);
            ListVeritabaniBilgisiSerializeHandler(writer, value.Veritabanlari);
            writer.WriteEndObject();
        }

        /// <summary>
        /// This cached YazilimBilgisi metadata works the same way as the response property above:
        /// it is resolved through Options once and then held in _YazilimBilgisi.
        /// </summary>
        public JsonTypeInfo<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.YazilimBilgisi> YazilimBilgisi => _YazilimBilgisi ??= (JsonTypeInfo<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.YazilimBilgisi>)Options.GetTypeInfo(typeof(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.YazilimBilgisi));

        private JsonTypeInfo<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.YazilimBilgisi> Create_YazilimBilgisi(JsonSerializerOptions options)
        {
            // A runtime converter for YazilimBilgisi takes precedence over the object metadata, in
            // the same way as for the response.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.YazilimBilgisi>(options, out JsonTypeInfo<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.YazilimBilgisi> jsonTypeInfo))
            {
                JsonObjectInfoValues<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.YazilimBilgisi> objectInfo = new JsonObjectInfoValues<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.YazilimBilgisi>
                {
                    // Instances are created with the parameterless constructor.
                    // YazilimBilgisiPropInit supplies the properties, and
                    // YazilimBilgisiSerializeHandler handles writing.
                    ObjectCreator = () => new global::SOLRETOR.VALVIVEL.Client.Shared.Protos.YazilimBilgisi(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = (JsonSerializerContext _) => YazilimBilgisiPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.YazilimBilgisi).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = YazilimBilgisiSerializeHandler
                };
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                // A null value means numbers inside YazilimBilgisi follow the number handling of
                // the options.
                jsonTypeInfo.NumberHandling = null;
            }

            // Marks this context as the resolver that produced the YazilimBilgisi info before
            // returning it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
