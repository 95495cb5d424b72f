/*
 * Asks the licence service over a WebSocket client. ProgramLisansBilgileriniAlAsync builds the
 * program request and TerminalLisansBilgileriniAlAsync passes the caller's request on. Both give
 * GonderAsync one call to make on the client; GonderAsync connects, starts the receive loop,
 * awaits the reply and then closes the connection. ProgramModuluKontrolEtAsync uses the program
 * reply to check one module. No connection outlives a call; only the logger factory is shared.
 */
using Microsoft.Extensions.Logging;
using ProtoStream;
using ProtoStream.Generated;
using SOLRETOR.VALVIVEL.Client.Shared.Protos;
using SOLRETOR.VALVIVEL.Client.Shared.Serialization;
using SOLRETOR.VELNONIX.ApplicationCore;

namespace SOLRETOR.VELNONIX.API.Utils
{
    /// <summary>
    /// Asks the licence service (LisansServisiAdresi, e.g. ws://127.0.0.1:7788) about the "r-mes"
    /// program licence, its modules and terminal keys. Each call opens its own connection.
    /// </summary>
    public class LicenseManager
    {
        /// <summary>
        /// Kept so that each connection gets its own "LisansClient" logger.
        /// </summary>
        private readonly ILoggerFactory _loggerFactory;
        private readonly ILogger _logger;

        public LicenseManager(ILoggerFactory loggerFactory)
        {
            _loggerFactory = loggerFactory;
            _logger = loggerFactory.CreateLogger("LicenseManager");
        }

        /// <summary>
        /// True only when the program licence is active and holds the module with this code (e.g.
        /// "mobil-istasyon-yonetimi") in the Aktif state. Connection or request failures propagate.
        /// </summary>
        public async Task<bool> ProgramModuluKontrolEtAsync(string modul, CancellationToken cancellationToken)
        {
            var response = await ProgramLisansBilgileriniAlAsync(cancellationToken);
            // Any result other than LisansAktif counts as no licence, whatever modules the reply
            // lists.
            if (response.Sonuc != ProgramLisansKontrolSonucu.LisansAktif)
            {
                _logger.LogInformation("Lisans durumu: {Durum}", response.Sonuc);
                return false;
            }

            // A null Lisans makes modulBilgisi null and the result false. Codes are compared with
            // ==, so case matters, and only the first match is used.
            var modulBilgisi = response.Lisans?.Moduller.FirstOrDefault(x => x.Kod == modul);
            var aktif = modulBilgisi != null && modulBilgisi.Durum == LisansDurumu.Aktif;
            _logger.LogInformation("Modül {Modul} lisansı: {Durum}", modul, aktif ? "Aktif" : "Yok");
            return aktif;
        }

        public async Task<ProgramLisansKontrolResponse> ProgramLisansBilgileriniAlAsync(CancellationToken cancellationToken)
        {
            // The service receives the fixed software code and the API's own version.
            var request = new ProgramLisansKontrolRequest()
            {
                YazilimKodu = Constants.LisansYazilimKodu,
                Versiyon = VersionInfo.GetAPIVersion(),
            };
            return await GonderAsync((client, ct) => client.ProgramLisansKontrolAsync(request, ct), cancellationToken);
        }

        public async Task<TerminalLisansKontrolResponse> TerminalLisansBilgileriniAlAsync(TerminalLisansKontrolRequest request, CancellationToken cancellationToken)
        {
            return await GonderAsync((client, ct) => client.TerminalLisansKontrolAsync(request, ct), cancellationToken);
        }

        private async Task<T> GonderAsync<T>(Func<LisansClientProtoClient, CancellationToken, Task<T>> istek, CancellationToken cancellationToken)
        {
            // A new serializer and client on every call; await using disposes the client when the
            // method returns or throws.
            var protoSerializer = new AotProtoSerializer(LisansClientJsonContext.Default);
            await using var client = new LisansClientProtoClient(protoSerializer, logger: _loggerFactory.CreateLogger("LisansClient"));
            await client.ConnectAsync(new Uri(LisansServisiWebSocketAdresiAl()), cancellationToken);

            // The loop has its own source, linked with the caller's token, so the finally block
            // can stop it even when the caller never cancels, while a cancel from the caller stops
            // it as well.
            using var receiveLoopCancellationToken = new CancellationTokenSource();
            using var linkedCancellationToken = CancellationTokenSource.CreateLinkedTokenSource(receiveLoopCancellationToken.Token, cancellationToken);

            try
            {
                // Started before the request because the reply comes in through this loop; the
                // request itself only gets the caller's token.
                client.StartReceiveLoop(linkedCancellationToken.Token);
                return await istek(client, cancellationToken);
            }
            finally
            {
                // Runs before the using declarations are disposed, so the loop is stopped before
                // the client closes.
                receiveLoopCancellationToken.Cancel();
            }
        }

        /// <summary>
        /// LisansServisiAdresi holds the scheme, host and port ("ws://ip:port"); the client endpoint
        /// is its /ws/client path.
        /// </summary>
        private static string LisansServisiWebSocketAdresiAl()
        {
            return $"{Constants.LISANS_SERVIS_HOST.TrimEnd('/')}/ws/client";
        }
    }
}
