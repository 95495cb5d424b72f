/*
 * Declares a System.Text.Json source-generated serialization context for the listed Protos types,
 * so they can be turned into JSON and back without runtime reflection. At compile time the
 * generator reads the JsonSerializable attributes and writes the rest of this partial class,
 * including a default instance and one typed metadata property for each listed type. Callers pass
 * that instance, or one of those properties, to JsonSerializer.
 */
using System.Text.Json.Serialization;
using SOLRETOR.VALVIVEL.Client.Shared.Protos;

namespace SOLRETOR.VALVIVEL.Client.Shared.Serialization;

// Each attribute adds one root type to the generated metadata. Types reached through the
// properties of a listed type get metadata as well. A type that is neither listed nor reachable
// has no metadata here, so serializing it through this context fails. A new message type therefore
// needs its own line in this list. The two enum entries let those enums be serialized as values on
// their own, not only as properties of a listed type.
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
public partial class LisansClientJsonContext : JsonSerializerContext;
