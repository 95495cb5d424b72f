/*
 * Registers the client's company, service, license, terminal, software, sector and database-backup
 * message types with the System.Text.Json source generator, so that their serialization metadata
 * is built at compile time rather than through runtime reflection. The generator completes this
 * partial context class with a static Default instance and one JsonTypeInfo property for each
 * registered type. Callers pass these type infos, or the context itself, to JsonSerializer, so
 * request, response and notification objects are written and read through the same generated
 * contracts.
 */
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.CompilerServices;
using System.Text.Encodings.Web;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using SOLRETOR.VALVIVEL.Client.Shared.Protos;

namespace SOLRETOR.VALVIVEL.Client.Shared.Serialization;

// Each attribute names a root type. Types reachable through a root's properties are also
// generated, but only roots get their own named property on the context. A type that is neither
// listed here nor reachable from a listed root is unknown to the context, so GetTypeInfo returns
// null for it and serializing it through the context throws. Adding a new message therefore means
// adding a line here and rebuilding.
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
