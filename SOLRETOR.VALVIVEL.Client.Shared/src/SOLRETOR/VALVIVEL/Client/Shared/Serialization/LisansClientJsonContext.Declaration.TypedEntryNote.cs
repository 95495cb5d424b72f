/*
 * Registers the licence client's request, response, notification and detail types with the
 * System.Text.Json source generator, so their serialization metadata is built at compile time
 * instead of being found by reflection at run time. The class is partial and empty here. The
 * generator supplies its members, including a static Default instance and typed JsonTypeInfo
 * properties that callers pass to JsonSerializer.
 */
using System.Text.Json.Serialization;
using SOLRETOR.VALVIVEL.Client.Shared.Protos;

namespace SOLRETOR.VALVIVEL.Client.Shared.Serialization;

// Each type that crosses the JSON boundary through this context needs its metadata generated.
// Serializing or deserializing a type the generator never reached fails at run time, so a new
// message type must be added to this list. Types reached only as properties of a listed type are
// covered too, because the generator walks each listed type's members. Listing nested detail types
// directly mainly gives them their own typed property.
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
