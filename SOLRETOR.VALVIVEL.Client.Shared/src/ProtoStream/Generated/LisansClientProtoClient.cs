/*
 * Wraps a ProtoClient as a typed client for the LisansClientProto protocol. Each command method
 * sends its request under a fixed string name through the base SendCommandAsync and awaits the
 * matching typed response. Three incoming notifications are turned into ordinary .NET events. Both
 * constructors register the same three names with the base SubscribeToEvent, each with a lambda
 * that raises the matching event, so a caller only attaches handlers and calls the async methods.
 * The event names are the same strings LisansClientProtoHandler passes to SendEventAsync, so
 * renaming one on either side breaks delivery without a compile error.
 */
using ProtoStream;
using System;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace ProtoStream.Generated
{
    /// <summary>
    /// Generated protostream client for LisansClientProto
    /// </summary>
    public class LisansClientProtoClient : ProtoClient
    {
        /// <summary>
        /// Builds the client from a serializer and logger. The three subscriptions below are
        /// repeated word for word in the other constructor, so an added or renamed notification
        /// must be changed in both, or one way of building the client will miss it.
        /// </summary>
        public LisansClientProtoClient(IProtoSerializer serializer, ILogger logger)
            : base(serializer, logger)
        {
            // Subscribe to events
            SubscribeToEvent<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.LisanslarGuncellendiNotification>("LisanslarGuncellendi", (evt) =>
            {
                // The lambda reads the event when a notification arrives, not when it is
                // registered, so handlers attached after construction still receive it. With no
                // handler attached, the null-conditional call drops the notification without
                // error.
                LisanslarGuncellendi?.Invoke(evt);
            });
            // The type argument is the notification type requested for this name. It matches the
            // type that LisansClientProtoHandler.SendLisansSunucuBaglantiDurumuDegisti sends under
            // the same string.
            SubscribeToEvent<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.LisansSunucuBaglantiDurumuDegistiNotification>("LisansSunucuBaglantiDurumuDegisti", (evt) =>
            {
                LisansSunucuBaglantiDurumuDegisti?.Invoke(evt);
            });
            // Same pattern as the two above; the string must equal the name used by
            // LisansClientProtoHandler.SendVeritabaniYedekTamamlandi.
            SubscribeToEvent<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekTamamlandiNotification>("VeritabaniYedekTamamlandi", (evt) =>
            {
                VeritabaniYedekTamamlandi?.Invoke(evt);
            });
        }
        
        /// <summary>
        /// Builds the client over an existing connection. The serializer defaults to null and is
        /// passed unchanged to the base, and the same three subscriptions as the first constructor
        /// are registered.
        /// </summary>
        public LisansClientProtoClient(IWebSocketConnection connection, IProtoSerializer serializer = null)
            : base(connection, serializer)
        {
            // Subscribe to events
            SubscribeToEvent<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.LisanslarGuncellendiNotification>("LisanslarGuncellendi", (evt) =>
            {
                LisanslarGuncellendi?.Invoke(evt);
            });
            SubscribeToEvent<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.LisansSunucuBaglantiDurumuDegistiNotification>("LisansSunucuBaglantiDurumuDegisti", (evt) =>
            {
                LisansSunucuBaglantiDurumuDegisti?.Invoke(evt);
            });
            SubscribeToEvent<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekTamamlandiNotification>("VeritabaniYedekTamamlandi", (evt) =>
            {
                VeritabaniYedekTamamlandi?.Invoke(evt);
            });
        }

        // Event handlers
        
        public event Action<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.LisanslarGuncellendiNotification> LisanslarGuncellendi;
        
        /// <summary>
        /// Raised only by the lambda registered for "LisansSunucuBaglantiDurumuDegisti" in either
        /// constructor; handlers receive the notification object handed to that lambda.
        /// </summary>
        public event Action<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.LisansSunucuBaglantiDurumuDegistiNotification> LisansSunucuBaglantiDurumuDegisti;
        
        /// <summary>
        /// Raised only from the "VeritabaniYedekTamamlandi" subscription, with the notification
        /// sent by the handler's SendVeritabaniYedekTamamlandi.
        /// </summary>
        public event Action<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekTamamlandiNotification> VeritabaniYedekTamamlandi;

        // Command methods
        
        public async Task<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.FirmaKayitResponse> FirmaKayitAsync(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.FirmaKayitRequest request, CancellationToken cancellationToken = default)
        {
            // Every command method has this shape. The generic arguments fix the request and
            // response types, and the string is the command name; here it keeps the Async suffix
            // of the method name. The token goes straight to the base, so cancellation and any
            // failure surface from SendCommandAsync through this method's task.
            return await SendCommandAsync<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.FirmaKayitRequest, global::SOLRETOR.VALVIVEL.Client.Shared.Protos.FirmaKayitResponse>("FirmaKayitAsync", request, cancellationToken);
        }
        
        /// <summary>
        /// The mirror of this method is the abstract FirmaSecAsync in LisansClientProtoHandler,
        /// with the same request and response types.
        /// </summary>
        public async Task<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.FirmaSecResponse> FirmaSecAsync(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.FirmaSecRequest request, CancellationToken cancellationToken = default)
        {
            // The command name is a plain string, so a typo here or on the receiving side is not
            // caught by the compiler.
            return await SendCommandAsync<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.FirmaSecRequest, global::SOLRETOR.VALVIVEL.Client.Shared.Protos.FirmaSecResponse>("FirmaSecAsync", request, cancellationToken);
        }
        
        public async Task<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.FirmaSorgulaResponse> FirmaSorgulaAsync(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.FirmaSorgulaRequest request, CancellationToken cancellationToken = default)
        {
            return await SendCommandAsync<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.FirmaSorgulaRequest, global::SOLRETOR.VALVIVEL.Client.Shared.Protos.FirmaSorgulaResponse>("FirmaSorgulaAsync", request, cancellationToken);
        }
        
        /// <summary>
        /// Like the other commands, it only forwards; no field of the request is read or checked on
        /// this side before sending.
        /// </summary>
        public async Task<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.LocalClientStateResponse> LocalClientStateAsync(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.LocalClientStateRequest request, CancellationToken cancellationToken = default)
        {
            return await SendCommandAsync<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.LocalClientStateRequest, global::SOLRETOR.VALVIVEL.Client.Shared.Protos.LocalClientStateResponse>("LocalClientStateAsync", request, cancellationToken);
        }
        
        /// <summary>
        /// The response is returned exactly as the base produces it; no status inside
        /// ProgramLisansKontrolResponse is inspected here.
        /// </summary>
        public async Task<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ProgramLisansKontrolResponse> ProgramLisansKontrolAsync(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ProgramLisansKontrolRequest request, CancellationToken cancellationToken = default)
        {
            return await SendCommandAsync<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ProgramLisansKontrolRequest, global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ProgramLisansKontrolResponse>("ProgramLisansKontrolAsync", request, cancellationToken);
        }
        
        public async Task<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.SektorleriListeleResponse> SektorleriListeleAsync(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.SektorleriListeleRequest request, CancellationToken cancellationToken = default)
        {
            return await SendCommandAsync<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.SektorleriListeleRequest, global::SOLRETOR.VALVIVEL.Client.Shared.Protos.SektorleriListeleResponse>("SektorleriListeleAsync", request, cancellationToken);
        }
        
        /// <summary>
        /// The result is whatever SendCommandAsync yields for the name "ServisleriListeleAsync",
        /// typed as ServisleriListeleResponse.
        /// </summary>
        public async Task<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisleriListeleResponse> ServisleriListeleAsync(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisleriListeleRequest request, CancellationToken cancellationToken = default)
        {
            return await SendCommandAsync<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisleriListeleRequest, global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisleriListeleResponse>("ServisleriListeleAsync", request, cancellationToken);
        }
        
        public async Task<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisOlusturResponse> ServisOlusturAsync(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisOlusturRequest request, CancellationToken cancellationToken = default)
        {
            // The request and cancellation token pass through unchanged; with the default token
            // the call cannot be cancelled from here.
            return await SendCommandAsync<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisOlusturRequest, global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisOlusturResponse>("ServisOlusturAsync", request, cancellationToken);
        }
        
        public async Task<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisSecResponse> ServisSecAsync(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisSecRequest request, CancellationToken cancellationToken = default)
        {
            return await SendCommandAsync<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisSecRequest, global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisSecResponse>("ServisSecAsync", request, cancellationToken);
        }
        
        public async Task<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.TerminalAciklamaGuncelleResponse> TerminalAciklamaGuncelleAsync(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.TerminalAciklamaGuncelleRequest request, CancellationToken cancellationToken = default)
        {
            // The name string and the generic response type must match what the receiving side
            // returns for this command.
            return await SendCommandAsync<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.TerminalAciklamaGuncelleRequest, global::SOLRETOR.VALVIVEL.Client.Shared.Protos.TerminalAciklamaGuncelleResponse>("TerminalAciklamaGuncelleAsync", request, cancellationToken);
        }
        
        public async Task<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.TerminalAnahtariniGuncelleResponse> TerminalAnahtariniGuncelleAsync(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.TerminalAnahtariniGuncelleRequest request, CancellationToken cancellationToken = default)
        {
            return await SendCommandAsync<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.TerminalAnahtariniGuncelleRequest, global::SOLRETOR.VALVIVEL.Client.Shared.Protos.TerminalAnahtariniGuncelleResponse>("TerminalAnahtariniGuncelleAsync", request, cancellationToken);
        }
        
        /// <summary>
        /// Awaiting here rather than returning the task directly means any exception from
        /// SendCommandAsync is rethrown through this method's own task.
        /// </summary>
        public async Task<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.TerminalLisansKontrolResponse> TerminalLisansKontrolAsync(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.TerminalLisansKontrolRequest request, CancellationToken cancellationToken = default)
        {
            return await SendCommandAsync<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.TerminalLisansKontrolRequest, global::SOLRETOR.VALVIVEL.Client.Shared.Protos.TerminalLisansKontrolResponse>("TerminalLisansKontrolAsync", request, cancellationToken);
        }
        
        public async Task<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniAyarlariniAlResponse> VeritabaniAyarlariniAlAsync(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniAyarlariniAlRequest request, CancellationToken cancellationToken = default)
        {
            // Sent under "VeritabaniAyarlariniAlAsync"; the response type is
            // VeritabaniAyarlariniAlResponse, as in the handler's abstract method.
            return await SendCommandAsync<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniAyarlariniAlRequest, global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniAyarlariniAlResponse>("VeritabaniAyarlariniAlAsync", request, cancellationToken);
        }
        
        public async Task<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniAyarlariniKaydetResponse> VeritabaniAyarlariniKaydetAsync(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniAyarlariniKaydetRequest request, CancellationToken cancellationToken = default)
        {
            return await SendCommandAsync<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniAyarlariniKaydetRequest, global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniAyarlariniKaydetResponse>("VeritabaniAyarlariniKaydetAsync", request, cancellationToken);
        }
        
        public async Task<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedegiAlResponse> VeritabaniYedegiAlAsync(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedegiAlRequest request, CancellationToken cancellationToken = default)
        {
            // The reply arrives through SendCommandAsync, while the VeritabaniYedekTamamlandi
            // event arrives separately through the subscription set up in the constructors.
            return await SendCommandAsync<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedegiAlRequest, global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedegiAlResponse>("VeritabaniYedegiAlAsync", request, cancellationToken);
        }
        
        public async Task<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekleriniListeleResponse> VeritabaniYedekleriniListeleAsync(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekleriniListeleRequest request, CancellationToken cancellationToken = default)
        {
            return await SendCommandAsync<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekleriniListeleRequest, global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekleriniListeleResponse>("VeritabaniYedekleriniListeleAsync", request, cancellationToken);
        }
        
        public async Task<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabanlariniListeleResponse> VeritabanlariniListeleAsync(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabanlariniListeleRequest request, CancellationToken cancellationToken = default)
        {
            // The name differs from VeritabaniYedekleriniListeleAsync above only in its wording,
            // so the two strings must not be swapped.
            return await SendCommandAsync<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabanlariniListeleRequest, global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabanlariniListeleResponse>("VeritabanlariniListeleAsync", request, cancellationToken);
        }
        
        public async Task<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.YazilimlariListeleResponse> YazilimlariListeleAsync(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.YazilimlariListeleRequest request, CancellationToken cancellationToken = default)
        {
            // The last command; any new command needs a method here and a matching abstract method
            // in LisansClientProtoHandler.
            return await SendCommandAsync<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.YazilimlariListeleRequest, global::SOLRETOR.VALVIVEL.Client.Shared.Protos.YazilimlariListeleResponse>("YazilimlariListeleAsync", request, cancellationToken);
        }
    }
}
