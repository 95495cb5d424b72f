/*
 * Supplies System.Text.Json metadata for four message types used by the client: the service-list
 * request and response, and the service-create request and response. Each type pairs a public
 * cached JsonTypeInfo property with a private Create method. The Create method builds object
 * metadata from a parameterless constructor, a lazily run property initializer and a direct-write
 * serialize handler. The list response hands its Servisler list to
 * ListServisBilgisiSerializeHandler, so writing a response nests that list's output inside the
 * object.
 */
using SOLRETOR.VALVIVEL.Client.Shared.Protos;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

#nullable disable

namespace SOLRETOR.VALVIVEL.Client.Shared.Serialization;

public partial class LisansClientJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
{
  /// <summary>
  /// Either reuses the metadata that TryGetTypeInfoForRuntimeCustomConverter hands back or builds
  /// object metadata for ServisleriListeleRequest, then ties the result to this context.
  /// </summary>
  private JsonTypeInfo<ServisleriListeleRequest> Create_ServisleriListeleRequest(
    JsonSerializerOptions options)
  {
    JsonTypeInfo<ServisleriListeleRequest> typeInfoForRuntimeCustomConverter;
    // When this call reports true, its out value is used as is and none of the object metadata
    // below is built.
    if (!this.TryGetTypeInfoForRuntimeCustomConverter<ServisleriListeleRequest>(options, out typeInfoForRuntimeCustomConverter))
    {
      // With no parameterized constructor creator, deserialization calls ObjectCreator and then
      // assigns properties through their setters.
      JsonObjectInfoValues<ServisleriListeleRequest> objectInfo = new JsonObjectInfoValues<ServisleriListeleRequest>()
      {
        ObjectCreator = (Func<ServisleriListeleRequest>) (() => new ServisleriListeleRequest()),
        ObjectWithParameterizedConstructorCreator = (Func<object[], ServisleriListeleRequest>) null,
        PropertyMetadataInitializer = (Func<JsonSerializerContext, JsonPropertyInfo[]>) (_ => ServisleriListeleRequestPropInit(options)),
        ConstructorParameterMetadataInitializer = (Func<JsonParameterInfoValues[]>) null,
        ConstructorAttributeProviderFactory = (Func<ICustomAttributeProvider>) (() => typeof (ServisleriListeleRequest).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, (Binder) null, Array.Empty<Type>(), (ParameterModifier[]) null)),
        SerializeHandler = new Action<Utf8JsonWriter, ServisleriListeleRequest>(this.ServisleriListeleRequestSerializeHandler)
      };
      // The property initializer lambda ignores its context argument and uses the captured
      // options, so property metadata is only built when the serializer first asks for it.
      typeInfoForRuntimeCustomConverter = JsonMetadataServices.CreateObjectInfo<ServisleriListeleRequest>(options, objectInfo);
      // An empty nullable clears any type-level number handling, so the options' setting applies
      // instead.
      typeInfoForRuntimeCustomConverter.NumberHandling = new JsonNumberHandling?();
    }
    // Set on both paths, so every returned JsonTypeInfo reports this context as the resolver that
    // produced it.
    typeInfoForRuntimeCustomConverter.OriginatingResolver = (IJsonTypeInfoResolver) this;
    return typeInfoForRuntimeCustomConverter;
  }

  /// <summary>
  /// Declares no members, so the request round-trips as an empty object.
  /// </summary>
  private static JsonPropertyInfo[] ServisleriListeleRequestPropInit(JsonSerializerOptions options)
  {
    // A zero-length array means deserialization maps no JSON property onto the object.
    return new JsonPropertyInfo[0];
  }

  /// <summary>
  /// Writes the request straight to the writer: a null reference becomes JSON null, and any
  /// instance becomes {}.
  /// </summary>
  private void ServisleriListeleRequestSerializeHandler(
    Utf8JsonWriter writer,
    ServisleriListeleRequest value)
  {
    if (value == null)
    {
      writer.WriteNullValue();
    }
    else
    {
      writer.WriteStartObject();
      writer.WriteEndObject();
    }
  }

  /// <summary>
  /// Cached accessor for the list response metadata; the first read stores the result in
  /// _ServisleriListeleResponse and later reads return that field.
  /// </summary>
  public JsonTypeInfo<ServisleriListeleResponse> ServisleriListeleResponse
  {
    get
    {
      // Goes through Options.GetTypeInfo rather than calling Create_ServisleriListeleResponse
      // directly, so the options' resolver chain decides which metadata is returned and cast.
      return this._ServisleriListeleResponse ?? (this._ServisleriListeleResponse = (JsonTypeInfo<ServisleriListeleResponse>) this.Options.GetTypeInfo(typeof (ServisleriListeleResponse)));
    }
  }

  /// <summary>
  /// Follows the same reuse-or-build steps as the request, but its property initializer exposes one
  /// list property.
  /// </summary>
  private JsonTypeInfo<ServisleriListeleResponse> Create_ServisleriListeleResponse(
    JsonSerializerOptions options)
  {
    JsonTypeInfo<ServisleriListeleResponse> typeInfoForRuntimeCustomConverter;
    if (!this.TryGetTypeInfoForRuntimeCustomConverter<ServisleriListeleResponse>(options, out typeInfoForRuntimeCustomConverter))
    {
      JsonObjectInfoValues<ServisleriListeleResponse> objectInfo = new JsonObjectInfoValues<ServisleriListeleResponse>()
      {
        ObjectCreator = (Func<ServisleriListeleResponse>) (() => new ServisleriListeleResponse()),
        ObjectWithParameterizedConstructorCreator = (Func<object[], ServisleriListeleResponse>) null,
        PropertyMetadataInitializer = (Func<JsonSerializerContext, JsonPropertyInfo[]>) (_ => ServisleriListeleResponsePropInit(options)),
        ConstructorParameterMetadataInitializer = (Func<JsonParameterInfoValues[]>) null,
        ConstructorAttributeProviderFactory = (Func<ICustomAttributeProvider>) (() => typeof (ServisleriListeleResponse).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, (Binder) null, Array.Empty<Type>(), (ParameterModifier[]) null)),
        SerializeHandler = new Action<Utf8JsonWriter, ServisleriListeleResponse>(this.ServisleriListeleResponseSerializeHandler)
      };
      typeInfoForRuntimeCustomConverter = JsonMetadataServices.CreateObjectInfo<ServisleriListeleResponse>(options, objectInfo);
      typeInfoForRuntimeCustomConverter.NumberHandling = new JsonNumberHandling?();
    }
    // Set even when the runtime converter path supplied the metadata.
    typeInfoForRuntimeCustomConverter.OriginatingResolver = (IJsonTypeInfoResolver) this;
    return typeInfoForRuntimeCustomConverter;
  }

  /// <summary>
  /// Describes the single Servisler property as a public, non-virtual, read-write
  /// List&lt;ServisBilgisi&gt; with no custom converter or ignore condition.
  /// </summary>
  private static JsonPropertyInfo[] ServisleriListeleResponsePropInit(JsonSerializerOptions options)
  {
    // Size one matches the one property placed at index 0 below.
    JsonPropertyInfo[] array = new JsonPropertyInfo[1];
    JsonPropertyInfoValues<List<ServisBilgisi>> info = new JsonPropertyInfoValues<List<ServisBilgisi>>()
    {
      IsProperty = true,
      IsPublic = true,
      IsVirtual = false,
      DeclaringType = typeof (ServisleriListeleResponse),
      Converter = (JsonConverter<List<ServisBilgisi>>) null,
      Getter = (Func<object, List<ServisBilgisi>>) (obj => ((ServisleriListeleResponse) obj).Servisler),
      Setter = (Action<object, List<ServisBilgisi>>) ((obj, value) => ((ServisleriListeleResponse) obj).Servisler = value),
      IgnoreCondition = new JsonIgnoreCondition?(),
      HasJsonInclude = false,
      IsExtensionData = false,
      NumberHandling = new JsonNumberHandling?(),
      PropertyName = "Servisler",
      JsonPropertyName = (string) null,
      AttributeProviderFactory = (Func<ICustomAttributeProvider>) (() => typeof (ServisleriListeleResponse).GetProperty("Servisler", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, (Binder) null, typeof (List<ServisBilgisi>), Array.Empty<Type>(), (ParameterModifier[]) null))
    };
    // With JsonPropertyName null, the JSON name comes from PropertyName "Servisler" as shaped by
    // the options' naming policy.
    array[0] = JsonMetadataServices.CreatePropertyInfo<List<ServisBilgisi>>(options, info);
    // Marks the property as not accepting null in either direction; the serializer only enforces
    // this when RespectNullableAnnotations is turned on in the options.
    array[0].IsGetNullable = false;
    array[0].IsSetNullable = false;
    return array;
  }

  /// <summary>
  /// Writes an object with one property whose value is the Servisler list, or JSON null for a null
  /// response.
  /// </summary>
  private void ServisleriListeleResponseSerializeHandler(
    Utf8JsonWriter writer,
    ServisleriListeleResponse value)
  {
    if (value == null)
    {
      writer.WriteNullValue();
    }
    else
    {
      writer.WriteStartObject();
      // Uses the shared PropName_Servisler name, so this handler does not consult the naming
      // policy while writing.
      writer.WritePropertyName(LisansClientJsonContext.PropName_Servisler);
      // The list is written by its own handler, which nests its output between the property name
      // and WriteEndObject.
      this.ListServisBilgisiSerializeHandler(writer, value.Servisler);
      writer.WriteEndObject();
    }
  }

  /// <summary>
  /// Cached accessor for the create request metadata, read through Options on first use and then
  /// kept in _ServisOlusturRequest.
  /// </summary>
  public JsonTypeInfo<ServisOlusturRequest> ServisOlusturRequest
  {
    get
    {
      return this._ServisOlusturRequest ?? (this._ServisOlusturRequest = (JsonTypeInfo<ServisOlusturRequest>) this.Options.GetTypeInfo(typeof (ServisOlusturRequest)));
    }
  }

  /// <summary>
  /// Builds or reuses metadata for ServisOlusturRequest in the same way as the list request.
  /// </summary>
  private JsonTypeInfo<ServisOlusturRequest> Create_ServisOlusturRequest(JsonSerializerOptions options)
  {
    JsonTypeInfo<ServisOlusturRequest> typeInfoForRuntimeCustomConverter;
    if (!this.TryGetTypeInfoForRuntimeCustomConverter<ServisOlusturRequest>(options, out typeInfoForRuntimeCustomConverter))
    {
      JsonObjectInfoValues<ServisOlusturRequest> objectInfo = new JsonObjectInfoValues<ServisOlusturRequest>()
      {
        ObjectCreator = (Func<ServisOlusturRequest>) (() => new ServisOlusturRequest()),
        ObjectWithParameterizedConstructorCreator = (Func<object[], ServisOlusturRequest>) null,
        PropertyMetadataInitializer = (Func<JsonSerializerContext, JsonPropertyInfo[]>) (_ => ServisOlusturRequestPropInit(options)),
        ConstructorParameterMetadataInitializer = (Func<JsonParameterInfoValues[]>) null,
        ConstructorAttributeProviderFactory = (Func<ICustomAttributeProvider>) (() => typeof (ServisOlusturRequest).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, (Binder) null, Array.Empty<Type>(), (ParameterModifier[]) null)),
        SerializeHandler = new Action<Utf8JsonWriter, ServisOlusturRequest>(this.ServisOlusturRequestSerializeHandler)
      };
      typeInfoForRuntimeCustomConverter = JsonMetadataServices.CreateObjectInfo<ServisOlusturRequest>(options, objectInfo);
      typeInfoForRuntimeCustomConverter.NumberHandling = new JsonNumberHandling?();
    }
    typeInfoForRuntimeCustomConverter.OriginatingResolver = (IJsonTypeInfoResolver) this;
    return typeInfoForRuntimeCustomConverter;
  }

  /// <summary>
  /// Describes the one string property ServisAdi, read and written through casting lambdas over the
  /// untyped object.
  /// </summary>
  private static JsonPropertyInfo[] ServisOlusturRequestPropInit(JsonSerializerOptions options)
  {
    JsonPropertyInfo[] array = new JsonPropertyInfo[1];
    // The Getter and Setter cast obj to ServisOlusturRequest, so they are only valid for instances
    // of that type.
    JsonPropertyInfoValues<string> info = new JsonPropertyInfoValues<string>()
    {
      IsProperty = true,
      IsPublic = true,
      IsVirtual = false,
      DeclaringType = typeof (ServisOlusturRequest),
      Converter = (JsonConverter<string>) null,
      Getter = (Func<object, string>) (obj => ((ServisOlusturRequest) obj).ServisAdi),
      Setter = (Action<object, string>) ((obj, value) => ((ServisOlusturRequest) obj).ServisAdi = value),
      IgnoreCondition = new JsonIgnoreCondition?(),
      HasJsonInclude = false,
      IsExtensionData = false,
      NumberHandling = new JsonNumberHandling?(),
      PropertyName = "ServisAdi",
      JsonPropertyName = (string) null,
      AttributeProviderFactory = (Func<ICustomAttributeProvider>) (() => typeof (ServisOlusturRequest).GetProperty("ServisAdi", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, (Binder) null, typeof (string), Array.Empty<Type>(), (ParameterModifier[]) null))
    };
    // Property name resolution and the non-null marks below work as they do for Servisler.
    array[0] = JsonMetadataServices.CreatePropertyInfo<string>(options, info);
    array[0].IsGetNullable = false;
    array[0].IsSetNullable = false;
    return array;
  }

  /// <summary>
  /// Writes the create request as a one-property object holding ServisAdi, or JSON null for a null
  /// request.
  /// </summary>
  private void ServisOlusturRequestSerializeHandler(
    Utf8JsonWriter writer,
    ServisOlusturRequest value)
  {
    if (value == null)
    {
      writer.WriteNullValue();
    }
    else
    {
      writer.WriteStartObject();
      // When ServisAdi is null, Utf8JsonWriter.WriteString writes the property with a JSON null
      // value rather than leaving it out.
      writer.WriteString(LisansClientJsonContext.PropName_ServisAdi, value.ServisAdi);
      writer.WriteEndObject();
    }
  }

  /// <summary>
  /// Cached accessor for the create response metadata, stored in _ServisOlusturResponse after the
  /// first read.
  /// </summary>
  public JsonTypeInfo<ServisOlusturResponse> ServisOlusturResponse
  {
    get
    {
      return this._ServisOlusturResponse ?? (this._ServisOlusturResponse = (JsonTypeInfo<ServisOlusturResponse>) this.Options.GetTypeInfo(typeof (ServisOlusturResponse)));
    }
  }

  /// <summary>
  /// Follows the same reuse-or-build steps, pointing at ServisOlusturResponsePropInit and
  /// ServisOlusturResponseSerializeHandler for its members and writing.
  /// </summary>
  private JsonTypeInfo<ServisOlusturResponse> Create_ServisOlusturResponse(
    JsonSerializerOptions options)
  {
    JsonTypeInfo<ServisOlusturResponse> typeInfoForRuntimeCustomConverter;
    if (!this.TryGetTypeInfoForRuntimeCustomConverter<ServisOlusturResponse>(options, out typeInfoForRuntimeCustomConverter))
    {
      JsonObjectInfoValues<ServisOlusturResponse> objectInfo = new JsonObjectInfoValues<ServisOlusturResponse>()
      {
        ObjectCreator = (Func<ServisOlusturResponse>) (() => new ServisOlusturResponse()),
        ObjectWithParameterizedConstructorCreator = (Func<object[], ServisOlusturResponse>) null,
        PropertyMetadataInitializer = (Func<JsonSerializerContext, JsonPropertyInfo[]>) (_ => ServisOlusturResponsePropInit(options)),
        ConstructorParameterMetadataInitializer = (Func<JsonParameterInfoValues[]>) null,
        ConstructorAttributeProviderFactory = (Func<ICustomAttributeProvider>) (() => typeof (ServisOlusturResponse).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, (Binder) null, Array.Empty<Type>(), (ParameterModifier[]) null)),
        SerializeHandler = new Action<Utf8JsonWriter, ServisOlusturResponse>(this.ServisOlusturResponseSerializeHandler)
      };
      typeInfoForRuntimeCustomConverter = JsonMetadataServices.CreateObjectInfo<ServisOlusturResponse>(options, objectInfo);
      typeInfoForRuntimeCustomConverter.NumberHandling = new JsonNumberHandling?();
    }
    // As in the other Create methods, the context is recorded as the originating resolver before
    // the metadata is returned.
    typeInfoForRuntimeCustomConverter.OriginatingResolver = (IJsonTypeInfoResolver) this;
    return typeInfoForRuntimeCustomConverter;
  }
}
