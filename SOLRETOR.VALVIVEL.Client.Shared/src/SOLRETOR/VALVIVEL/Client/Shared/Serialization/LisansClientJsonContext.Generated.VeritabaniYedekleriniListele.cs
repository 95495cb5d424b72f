/*
 * Describes how the JSON serializer handles three message types: a backup-entry record, a list
 * request and a list response. Each public type-info property asks Options.GetTypeInfo once and
 * caches the result in a field. The matching Create_ method either accepts a converter registered
 * on the options at runtime, or builds object metadata from a parameterless constructor, a
 * deferred property initializer and a direct-write serialize handler. Each property initializer
 * and serialize handler must list the same properties. The handlers write those properties in a
 * fixed order, with names taken from PropName_ fields.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Converters;
using System.Text.Json.Serialization.Metadata;
using System;
using SOLRETOR.VALVIVEL.Client.Shared.Protos;

namespace SOLRETOR.VALVIVEL.Client.Shared.Serialization
{
    public partial class LisansClientJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        /// <summary>
        /// Builds metadata for the five backup-entry properties in the order DosyaAdi, DosyaYolu,
        /// BoyutByte, Tarih, DosyaMevcut. Each entry uses a typed getter and setter lambda rather
        /// than reflection. AttributeProviderFactory looks up the PropertyInfo by reflection only
        /// when attribute data is actually requested.
        /// </summary>
        private static JsonPropertyInfo[] VeritabaniYedekBilgisiPropInit(JsonSerializerOptions options)
        {
            // The array size must match the number of entries filled below. Adding a property
            // means raising this count and adding an index.
            var properties = new JsonPropertyInfo[5];

            var info0 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekBilgisi),
                Converter = null,
                Getter = static obj => ((global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekBilgisi)obj).DosyaAdi,
                Setter = static (obj, value) => ((global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekBilgisi)obj).DosyaAdi = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DosyaAdi",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekBilgisi).GetProperty("DosyaAdi", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info0);
            // Marks the string as non-nullable for reads and writes. When the options enable
            // RespectNullableAnnotations, a null value here causes an exception instead of being
            // written or assigned.
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            var info1 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekBilgisi),
                Converter = null,
                Getter = static obj => ((global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekBilgisi)obj).DosyaYolu,
                Setter = static (obj, value) => ((global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekBilgisi)obj).DosyaYolu = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DosyaYolu",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekBilgisi).GetProperty("DosyaYolu", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info1);
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            var info2 = new JsonPropertyInfoValues<long>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekBilgisi),
                Converter = null,
                Getter = static obj => ((global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekBilgisi)obj).BoyutByte,
                Setter = static (obj, value) => ((global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekBilgisi)obj).BoyutByte = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "BoyutByte",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekBilgisi).GetProperty("BoyutByte", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(long), global::System.Array.Empty<global::System.Type>(), null),
            };
            // BoyutByte, Tarih and DosyaMevcut are value types and cannot be null, so they get no
            // nullability flags.
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<long>(options, info2);

            var info3 = new JsonPropertyInfoValues<global::System.DateTime>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekBilgisi),
                Converter = null,
                Getter = static obj => ((global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekBilgisi)obj).Tarih,
                Setter = static (obj, value) => ((global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekBilgisi)obj).Tarih = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Tarih",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekBilgisi).GetProperty("Tarih", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.DateTime>(options, info3);

            var info4 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekBilgisi),
                Converter = null,
                Getter = static obj => ((global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekBilgisi)obj).DosyaMevcut,
                Setter = static (obj, value) => ((global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekBilgisi)obj).DosyaMevcut = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DosyaMevcut",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekBilgisi).GetProperty("DosyaMevcut", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info4);

            return properties;
        }

        /// <summary>
        /// Writes a backup entry straight to the writer without going through the per-property
        /// metadata above. For a null entry it writes a JSON null, not an empty object. The field
        /// order here sets the key order in the output.
        /// </summary>
        private void VeritabaniYedekBilgisiSerializeHandler(Utf8JsonWriter writer, global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekBilgisi? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // A null DosyaAdi or DosyaYolu is written as a JSON null through this string overload.
            writer.WriteString(PropName_DosyaAdi, value.DosyaAdi);
            writer.WriteString(PropName_DosyaYolu, value.DosyaYolu);
            // BoyutByte is written as a plain JSON number. A size such as 1048576 appears as
            // 1048576, not as a string.
            writer.WriteNumber(PropName_BoyutByte, value.BoyutByte);
            // The DateTime overload writes Tarih as an ISO 8601 string. For example, a local value
            // of 2 p.m. on a day is written with its time and any offset that its Kind carries.
            writer.WriteString(PropName_Tarih, value.Tarih);
            writer.WriteBoolean(PropName_DosyaMevcut, value.DosyaMevcut);
            writer.WriteEndObject();
        }

        /// <summary>
        /// The first access resolves through Options.GetTypeInfo and stores the result, so later
        /// accesses skip resolution. The cast requires the resolver to return the generic
        /// JsonTypeInfo for this exact type.
        /// </summary>
        public JsonTypeInfo<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekleriniListeleRequest> VeritabaniYedekleriniListeleRequest
        {
            get => _VeritabaniYedekleriniListeleRequest ??= (JsonTypeInfo<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekleriniListeleRequest>)Options.GetTypeInfo(typeof(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekleriniListeleRequest));
        }

        private JsonTypeInfo<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekleriniListeleRequest> Create_VeritabaniYedekleriniListeleRequest(JsonSerializerOptions options)
        {
            // If the options carry a custom converter for the request type, that converter's type
            // info is used and none of the metadata below is built.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekleriniListeleRequest>(options, out JsonTypeInfo<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekleriniListeleRequest> jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekleriniListeleRequest>
                {
                    // Deserialization creates the request with its parameterless constructor and
                    // then fills properties through the setters.
                    ObjectCreator = static () => new global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekleriniListeleRequest(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => VeritabaniYedekleriniListeleRequestPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekleriniListeleRequest).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = VeritabaniYedekleriniListeleRequestSerializeHandler,
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekleriniListeleRequest>(options, objectInfo);
                // A null NumberHandling means the type follows the number handling set on the
                // options.
                jsonTypeInfo.NumberHandling = null;
            }

            // Set in both branches so that the type info, including one taken from a runtime
            // converter, reports this context as its source.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Describes the request's only property, VeritabaniAdi, which is a string.
        /// </summary>
        private static JsonPropertyInfo[] VeritabaniYedekleriniListeleRequestPropInit(JsonSerializerOptions options)
        {
            // One slot, matching the single property added below.
            var properties = new JsonPropertyInfo[1];

            var info0 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekleriniListeleRequest),
                Converter = null,
                Getter = static obj => ((global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekleriniListeleRequest)obj).VeritabaniAdi,
                Setter = static (obj, value) => ((global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekleriniListeleRequest)obj).VeritabaniAdi = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "VeritabaniAdi",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekleriniListeleRequest).GetProperty("VeritabaniAdi", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info0);
            // Under RespectNullableAnnotations, a null VeritabaniAdi is rejected on both read and
            // write.
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            return properties;
        }

        /// <summary>
        /// Writes the request as an object holding only VeritabaniAdi, or as a JSON null when the
        /// request itself is null.
        /// </summary>
        private void VeritabaniYedekleriniListeleRequestSerializeHandler(Utf8JsonWriter writer, global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekleriniListeleRequest? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // The key comes from PropName_VeritabaniAdi, not from the metadata's PropertyName, so
            // the two must stay in step if the property is renamed.
            writer.WriteString(PropName_VeritabaniAdi, value.VeritabaniAdi);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Caches the response type info on first access, in the same way as the request property
        /// above.
        /// </summary>
        public JsonTypeInfo<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekleriniListeleResponse> VeritabaniYedekleriniListeleResponse
        {
            get => _VeritabaniYedekleriniListeleResponse ??= (JsonTypeInfo<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekleriniListeleResponse>)Options.GetTypeInfo(typeof(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekleriniListeleResponse));
        }

        /// <summary>
        /// Builds response metadata the same way as for the request. A runtime converter on the
        /// options takes precedence. Otherwise the response is created from its parameterless
        /// constructor, with its property list deferred until first use.
        /// </summary>
        private JsonTypeInfo<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekleriniListeleResponse> Create_VeritabaniYedekleriniListeleResponse(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekleriniListeleResponse>(options, out JsonTypeInfo<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekleriniListeleResponse> jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekleriniListeleResponse>
                {
                    // Deserialization requires a public or accessible parameterless constructor on
                    // the response. The static lambda creates an empty instance that the setters
                    // then fill.
                    ObjectCreator = static () => new global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekleriniListeleResponse(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => VeritabaniYedekleriniListeleResponsePropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekleriniListeleResponse).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = VeritabaniYedekleriniListeleResponseSerializeHandler,
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekleriniListeleResponse>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            // The originating resolver is set whichever branch produced the type info.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
