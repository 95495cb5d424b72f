/*
 * Declares a System.Text.Json source-generated serializer context for the license client's message
 * types, including requests, responses, notifications and the records they carry. Each
 * JsonSerializable attribute tells the compile-time source generator to emit serialization
 * metadata for that type into the other half of this partial class. The metadata is exposed as
 * JsonTypeInfo properties on the context, so calling code can pass, for example, the context's
 * Default instance's FirmaKayitRequest property to JsonSerializer instead of relying on runtime
 * reflection.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using SOLRETOR.VALVIVEL.Client.Shared.Protos;

namespace SOLRETOR.VALVIVEL.Client.Shared.Serialization
{
    // The class body stays empty because the generator writes the members. Adding a new message
    // type means adding an attribute here; otherwise the context has no metadata to resolve it
    // with. Registering both the request and the response of each call lets one context handle
    // both directions of an exchange. Bare types such as LisansTuru or VeritabaniBilgisi are
    // listed so they can also be serialized on their own, not only as members of a larger message.
    [JsonSerializable(typeof(FirmaKayitRequest))]
    [JsonSerializable(typeof(FirmaKayitResponse))]
    [JsonSerializable(typeof(FirmaBilgisi))]
    [JsonSerializable(typeof(FirmaSorgulaRequest))]
    [JsonSerializable(typeof(FirmaSorgulaResponse))]
    [JsonSerializable(typeof(ServisSecRequest))]
    [JsonSerializable(typeof(ServisSecResponse))]
    [JsonSerializable(typeof(ServisOlusturRequest))]
    [JsonSerializable(typeof(ServisOlusturResponse))]
    [JsonSerializable(typeof(ServisleriListeleRequest))]
    [JsonSerializable(typeof(ServisleriListeleResponse))]
    [JsonSerializable(typeof(ServisBilgisi))]
    [JsonSerializable(typeof(FirmaSecRequest))]
    [JsonSerializable(typeof(FirmaSecResponse))]
    [JsonSerializable(typeof(LocalClientStateRequest))]
    [JsonSerializable(typeof(LocalClientStateResponse))]
    [JsonSerializable(typeof(LisansBilgisi))]
    [JsonSerializable(typeof(LisansTuru))]
    [JsonSerializable(typeof(LisansDurumu))]
    [JsonSerializable(typeof(LisansKullaniciBilgisi))]
    [JsonSerializable(typeof(LisansModulBilgisi))]
    [JsonSerializable(typeof(LisansTerminalBilgisi))]
    [JsonSerializable(typeof(YazilimlariListeleRequest))]
    [JsonSerializable(typeof(YazilimlariListeleResponse))]
    [JsonSerializable(typeof(YazilimBilgisi))]
    [JsonSerializable(typeof(SektorleriListeleRequest))]
    [JsonSerializable(typeof(SektorleriListeleResponse))]
    [JsonSerializable(typeof(SektorBilgisi))]
    [JsonSerializable(typeof(LisanslarGuncellendiNotification))]
    [JsonSerializable(typeof(LisansSunucuBaglantiDurumuDegistiNotification))]
    [JsonSerializable(typeof(ProgramLisansKontrolRequest))]
    [JsonSerializable(typeof(ProgramLisansKontrolResponse))]
    [JsonSerializable(typeof(ProgramLisansKontrolSonucu))]
    [JsonSerializable(typeof(TerminalAnahtariniGuncelleRequest))]
    [JsonSerializable(typeof(TerminalAnahtariniGuncelleResponse))]
    [JsonSerializable(typeof(TerminalLisansKontrolRequest))]
    [JsonSerializable(typeof(TerminalLisansKontrolResponse))]
    [JsonSerializable(typeof(TerminalLisansKontrolSonucu))]
    [JsonSerializable(typeof(TerminalAciklamaGuncelleRequest))]
    [JsonSerializable(typeof(TerminalAciklamaGuncelleResponse))]
    [JsonSerializable(typeof(VeritabaniAyarBilgisi))]
    [JsonSerializable(typeof(VeritabaniAyarlariniAlRequest))]
    [JsonSerializable(typeof(VeritabaniAyarlariniAlResponse))]
    [JsonSerializable(typeof(VeritabaniAyarlariniKaydetRequest))]
    [JsonSerializable(typeof(VeritabaniAyarlariniKaydetResponse))]
    [JsonSerializable(typeof(VeritabaniBilgisi))]
    [JsonSerializable(typeof(VeritabanlariniListeleRequest))]
    [JsonSerializable(typeof(VeritabanlariniListeleResponse))]
    [JsonSerializable(typeof(VeritabaniYedekBilgisi))]
    [JsonSerializable(typeof(VeritabaniYedekleriniListeleRequest))]
    [JsonSerializable(typeof(VeritabaniYedekleriniListeleResponse))]
    [JsonSerializable(typeof(VeritabaniYedegiAlRequest))]
    [JsonSerializable(typeof(VeritabaniYedegiAlResponse))]
    [JsonSerializable(typeof(VeritabaniYedekTamamlandiNotification))]
    public partial class LisansClientJsonContext : JsonSerializerContext
    {
    }
}
