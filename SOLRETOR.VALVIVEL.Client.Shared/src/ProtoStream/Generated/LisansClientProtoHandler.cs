/*
 * Base class for the side that answers LisansClientProto commands. A subclass implements one
 * abstract method per command and can push the three notifications to the connected peer.
 * HandleConnectionAsync stores the connection and runs the OnConnectedAsync hook. It then gives
 * this handler and the connection to a LisansClientProtoRouter and awaits its RunAsync, calling
 * OnDisconnectedAsync in a finally block. The stored connection is the shared state: the Send
 * methods read it and refuse to run until HandleConnectionAsync has set it.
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
    /// Generated protostream handler for LisansClientProto - Override methods to implement server logic
    /// </summary>
    public abstract class LisansClientProtoHandler : IWebSocketHandler
    {
        /// <summary>
        /// Required: the constructor rejects null. The Send methods and each router reuse this one
        /// instance.
        /// </summary>
        private readonly IProtoSerializer _serializer;
        /// <summary>
        /// May be null; every use goes through the null-conditional operator, so logging is then
        /// skipped.
        /// </summary>
        private readonly ILogger _logger;
        /// <summary>
        /// Null until HandleConnectionAsync runs and never cleared afterwards, so after a
        /// disconnect it still refers to the last connection.
        /// </summary>
        private IWebSocketConnection _connection;
        
        protected LisansClientProtoHandler(IProtoSerializer serializer, ILogger logger)
        {
          // A null serializer fails here with ArgumentNullException instead of later, at the first
          // send or routing step.
          _serializer = serializer ?? throw new ArgumentNullException(nameof(serializer));
          _logger = logger;
          // A new GUID per instance, formatted with "N" as 32 hex digits without hyphens. Here it
          // only labels the connect and disconnect log lines.
          Id = Guid.NewGuid().ToString("N");
        }
        
        protected string Id { get; }
        /// <summary>
        /// Gives subclasses the stored connection; it is null before the first
        /// HandleConnectionAsync call.
        /// </summary>
        protected IWebSocketConnection Connection => _connection;

        // Command handlers - Override these in your implementation
        
        public abstract Task<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.FirmaKayitResponse> FirmaKayitAsync(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.FirmaKayitRequest request, CancellationToken cancellationToken = default);
        
        /// <summary>
        /// Implemented by the subclass; the signature mirrors
        /// LisansClientProtoClient.FirmaSecAsync, so the request and response types line up with
        /// what that client sends and expects.
        /// </summary>
        public abstract Task<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.FirmaSecResponse> FirmaSecAsync(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.FirmaSecRequest request, CancellationToken cancellationToken = default);
        
        public abstract Task<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.FirmaSorgulaResponse> FirmaSorgulaAsync(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.FirmaSorgulaRequest request, CancellationToken cancellationToken = default);
        
        public abstract Task<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.LocalClientStateResponse> LocalClientStateAsync(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.LocalClientStateRequest request, CancellationToken cancellationToken = default);
        
        public abstract Task<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ProgramLisansKontrolResponse> ProgramLisansKontrolAsync(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ProgramLisansKontrolRequest request, CancellationToken cancellationToken = default);
        
        public abstract Task<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.SektorleriListeleResponse> SektorleriListeleAsync(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.SektorleriListeleRequest request, CancellationToken cancellationToken = default);
        
        public abstract Task<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisleriListeleResponse> ServisleriListeleAsync(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisleriListeleRequest request, CancellationToken cancellationToken = default);
        
        public abstract Task<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisOlusturResponse> ServisOlusturAsync(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisOlusturRequest request, CancellationToken cancellationToken = default);
        
        public abstract Task<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisSecResponse> ServisSecAsync(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisSecRequest request, CancellationToken cancellationToken = default);
        
        public abstract Task<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.TerminalAciklamaGuncelleResponse> TerminalAciklamaGuncelleAsync(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.TerminalAciklamaGuncelleRequest request, CancellationToken cancellationToken = default);
        
        public abstract Task<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.TerminalAnahtariniGuncelleResponse> TerminalAnahtariniGuncelleAsync(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.TerminalAnahtariniGuncelleRequest request, CancellationToken cancellationToken = default);
        
        public abstract Task<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.TerminalLisansKontrolResponse> TerminalLisansKontrolAsync(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.TerminalLisansKontrolRequest request, CancellationToken cancellationToken = default);
        
        public abstract Task<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniAyarlariniAlResponse> VeritabaniAyarlariniAlAsync(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniAyarlariniAlRequest request, CancellationToken cancellationToken = default);
        
        public abstract Task<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniAyarlariniKaydetResponse> VeritabaniAyarlariniKaydetAsync(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniAyarlariniKaydetRequest request, CancellationToken cancellationToken = default);
        
        public abstract Task<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedegiAlResponse> VeritabaniYedegiAlAsync(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedegiAlRequest request, CancellationToken cancellationToken = default);
        
        public abstract Task<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekleriniListeleResponse> VeritabaniYedekleriniListeleAsync(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekleriniListeleRequest request, CancellationToken cancellationToken = default);
        
        public abstract Task<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabanlariniListeleResponse> VeritabanlariniListeleAsync(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabanlariniListeleRequest request, CancellationToken cancellationToken = default);
        
        /// <summary>
        /// Every abstract command method takes an optional token and returns a task of the response
        /// type the client-side method awaits.
        /// </summary>
        public abstract Task<global::SOLRETOR.VALVIVEL.Client.Shared.Protos.YazilimlariListeleResponse> YazilimlariListeleAsync(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.YazilimlariListeleRequest request, CancellationToken cancellationToken = default);

        /// <summary>
        /// Pushes a notification named "LisanslarGuncellendi", the name LisansClientProtoClient
        /// subscribes to and forwards to its LisanslarGuncellendi event.
        /// </summary>
        protected async Task SendLisanslarGuncellendi(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.LisanslarGuncellendiNotification evt, CancellationToken cancellationToken = default)
        {
            // Throws only when HandleConnectionAsync has never run. Because _connection is not
            // reset, a call after the router finishes passes this check and uses the old
            // connection.
            if (_connection == null)
            {
                throw new InvalidOperationException("Connection is not established.");
            }
            // A fresh ConnectionContext is built for each send from the stored connection and
            // serializer, with null as the third argument.
            var context = new ConnectionContext(_connection, _serializer, null);
            await context.SendEventAsync("LisanslarGuncellendi", evt, cancellationToken);
        }
        
        protected async Task SendLisansSunucuBaglantiDurumuDegisti(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.LisansSunucuBaglantiDurumuDegistiNotification evt, CancellationToken cancellationToken = default)
        {
            if (_connection == null)
            {
                throw new InvalidOperationException("Connection is not established.");
            }
            var context = new ConnectionContext(_connection, _serializer, null);
            // The string must equal the name LisansClientProtoClient registers, or the client
            // never raises its event.
            await context.SendEventAsync("LisansSunucuBaglantiDurumuDegisti", evt, cancellationToken);
        }
        
        protected async Task SendVeritabaniYedekTamamlandi(global::SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekTamamlandiNotification evt, CancellationToken cancellationToken = default)
        {
            if (_connection == null)
            {
                throw new InvalidOperationException("Connection is not established.");
            }
            var context = new ConnectionContext(_connection, _serializer, null);
            // Same sequence as the other two Send methods: check the connection, wrap it in a new
            // context, send under the fixed name.
            await context.SendEventAsync("VeritabaniYedekTamamlandi", evt, cancellationToken);
        }

        /// <summary>
        /// Override to handle connection events
        /// </summary>
        protected virtual Task OnConnectedAsync() => Task.CompletedTask;
        
        /// <summary>
        /// Override to handle disconnection events
        /// </summary>
        protected virtual Task OnDisconnectedAsync() => Task.CompletedTask;

        /// <summary>
        /// Explicit interface implementation, so it can only be called through an IWebSocketHandler
        /// reference.
        /// </summary>
        async Task IWebSocketHandler.HandleConnectionAsync(IWebSocketConnection connection, CancellationToken cancellationToken)
        {
          // Set before OnConnectedAsync so that overrides of that hook can already use Connection
          // and the Send methods.
          _connection = connection;
          _logger?.LogDebug("Handler {Id} connected", Id);
          // Called outside the try block: if it throws, the router never starts and
          // OnDisconnectedAsync is not called.
          await OnConnectedAsync();
          
          try
          {
            // A new router is created for each connection and given this handler, the connection,
            // the serializer and the possibly null logger.
            var router = new LisansClientProtoRouter(this, connection, _serializer, _logger);
            // The method does not return until the router's run completes or throws.
            await router.RunAsync(cancellationToken);
          }
          finally
          {
            _logger?.LogDebug("Handler {Id} disconnected", Id);
            // Runs whether RunAsync returns or throws; an exception from RunAsync still propagates
            // after this hook completes.
            await OnDisconnectedAsync();
          }
        }
    }
}
