/*
 * Runs the receive side of a WebSocket command channel: RunAsync reads each incoming message,
 * turns it into a MessageEnvelope through IProtoSerializer and passes only Command envelopes to
 * HandleCommand. HandleCommand picks the LisansClientProtoHandler method whose name matches
 * envelope.Method, deserializes envelope.Data into that method's request type and awaits the
 * handler. It then serializes the result and sends it back through ConnectionContext, tagged with
 * the request's CorrelationId. The receive loop and the ConnectionContext share one connection and
 * one serializer, so replies leave over the connection the commands arrived on. Commands are
 * handled one at a time, in arrival order.
 */
#nullable enable

using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using ProtoStream.Generated;

namespace ProtoStream.Generated
{
    /// <summary>
    /// The mapping from method name to handler call lives entirely in the switch in HandleCommand,
    /// so a handler method without a matching case there is never reached from the connection.
    /// </summary>
    public class LisansClientProtoRouter
    {
        /// <summary>
        /// Target of every dispatched command; each switch case calls exactly one of its methods
        /// and hands the result straight to the serializer.
        /// </summary>
        private readonly LisansClientProtoHandler _handler;
        private readonly IWebSocketConnection _connection;
        /// <summary>
        /// Built once in the constructor and used only to send replies.
        /// </summary>
        private readonly ConnectionContext _context;
        private readonly IProtoSerializer _serializer;
        /// <summary>
        /// May be null: every use goes through ?., so a null logger turns off the request and
        /// response debug lines with no other effect.
        /// </summary>
        private readonly Microsoft.Extensions.Logging.ILogger? _logger;

        public LisansClientProtoRouter(
            LisansClientProtoHandler handler,
            IWebSocketConnection connection,
            IProtoSerializer serializer,
            Microsoft.Extensions.Logging.ILogger? logger)
        {
            // Handler, connection and serializer are required and fail fast here, so the loop
            // never checks them for null; the logger is the only optional argument.
            _handler = handler ?? throw new ArgumentNullException(nameof(handler));
            _connection = connection ?? throw new ArgumentNullException(nameof(connection));
            _serializer = serializer ?? throw new ArgumentNullException(nameof(serializer));
            _logger = logger;
            // Built from the parameters rather than the fields, which hold the same values since
            // both were just checked; the context gets the same connection and serializer the loop
            // reads with.
            _context = new ConnectionContext(connection, serializer, logger);
        }

        /// <summary>
        /// Returns normally once cancellationToken is cancelled, either at the loop check or
        /// through an OperationCanceledException thrown while receiving, deserializing, handling or
        /// sending. Any other exception escapes and ends the loop, since nothing here or in
        /// HandleCommand catches it, so one failing handler stops all later commands.
        /// </summary>
        public async Task RunAsync(CancellationToken cancellationToken)
        {
            try
            {
                while (!cancellationToken.IsCancellationRequested)
                {
                    // Each receive starts only after the previous command's reply has been sent,
                    // so a slow handler holds up reading of every later message.
                    var messageJson = await _connection.ReceiveAsync(cancellationToken);

                    var envelope = _serializer.DeserializeMessageEnvelope(messageJson);

                    // A null envelope, or one of any type other than MessageType.Command, is
                    // dropped with no log line and no reply.
                    if (envelope != null && envelope.Type == MessageType.Command)
                    {
                        await HandleCommand(envelope, cancellationToken);
                    }
                }
            }
            catch (OperationCanceledException)
            {
            }
        }

