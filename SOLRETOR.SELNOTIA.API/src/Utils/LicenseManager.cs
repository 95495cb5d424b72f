/*
 * Queries a license server over a WebSocket for program and terminal license status. Each query
 * creates its own client and connects to an address built from the settings file. It then starts
 * the client's receive loop, sends one request and awaits the reply, and finally stops the loop,
 * with the client disposed on exit. ProgramLisansBilgileriniKontrolEt runs the program query and
 * turns any result other than active into an exception.
 */
using Microsoft.Extensions.Logging;
using ProtoStream;
using ProtoStream.Generated;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.VALVIVEL.Client.Shared.Protos;
using SOLRETOR.VALVIVEL.Client.Shared.Serialization;

namespace SOLRETOR.SELNOTIA.API.Utils
{
    public class LicenseManager
    {
        private readonly ILoggerFactory _loggerFactory;
        private readonly ILogger _logger;

        public LicenseManager(ILoggerFactory loggerFactory)
        {
            _loggerFactory = loggerFactory;
            _logger = loggerFactory.CreateLogger("LicenseManager");
        }
        /// <summary>
        /// Any result other than LisansAktif is logged and then thrown as InvalidOperationException.
        /// Connection or request failures from the call below propagate unchanged.
        /// </summary>
        public async Task ProgramLisansBilgileriniKontrolEt(CancellationToken cancellationToken)
        {
            var response = await ProgramLisansBilgileriniAl(cancellationToken);
            switch (response.Sonuc)
            {
                case ProgramLisansKontrolSonucu.LisansAktif:
                    _logger.LogInformation("Lisans durumu: Aktif");
                    _logger.LogInformation("Firma: {Unvan}", response.Firma.Unvan);
                    break;
                default:
                    _logger.LogInformation("Lisans durumu: {Durum}", response.Sonuc);
                    throw new InvalidOperationException($"Program lisans kontrol sonucu uygun değil: {response.Sonuc}");
            }
        }

        public async Task<ProgramLisansKontrolResponse> ProgramLisansBilgileriniAl(CancellationToken cancellationToken)
        {
            var protoSerializer = new AotProtoSerializer(LisansClientJsonContext.Default);
            // await using disposes the client when the method leaves, whether it returns or
            // throws.
            await using var client = new LisansClientProtoClient(protoSerializer, logger: _loggerFactory.CreateLogger("LisansClient"));
            await client.ConnectAsync(new Uri(LisansSunucuWebSocketAdresiAl()), cancellationToken);

            // This source stops only the receive loop. Linking it with the caller's token means
            // the loop also ends when the caller cancels.
            var receiveLoopCancellationToken = new CancellationTokenSource();
            var linkedCancellationToken = CancellationTokenSource.CreateLinkedTokenSource(receiveLoopCancellationToken.Token, cancellationToken);

            try
            {
                client.StartReceiveLoop(linkedCancellationToken.Token);
                var request = new ProgramLisansKontrolRequest()
                {
                    YazilimKodu = "r-dys",
                    Versiyon = VersionInfo.GetAPIVersion(),
                };
                var response = await client.ProgramLisansKontrolAsync(request, cancellationToken);
                // Stops the receive loop once the reply has arrived, before the client is disposed
                // at method exit.
                receiveLoopCancellationToken.Cancel();

                return response;
            }
            catch
            {
                // Also stops the loop on failure so it does not outlive the call; the original
                // exception is rethrown unchanged.
                receiveLoopCancellationToken.Cancel();
                throw;
            }
        }
        /// <summary>
        /// Follows the same connect, loop and cancel sequence as the program query, but sends the
        /// caller's request as given.
        /// </summary>
        public async Task<TerminalLisansKontrolResponse> TerminalLisansBilgileriniAl(TerminalLisansKontrolRequest request, CancellationToken cancellationToken)
        {
            var protoSerializer = new AotProtoSerializer(LisansClientJsonContext.Default);
            await using var client = new LisansClientProtoClient(protoSerializer, logger: _loggerFactory.CreateLogger("LisansClient"));
            await client.ConnectAsync(new Uri(LisansSunucuWebSocketAdresiAl()), cancellationToken);

            var receiveLoopCancellationToken = new CancellationTokenSource();
            var linkedCancellationToken = CancellationTokenSource.CreateLinkedTokenSource(receiveLoopCancellationToken.Token, cancellationToken);

            try
            {
                client.StartReceiveLoop(linkedCancellationToken.Token);
                var response = await client.TerminalLisansKontrolAsync(request, cancellationToken);
                receiveLoopCancellationToken.Cancel();

                return response;
            }
            catch
            {
                receiveLoopCancellationToken.Cancel();
                throw;
            }
        }
        private string LisansSunucuWebSocketAdresiAl() 
        {
            Configs config = ConfigManager.Load();
            return $"ws://{config.LisansSunucuIp}:{config.LisansSunucuPort}/ws/client";
        }
    }
}
