/*
 * Supplies System.Text.Json metadata for three protocol types: a database-settings save response,
 * a database info record and a database backup request. Each Create_ method builds the type's
 * object description, or returns one made from a converter registered at runtime. Property
 * descriptions are built lazily by the matching PropInit method. The SerializeHandler methods
 * write JSON directly from the properties. Cached public accessors hand the finished descriptions
 * to callers through the context's Options.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using SOLRETOR.VALVIVEL.Client.Shared.Protos;

namespace SOLRETOR.VALVIVEL.Client.Shared.Serialization
{
    public partial class LisansClientJsonContext : JsonSerializerContext
    {
        /// <summary>
        /// Builds the response's serialization metadata. A converter registered in the options for
        /// this type takes precedence. Without one, the metadata uses the public parameterless
        /// constructor, lazily built property descriptions and a direct-write handler.
        /// </summary>
        private JsonTypeInfo<VeritabaniAyarlariniKaydetResponse> Create_VeritabaniAyarlariniKaydetResponse(JsonSerializerOptions options)
        {
            // When the options carry a runtime converter for the type, that converter's info is
            // used as is, and the object description below is skipped.
            if (!TryGetTypeInfoForRuntimeCustomConverter<VeritabaniAyarlariniKaydetResponse>(options, out JsonTypeInfo<VeritabaniAyarlariniKaydetResponse> jsonTypeInfo))
            {
                JsonObjectInfoValues<VeritabaniAyarlariniKaydetResponse> objectInfo = new JsonObjectInfoValues<VeritabaniAyarlariniKaydetResponse>
                {
                    ObjectCreator = static () => new VeritabaniAyarlariniKaydetResponse(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => VeritabaniAyarlariniKaydetResponsePropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(VeritabaniAyarlariniKaydetResponse).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, binder: null, System.Type.EmptyTypes, modifiers: null),
                    SerializeHandler = VeritabaniAyarlariniKaydetResponseSerializeHandler
                };

                // NumberHandling null means the type sets no number handling of its own, so the
                // setting on the options applies.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            // Set on both branches, so even converter-based info records this context as the
            // resolver that produced it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Describes the three response properties in a fixed order: the bool Basarili, then the
        /// strings HataMesaji and SunucuSurumu. A null Converter lets each property use the
        /// options' default converter for its type. A null JsonPropertyName means the CLR name is
        /// the JSON name, subject to any naming policy.
        /// </summary>
        private static JsonPropertyInfo[] VeritabaniAyarlariniKaydetResponsePropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[3];
            var info0 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(VeritabaniAyarlariniKaydetResponse),
                Converter = null,
                Getter = static obj => ((VeritabaniAyarlariniKaydetResponse)obj).Basarili,
                Setter = static (obj, value) => ((VeritabaniAyarlariniKaydetResponse)obj).Basarili = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Basarili",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(VeritabaniAyarlariniKaydetResponse).GetProperty("Basarili", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), System.Type.EmptyTypes, modifiers: null),
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info0);
            var info1 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(VeritabaniAyarlariniKaydetResponse),
                Converter = null,
                Getter = static obj => ((VeritabaniAyarlariniKaydetResponse)obj).HataMesaji,
                Setter = static (obj, value) => ((VeritabaniAyarlariniKaydetResponse)obj).HataMesaji = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "HataMesaji",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(VeritabaniAyarlariniKaydetResponse).GetProperty("HataMesaji", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, binder: null, typeof(string), System.Type.EmptyTypes, modifiers: null),
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo<string>(options, info1);
            var info2 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(VeritabaniAyarlariniKaydetResponse),
                Converter = null,
                Getter = static obj => ((VeritabaniAyarlariniKaydetResponse)obj).SunucuSurumu,
                Setter = static (obj, value) => ((VeritabaniAyarlariniKaydetResponse)obj).SunucuSurumu = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "SunucuSurumu",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(VeritabaniAyarlariniKaydetResponse).GetProperty("SunucuSurumu", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, binder: null, typeof(string), System.Type.EmptyTypes, modifiers: null),
            };

            properties[2] = JsonMetadataServices.CreatePropertyInfo<string>(options, info2);
            return properties;
        }

        /// <summary>
        /// Writes the response without walking the property metadata. The output is an object with
        /// the success flag followed by the two strings. The serializer may pick this handler
        /// instead of the metadata path when the options allow it.
        /// </summary>
        private void VeritabaniAyarlariniKaydetResponseSerializeHandler(Utf8JsonWriter writer, VeritabaniAyarlariniKaydetResponse? value)
        {
            // A null response becomes the JSON literal null rather than an empty object.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteBoolean(PropName_Basarili, value.Basarili);
            // A null HataMesaji or SunucuSurumu is written as a JSON null, because WriteString
            // emits null for a null string value.
            writer.WriteString(PropName_HataMesaji, value.HataMesaji);
            writer.WriteString(PropName_SunucuSurumu, value.SunucuSurumu);
            writer.WriteEndObject();
        }

        /// <summary>
        /// The first read stores the type info from Options.GetTypeInfo in the backing field, and
        /// later reads return the cached instance. ??= is not atomic, so concurrent first reads may
        /// each perform the lookup, and the last assignment is kept.
        /// </summary>
        public JsonTypeInfo<VeritabaniBilgisi> VeritabaniBilgisi => _VeritabaniBilgisi ??= (JsonTypeInfo<VeritabaniBilgisi>)Options.GetTypeInfo(typeof(VeritabaniBilgisi));

        /// <summary>
        /// Builds metadata for the database info record in the same way as the response: a runtime
        /// converter wins, and otherwise the parameterless constructor, lazy property setup and the
        /// direct-write handler are used.
        /// </summary>
        private JsonTypeInfo<VeritabaniBilgisi> Create_VeritabaniBilgisi(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<VeritabaniBilgisi>(options, out JsonTypeInfo<VeritabaniBilgisi> jsonTypeInfo))
            {
                JsonObjectInfoValues<VeritabaniBilgisi> objectInfo = new JsonObjectInfoValues<VeritabaniBilgisi>
                {
                    ObjectCreator = static () => new VeritabaniBilgisi(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => VeritabaniBilgisiPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(VeritabaniBilgisi).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, binder: null, System.Type.EmptyTypes, modifiers: null),
                    SerializeHandler = VeritabaniBilgisiSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                // A null value inherits number handling from the options. BoyutByte is therefore
                // written as a plain JSON number unless the options say otherwise.
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Describes Ad as a string, BoyutByte as a long byte count and SonYedekTarihi as a
        /// nullable DateTime. Only Ad is marked non-nullable for reading and writing.
        /// </summary>
        private static JsonPropertyInfo[] VeritabaniBilgisiPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[3];
            var info0 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(VeritabaniBilgisi),
                Converter = null,
                Getter = static obj => ((VeritabaniBilgisi)obj).Ad,
                Setter = static (obj, value) => ((VeritabaniBilgisi)obj).Ad = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Ad",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(VeritabaniBilgisi).GetProperty("Ad", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, binder: null, typeof(string), System.Type.EmptyTypes, modifiers: null),
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo<string>(options, info0);
            // Clearing both nullability flags tells the serializer that Ad should never be null.
            // When the options respect nullable annotations, a null Ad then fails on serialization
            // and a JSON null fails on deserialization. Otherwise, these flags have no effect.
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;
            var info1 = new JsonPropertyInfoValues<long>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(VeritabaniBilgisi),
                Converter = null,
                Getter = static obj => ((VeritabaniBilgisi)obj).BoyutByte,
                Setter = static (obj, value) => ((VeritabaniBilgisi)obj).BoyutByte = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "BoyutByte",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(VeritabaniBilgisi).GetProperty("BoyutByte", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, binder: null, typeof(long), System.Type.EmptyTypes, modifiers: null),
            };

            // long maps to a JSON integer. For example, 1048576 is written as 1048576 without
            // quotes.
            properties[1] = JsonMetadataServices.CreatePropertyInfo<long>(options, info1);
            // The nullable DateTime lets a record with no recorded backup round-trip as JSON null.
            var info2 = new JsonPropertyInfoValues<System.DateTime?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(VeritabaniBilgisi),
                Converter = null,
                Getter = static obj => ((VeritabaniBilgisi)obj).SonYedekTarihi,
                Setter = static (obj, value) => ((VeritabaniBilgisi)obj).SonYedekTarihi = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "SonYedekTarihi",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(VeritabaniBilgisi).GetProperty("SonYedekTarihi", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, binder: null, typeof(System.DateTime?), System.Type.EmptyTypes, modifiers: null),
            };

            properties[2] = JsonMetadataServices.CreatePropertyInfo<System.DateTime?>(options, info2);
            return properties;
        }

        /// <summary>
        /// Writes the info record directly. The name and size are written with writer primitives,
        /// and the optional date is delegated to the nullable DateTime type info.
        /// </summary>
        private void VeritabaniBilgisiSerializeHandler(Utf8JsonWriter writer, VeritabaniBilgisi? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // Ad goes out with WriteString, so a null Ad here would still produce a JSON null. The
            // non-null rule set in the property metadata is not checked on this path.
            writer.WriteString(PropName_Ad, value.Ad);
            // For example, a record with Ad "x", BoyutByte 1024 and no SonYedekTarihi writes a
            // string, the number 1024, and then a JSON null.
            writer.WriteNumber(PropName_BoyutByte, value.BoyutByte);
            // Only the property name is written here. The value that follows must come from the
            // serializer call below, or the writer would be left with a name and no value.
            writer.WritePropertyName(PropName_SonYedekTarihi);
            // NullableDateTime handles both cases. A missing date becomes null, and a present date
            // is formatted as an ISO 8601 string by the default DateTime converter.
            JsonSerializer.Serialize(writer, value.SonYedekTarihi, NullableDateTime);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Cached accessor for the backup request's type info, with the same lazy, non-atomic
        /// first-read behaviour as the accessor for the info record.
        /// </summary>
        public JsonTypeInfo<VeritabaniYedegiAlRequest> VeritabaniYedegiAlRequest => _VeritabaniYedegiAlRequest ??= (JsonTypeInfo<VeritabaniYedegiAlRequest>)Options.GetTypeInfo(typeof(VeritabaniYedegiAlRequest));

        /// <summary>
        /// Creates the backup request's metadata from its parameterless constructor, with PropInit
        /// and SerializeHandler methods named after the type. A converter registered in the options
        /// replaces this description.
        /// </summary>
        private JsonTypeInfo<VeritabaniYedegiAlRequest> Create_VeritabaniYedegiAlRequest(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<VeritabaniYedegiAlRequest>(options, out JsonTypeInfo<VeritabaniYedegiAlRequest> jsonTypeInfo))
            {
                JsonObjectInfoValues<VeritabaniYedegiAlRequest> objectInfo = new JsonObjectInfoValues<VeritabaniYedegiAlRequest>
                {
                    ObjectCreator = static () => new VeritabaniYedegiAlRequest(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => VeritabaniYedegiAlRequestPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(VeritabaniYedegiAlRequest).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, binder: null, System.Type.EmptyTypes, modifiers: null),
                    SerializeHandler = VeritabaniYedegiAlRequestSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                // The type sets no number handling of its own, so the options' setting is the one
                // that applies.
                jsonTypeInfo.NumberHandling = null;
            }

            // Marks this context as the resolver that produced the info, whether it was built here
            // or taken from a runtime converter.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
