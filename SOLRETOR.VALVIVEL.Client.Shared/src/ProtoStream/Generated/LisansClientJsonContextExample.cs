/*
 * Marks, with System.Text.Json's JsonSerializable attribute, the message types of the license
 * client protocol on one class that declares no members, so the attribute list is its whole
 * content. The list holds each of the eighteen Request types that LisansClientProtoRouter
 * deserializes, one per case in its switch. Each has a Response type of matching name, followed by
 * the Bilgisi and Sonucu types grouped with the commands they belong to, along with LisansTuru and
 * LisansDurumu. It also holds three Notification types, for which the router's switch has no case.
 */
using System.Text.Json.Serialization;
using ProtoStream.Generated;

namespace ProtoStream.Generated
{
    // Each Request entry maps to a router case by dropping Request and adding Async:
    // FirmaSecRequest is the type the "FirmaSecAsync" case deserializes, and FirmaSecResponse sits
    // directly after it here. A command added to the router's switch fits this pattern by listing
    // its Request and then its Response beside the others of its group, with any Bilgisi or Sonucu
    // type it carries listed after them, as VeritabaniYedekBilgisi follows
    // VeritabaniYedegiAlResponse.
    [JsonSerializable(typeof(SOLRETOR.VALVIVEL.Client.Shared.Protos.FirmaKayitRequest))]
    [JsonSerializable(typeof(SOLRETOR.VALVIVEL.Client.Shared.Protos.FirmaKayitResponse))]
    [JsonSerializable(typeof(SOLRETOR.VALVIVEL.Client.Shared.Protos.FirmaBilgisi))]
    [JsonSerializable(typeof(SOLRETOR.VALVIVEL.Client.Shared.Protos.FirmaSecRequest))]
    [JsonSerializable(typeof(SOLRETOR.VALVIVEL.Client.Shared.Protos.FirmaSecResponse))]
    [JsonSerializable(typeof(SOLRETOR.VALVIVEL.Client.Shared.Protos.FirmaSorgulaRequest))]
    [JsonSerializable(typeof(SOLRETOR.VALVIVEL.Client.Shared.Protos.FirmaSorgulaResponse))]
    [JsonSerializable(typeof(SOLRETOR.VALVIVEL.Client.Shared.Protos.LisanslarGuncellendiNotification))]
    [JsonSerializable(typeof(SOLRETOR.VALVIVEL.Client.Shared.Protos.LisansSunucuBaglantiDurumuDegistiNotification))]
    [JsonSerializable(typeof(SOLRETOR.VALVIVEL.Client.Shared.Protos.LocalClientStateRequest))]
    [JsonSerializable(typeof(SOLRETOR.VALVIVEL.Client.Shared.Protos.LocalClientStateResponse))]
    [JsonSerializable(typeof(SOLRETOR.VALVIVEL.Client.Shared.Protos.LisansBilgisi))]
    [JsonSerializable(typeof(SOLRETOR.VALVIVEL.Client.Shared.Protos.LisansTuru))]
    [JsonSerializable(typeof(SOLRETOR.VALVIVEL.Client.Shared.Protos.LisansDurumu))]
    [JsonSerializable(typeof(SOLRETOR.VALVIVEL.Client.Shared.Protos.LisansKullaniciBilgisi))]
    [JsonSerializable(typeof(SOLRETOR.VALVIVEL.Client.Shared.Protos.LisansModulBilgisi))]
    [JsonSerializable(typeof(SOLRETOR.VALVIVEL.Client.Shared.Protos.LisansTerminalBilgisi))]
    [JsonSerializable(typeof(SOLRETOR.VALVIVEL.Client.Shared.Protos.ProgramLisansKontrolRequest))]
    [JsonSerializable(typeof(SOLRETOR.VALVIVEL.Client.Shared.Protos.ProgramLisansKontrolResponse))]
    [JsonSerializable(typeof(SOLRETOR.VALVIVEL.Client.Shared.Protos.ProgramLisansKontrolSonucu))]
    [JsonSerializable(typeof(SOLRETOR.VALVIVEL.Client.Shared.Protos.SektorleriListeleRequest))]
    [JsonSerializable(typeof(SOLRETOR.VALVIVEL.Client.Shared.Protos.SektorleriListeleResponse))]
    [JsonSerializable(typeof(SOLRETOR.VALVIVEL.Client.Shared.Protos.SektorBilgisi))]
    [JsonSerializable(typeof(SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisleriListeleRequest))]
    [JsonSerializable(typeof(SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisleriListeleResponse))]
    [JsonSerializable(typeof(SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisBilgisi))]
    [JsonSerializable(typeof(SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisOlusturRequest))]
    [JsonSerializable(typeof(SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisOlusturResponse))]
    [JsonSerializable(typeof(SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisSecRequest))]
    [JsonSerializable(typeof(SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisSecResponse))]
    [JsonSerializable(typeof(SOLRETOR.VALVIVEL.Client.Shared.Protos.TerminalAciklamaGuncelleRequest))]
    [JsonSerializable(typeof(SOLRETOR.VALVIVEL.Client.Shared.Protos.TerminalAciklamaGuncelleResponse))]
    [JsonSerializable(typeof(SOLRETOR.VALVIVEL.Client.Shared.Protos.TerminalAnahtariniGuncelleRequest))]
    [JsonSerializable(typeof(SOLRETOR.VALVIVEL.Client.Shared.Protos.TerminalAnahtariniGuncelleResponse))]
    [JsonSerializable(typeof(SOLRETOR.VALVIVEL.Client.Shared.Protos.TerminalLisansKontrolRequest))]
    [JsonSerializable(typeof(SOLRETOR.VALVIVEL.Client.Shared.Protos.TerminalLisansKontrolResponse))]
    [JsonSerializable(typeof(SOLRETOR.VALVIVEL.Client.Shared.Protos.TerminalLisansKontrolSonucu))]
    [JsonSerializable(typeof(SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniAyarlariniAlRequest))]
    [JsonSerializable(typeof(SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniAyarlariniAlResponse))]
    [JsonSerializable(typeof(SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniAyarBilgisi))]
    [JsonSerializable(typeof(SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniAyarlariniKaydetRequest))]
    [JsonSerializable(typeof(SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniAyarlariniKaydetResponse))]
    [JsonSerializable(typeof(SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedegiAlRequest))]
    [JsonSerializable(typeof(SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedegiAlResponse))]
    [JsonSerializable(typeof(SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekBilgisi))]
    [JsonSerializable(typeof(SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekleriniListeleRequest))]
    [JsonSerializable(typeof(SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekleriniListeleResponse))]
    [JsonSerializable(typeof(SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekTamamlandiNotification))]
    [JsonSerializable(typeof(SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabanlariniListeleRequest))]
    [JsonSerializable(typeof(SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabanlariniListeleResponse))]
    [JsonSerializable(typeof(SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniBilgisi))]
    [JsonSerializable(typeof(SOLRETOR.VALVIVEL.Client.Shared.Protos.YazilimlariListeleRequest))]
    [JsonSerializable(typeof(SOLRETOR.VALVIVEL.Client.Shared.Protos.YazilimlariListeleResponse))]
    [JsonSerializable(typeof(SOLRETOR.VALVIVEL.Client.Shared.Protos.YazilimBilgisi))]
    public class LisansClientJsonContextExample
    {
    }
}