        private async Task HandleCommand(MessageEnvelope envelope, CancellationToken cancellationToken)
        {
            // Logs the raw Data payload at Debug level before dispatch, so request contents reach
            // the log whenever Debug is enabled.
            _logger?.LogDebug(">>> HandleCommand {Method} [{CorrelationId}]: {Data}", envelope.Method, envelope.CorrelationId, envelope.Data);

            // Matching is exact and case-sensitive on the full name, including the Async suffix. A
            // Method that matches no case leaves the switch with nothing sent, so no reply ever
            // carries that CorrelationId.
            switch (envelope.Method)
            {
                // Every case takes the same four steps: it deserializes Data into the request
                // type, awaits the handler, serializes the result and sends it with the request's
                // CorrelationId. The _N suffixes keep the names distinct because all sections of
                // one switch share a single declaration space.
                case "FirmaKayitAsync":
                    // The request type is fixed by the case, not read from the envelope: Method
                    // "FirmaKayitAsync" always parses Data as FirmaKayitRequest, whatever the
                    // payload holds.
                    var p_0 = _serializer.Deserialize<SOLRETOR.VALVIVEL.Client.Shared.Protos.FirmaKayitRequest>(envelope.Data);
                    var r_0 = await _handler.FirmaKayitAsync(p_0, cancellationToken);
                    var resJson_0 = _serializer.Serialize(r_0);
                    _logger?.LogDebug("<<< HandleCommand FirmaKayitAsync Response: {Data}", resJson_0);
                    // The reply's only link to its command is this CorrelationId, taken unchanged
                    // from the incoming envelope.
                    await _context.SendResponseAsync(envelope.CorrelationId, resJson_0, cancellationToken);
                    break;
                case "FirmaSecAsync":
                    var p_1 = _serializer.Deserialize<SOLRETOR.VALVIVEL.Client.Shared.Protos.FirmaSecRequest>(envelope.Data);
                    var r_1 = await _handler.FirmaSecAsync(p_1, cancellationToken);
                    var resJson_1 = _serializer.Serialize(r_1);
                    _logger?.LogDebug("<<< HandleCommand FirmaSecAsync Response: {Data}", resJson_1);
                    await _context.SendResponseAsync(envelope.CorrelationId, resJson_1, cancellationToken);
                    break;
                case "FirmaSorgulaAsync":
                    var p_2 = _serializer.Deserialize<SOLRETOR.VALVIVEL.Client.Shared.Protos.FirmaSorgulaRequest>(envelope.Data);
                    var r_2 = await _handler.FirmaSorgulaAsync(p_2, cancellationToken);
                    var resJson_2 = _serializer.Serialize(r_2);
                    _logger?.LogDebug("<<< HandleCommand FirmaSorgulaAsync Response: {Data}", resJson_2);
                    await _context.SendResponseAsync(envelope.CorrelationId, resJson_2, cancellationToken);
                    break;
                case "LocalClientStateAsync":
                    var p_3 = _serializer.Deserialize<SOLRETOR.VALVIVEL.Client.Shared.Protos.LocalClientStateRequest>(envelope.Data);
                    var r_3 = await _handler.LocalClientStateAsync(p_3, cancellationToken);
                    var resJson_3 = _serializer.Serialize(r_3);
                    _logger?.LogDebug("<<< HandleCommand LocalClientStateAsync Response: {Data}", resJson_3);
                    await _context.SendResponseAsync(envelope.CorrelationId, resJson_3, cancellationToken);
                    break;
                case "ProgramLisansKontrolAsync":
                    var p_4 = _serializer.Deserialize<SOLRETOR.VALVIVEL.Client.Shared.Protos.ProgramLisansKontrolRequest>(envelope.Data);
                    var r_4 = await _handler.ProgramLisansKontrolAsync(p_4, cancellationToken);
                    var resJson_4 = _serializer.Serialize(r_4);
                    _logger?.LogDebug("<<< HandleCommand ProgramLisansKontrolAsync Response: {Data}", resJson_4);
                    await _context.SendResponseAsync(envelope.CorrelationId, resJson_4, cancellationToken);
                    break;
                case "SektorleriListeleAsync":
                    var p_5 = _serializer.Deserialize<SOLRETOR.VALVIVEL.Client.Shared.Protos.SektorleriListeleRequest>(envelope.Data);
                    var r_5 = await _handler.SektorleriListeleAsync(p_5, cancellationToken);
                    var resJson_5 = _serializer.Serialize(r_5);
                    _logger?.LogDebug("<<< HandleCommand SektorleriListeleAsync Response: {Data}", resJson_5);
                    await _context.SendResponseAsync(envelope.CorrelationId, resJson_5, cancellationToken);
                    break;
                case "ServisleriListeleAsync":
                    var p_6 = _serializer.Deserialize<SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisleriListeleRequest>(envelope.Data);
                    var r_6 = await _handler.ServisleriListeleAsync(p_6, cancellationToken);
                    var resJson_6 = _serializer.Serialize(r_6);
                    _logger?.LogDebug("<<< HandleCommand ServisleriListeleAsync Response: {Data}", resJson_6);
                    await _context.SendResponseAsync(envelope.CorrelationId, resJson_6, cancellationToken);
                    break;
                case "ServisOlusturAsync":
                    var p_7 = _serializer.Deserialize<SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisOlusturRequest>(envelope.Data);
                    var r_7 = await _handler.ServisOlusturAsync(p_7, cancellationToken);
                    var resJson_7 = _serializer.Serialize(r_7);
                    _logger?.LogDebug("<<< HandleCommand ServisOlusturAsync Response: {Data}", resJson_7);
                    await _context.SendResponseAsync(envelope.CorrelationId, resJson_7, cancellationToken);
                    break;
                case "ServisSecAsync":
                    var p_8 = _serializer.Deserialize<SOLRETOR.VALVIVEL.Client.Shared.Protos.ServisSecRequest>(envelope.Data);
                    var r_8 = await _handler.ServisSecAsync(p_8, cancellationToken);
                    var resJson_8 = _serializer.Serialize(r_8);
                    _logger?.LogDebug("<<< HandleCommand ServisSecAsync Response: {Data}", resJson_8);
                    await _context.SendResponseAsync(envelope.CorrelationId, resJson_8, cancellationToken);
                    break;
                case "TerminalAciklamaGuncelleAsync":
                    var p_9 = _serializer.Deserialize<SOLRETOR.VALVIVEL.Client.Shared.Protos.TerminalAciklamaGuncelleRequest>(envelope.Data);
                    var r_9 = await _handler.TerminalAciklamaGuncelleAsync(p_9, cancellationToken);
                    var resJson_9 = _serializer.Serialize(r_9);
                    _logger?.LogDebug("<<< HandleCommand TerminalAciklamaGuncelleAsync Response: {Data}", resJson_9);
                    await _context.SendResponseAsync(envelope.CorrelationId, resJson_9, cancellationToken);
                    break;
                case "TerminalAnahtariniGuncelleAsync":
                    var p_10 = _serializer.Deserialize<SOLRETOR.VALVIVEL.Client.Shared.Protos.TerminalAnahtariniGuncelleRequest>(envelope.Data);
                    var r_10 = await _handler.TerminalAnahtariniGuncelleAsync(p_10, cancellationToken);
                    var resJson_10 = _serializer.Serialize(r_10);
                    _logger?.LogDebug("<<< HandleCommand TerminalAnahtariniGuncelleAsync Response: {Data}", resJson_10);
                    await _context.SendResponseAsync(envelope.CorrelationId, resJson_10, cancellationToken);
                    break;
                // As in every case, a handler that throws leaves no reply for this CorrelationId,
                // and the exception propagates out through RunAsync.
                case "TerminalLisansKontrolAsync":
                    var p_11 = _serializer.Deserialize<SOLRETOR.VALVIVEL.Client.Shared.Protos.TerminalLisansKontrolRequest>(envelope.Data);
                    var r_11 = await _handler.TerminalLisansKontrolAsync(p_11, cancellationToken);
                    var resJson_11 = _serializer.Serialize(r_11);
                    _logger?.LogDebug("<<< HandleCommand TerminalLisansKontrolAsync Response: {Data}", resJson_11);
                    await _context.SendResponseAsync(envelope.CorrelationId, resJson_11, cancellationToken);
                    break;
                case "VeritabaniAyarlariniAlAsync":
                    var p_12 = _serializer.Deserialize<SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniAyarlariniAlRequest>(envelope.Data);
                    var r_12 = await _handler.VeritabaniAyarlariniAlAsync(p_12, cancellationToken);
                    var resJson_12 = _serializer.Serialize(r_12);
                    _logger?.LogDebug("<<< HandleCommand VeritabaniAyarlariniAlAsync Response: {Data}", resJson_12);
                    await _context.SendResponseAsync(envelope.CorrelationId, resJson_12, cancellationToken);
                    break;
                case "VeritabaniAyarlariniKaydetAsync":
                    var p_13 = _serializer.Deserialize<SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniAyarlariniKaydetRequest>(envelope.Data);
                    var r_13 = await _handler.VeritabaniAyarlariniKaydetAsync(p_13, cancellationToken);
                    var resJson_13 = _serializer.Serialize(r_13);
                    _logger?.LogDebug("<<< HandleCommand VeritabaniAyarlariniKaydetAsync Response: {Data}", resJson_13);
                    await _context.SendResponseAsync(envelope.CorrelationId, resJson_13, cancellationToken);
                    break;
                case "VeritabaniYedegiAlAsync":
                    var p_14 = _serializer.Deserialize<SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedegiAlRequest>(envelope.Data);
                    var r_14 = await _handler.VeritabaniYedegiAlAsync(p_14, cancellationToken);
                    var resJson_14 = _serializer.Serialize(r_14);
                    _logger?.LogDebug("<<< HandleCommand VeritabaniYedegiAlAsync Response: {Data}", resJson_14);
                    await _context.SendResponseAsync(envelope.CorrelationId, resJson_14, cancellationToken);
                    break;
                case "VeritabaniYedekleriniListeleAsync":
                    var p_15 = _serializer.Deserialize<SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabaniYedekleriniListeleRequest>(envelope.Data);
                    var r_15 = await _handler.VeritabaniYedekleriniListeleAsync(p_15, cancellationToken);
                    var resJson_15 = _serializer.Serialize(r_15);
                    _logger?.LogDebug("<<< HandleCommand VeritabaniYedekleriniListeleAsync Response: {Data}", resJson_15);
                    await _context.SendResponseAsync(envelope.CorrelationId, resJson_15, cancellationToken);
                    break;
                case "VeritabanlariniListeleAsync":
                    var p_16 = _serializer.Deserialize<SOLRETOR.VALVIVEL.Client.Shared.Protos.VeritabanlariniListeleRequest>(envelope.Data);
                    var r_16 = await _handler.VeritabanlariniListeleAsync(p_16, cancellationToken);
                    var resJson_16 = _serializer.Serialize(r_16);
                    _logger?.LogDebug("<<< HandleCommand VeritabanlariniListeleAsync Response: {Data}", resJson_16);
                    await _context.SendResponseAsync(envelope.CorrelationId, resJson_16, cancellationToken);
                    break;
                // Last case; a new command needs its own case with a fresh suffix and a handler
                // method of the same name, plus its Request and Response types in the
                // JsonSerializable list.
                case "YazilimlariListeleAsync":
                    var p_17 = _serializer.Deserialize<SOLRETOR.VALVIVEL.Client.Shared.Protos.YazilimlariListeleRequest>(envelope.Data);
                    var r_17 = await _handler.YazilimlariListeleAsync(p_17, cancellationToken);
                    var resJson_17 = _serializer.Serialize(r_17);
                    _logger?.LogDebug("<<< HandleCommand YazilimlariListeleAsync Response: {Data}", resJson_17);
                    await _context.SendResponseAsync(envelope.CorrelationId, resJson_17, cancellationToken);
                    break;
            }
        }

    }
}
