/*
 * Registers the listed message types with System.Text.Json source generation, so their
 * serialization metadata is produced at compile time instead of being discovered by reflection at
 * run time. The class body stays empty because the generator writes the other half of this partial
 * class, including a static Default instance and one JsonTypeInfo property per registered type.
 * Callers pass this context, or one of those properties, to JsonSerializer, so reading and writing
 * these types needs no reflection and keeps working under trimming and ahead-of-time compilation.
 */
using System.Text.Json.Serialization;
using SOLRETOR.VALVIVEL.Client.Shared.Protos;

namespace SOLRETOR.VALVIVEL.Client.Shared.Serialization;

// Any new type that must go through this context needs its own attribute here. A type that is
// neither listed nor reachable through the properties of a listed type gets no generated metadata.
// Serializing it with this context then fails at run time rather than falling back to reflection.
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
