/*
 * Converts firm data to JSON and builds the serializer metadata for firm registration requests on
 * this serializer context. FirmaBilgisiSerializeHandler writes a FirmaBilgisi straight to a
 * Utf8JsonWriter. The FirmaKayitRequest property fetches its type info from Options once and
 * caches it. Create_FirmaKayitRequest produces that type info, either from a runtime custom
 * converter or from object metadata that wires in a constructor, property initializer and
 * serialize handler.
 */
#nullable enable
#pragma warning disable CS0162 // Unreachable code
#pragma warning disable CS0219 // Variable is assigned but never used
#pragma warning disable CS8620 // Argument cannot be used for parameter due to differences in the nullability of reference types
#pragma warning disable CS8769 // Nullability of reference types in value doesn't match target type

namespace SOLRETOR.VALVIVEL.Client.Shared.Serialization
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Diagnostics;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Linq;
    using global::System.Text.Encodings.Web;
    using global::System.Text.Json;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Metadata;
    using global::System.Threading;

    public partial class LisansClientJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        private void FirmaBilgisiSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::SOLRETOR.VALVIVEL.Client.Shared.Protos.FirmaBilgisi value)
        {
            // A null instance becomes the JSON null literal rather than an empty object.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            // Every property is written on each call, in this fixed order. Text fields go through
            // WriteString and numeric ids and codes through WriteNumber. The JSON names come from
            // the PropName_ fields, so renaming or reordering output happens here.
            writer.WriteStartObject();
            writer.WriteString(PropName_Guid, value.Guid);
            writer.WriteString(PropName_Unvan, value.Unvan);
            writer.WriteString(PropName_VergiNo, value.VergiNo);
            writer.WriteString(PropName_VergiDairesi, value.VergiDairesi);
            writer.WriteString(PropName_Yetkili, value.Yetkili);
            writer.WriteString(PropName_Tel, value.Tel);
            writer.WriteString(PropName_Gsm, value.Gsm);
            writer.WriteString(PropName_Eposta, value.Eposta);
            writer.WriteNumber(PropName_SektorId, value.SektorId);
            writer.WriteNumber(PropName_IlId, value.IlId);
            writer.WriteNumber(PropName_IlPlakaKodu, value.IlPlakaKodu);
            writer.WriteString(PropName_Il, value.Il);
            writer.WriteNumber(PropName_IlceId, value.IlceId);
            writer.WriteNumber(PropName_IlceNumarasi, value.IlceNumarasi);
            writer.WriteString(PropName_Ilce, value.Ilce);
            writer.WriteString(PropName_Adres, value.Adres);
            writer.WriteString(PropName_WebSitesi, value.WebSitesi);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.FirmaKayitRequest> FirmaKayitRequest
        {
            // The ??= keeps the first result in _FirmaKayitRequest, so later reads skip the
            // Options lookup. The cast relies on GetTypeInfo returning the typed info for
            // FirmaKayitRequest.
            get => _FirmaKayitRequest ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.FirmaKayitRequest>)Options.GetTypeInfo(typeof(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.FirmaKayitRequest));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.FirmaKayitRequest> Create_FirmaKayitRequest(global::System.Text.Json.JsonSerializerOptions options)
        {
            // When a custom converter registered in the options covers this type, the method uses
            // that converter's info and skips building the object metadata below.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.FirmaKayitRequest>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.FirmaKayitRequest> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.FirmaKayitRequest>
                {
                    // Deserialization calls the parameterless constructor and then sets
                    // properties, since no parameterized creator or constructor parameter metadata
                    // is supplied.
                    ObjectCreator = static () => new global::SOLRETOR.VALVIVEL.Client.Shared.Protos.FirmaKayitRequest(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => FirmaKayitRequestPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.FirmaKayitRequest).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, global::System.Type.EmptyTypes),
                    SerializeHandler = FirmaKayitRequestSerializeHandler
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                // Null sets no number handling for the type itself, so the number handling in the
                // options applies.
                jsonTypeInfo.NumberHandling = null;
            }

            // This runs on both paths and records this context as the resolver that produced the
            // returned info.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
#pragma warning restore CS0162
#pragma warning restore CS0219
#pragma warning restore CS8620
#pragma warning restore CS8769
