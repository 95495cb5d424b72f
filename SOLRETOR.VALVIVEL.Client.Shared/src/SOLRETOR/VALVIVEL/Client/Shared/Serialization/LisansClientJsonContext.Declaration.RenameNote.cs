/*
 * Declares a System.Text.Json source-generation context for the request, response, notification
 * and info types from the Protos namespace. At build time the generator emits serialization
 * metadata and code for them, so no runtime reflection is needed. The class body is empty and
 * partial because the generator supplies the rest, including a Default instance and a typed
 * JsonTypeInfo property per type. Callers pass that instance or one of those properties to
 * JsonSerializer.
 */
namespace SOLRETOR.VALVIVEL.Client.Shared.Serialization;

using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using SOLRETOR.VALVIVEL.Client.Shared.Protos;

// Each attribute adds one root type, and the generator also covers the types reachable through a
// root's members. A type serialized through this context that is neither listed nor reachable from
// a listed type has no metadata, so the call fails at runtime rather than at compile time. New
// message types must therefore be added here. Enums such as LisansTuru are listed directly so they
// can also be serialized on their own as roots.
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
