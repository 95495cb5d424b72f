// STAND-IN: part of the licence-server stand-in (stubs/LisansSunucu); not the real licence server.
// Answers every command of the 012/018 protocol (ws://host:port/ws/client) with a refusal or an
// empty result: no licence is ever active, nothing is saved, created or selected. No setting
// changes that.
using Microsoft.Extensions.Logging;
using ProtoStream;
using ProtoStream.Generated;
using SOLRETOR.VALVIVEL.Client.Shared.Protos;

namespace SOLRETOR.Stubs.LisansSunucu;

public class RetEdenLisansHandler : LisansClientProtoHandler
{
    public const string RetMesaji = "Lisans sunucusu stand-in: lisans verilmez, işlem yapılmaz.";

    private readonly Action<string> _log;

    public RetEdenLisansHandler(IProtoSerializer serializer, ILogger logger, Action<string> log = null)
        : base(serializer, logger)
    {
        _log = log ?? (_ => { });
    }

    private Task<T> Cevap<T>(string komut, T cevap, string ozet = "reddedildi")
    {
        _log($"[{Id[..8]}] {komut}: {ozet}");
        return Task.FromResult(cevap);
    }

    /// <summary>
    /// Each override logs the command once through Cevap and answers with a fixed refusal or an
    /// empty result.
    /// </summary>
    public override Task<ProgramLisansKontrolResponse> ProgramLisansKontrolAsync(ProgramLisansKontrolRequest request, CancellationToken cancellationToken = default)
        => Cevap("ProgramLisansKontrolAsync " + request?.YazilimKodu + " " + request?.Versiyon,
            new ProgramLisansKontrolResponse { Sonuc = ProgramLisansKontrolSonucu.LisansBulunamadi },
            ProgramLisansKontrolSonucu.LisansBulunamadi.ToString());

    public override Task<TerminalLisansKontrolResponse> TerminalLisansKontrolAsync(TerminalLisansKontrolRequest request, CancellationToken cancellationToken = default)
        => Cevap("TerminalLisansKontrolAsync " + request?.YazilimKodu + " " + request?.Versiyon,
            new TerminalLisansKontrolResponse
            {
                Sonuc = TerminalLisansKontrolSonucu.LisansBulunamadi,
                // The client's own key goes back unchanged; the stand-in never issues one.
                TerminalAnahtari = request?.TerminalAnahtari ?? string.Empty,
            },
            TerminalLisansKontrolSonucu.LisansBulunamadi.ToString());

    public override Task<LocalClientStateResponse> LocalClientStateAsync(LocalClientStateRequest request, CancellationToken cancellationToken = default)
        => Cevap("LocalClientStateAsync", new LocalClientStateResponse(), "servis/firma seçili değil, lisans yok");

    public override Task<FirmaKayitResponse> FirmaKayitAsync(FirmaKayitRequest request, CancellationToken cancellationToken = default)
        => Cevap("FirmaKayitAsync", new FirmaKayitResponse { Basarili = false, HataMesaji = RetMesaji });

    public override Task<FirmaSecResponse> FirmaSecAsync(FirmaSecRequest request, CancellationToken cancellationToken = default)
        => Cevap("FirmaSecAsync", new FirmaSecResponse { Basarili = false, HataMesaji = RetMesaji });

    public override Task<FirmaSorgulaResponse> FirmaSorgulaAsync(FirmaSorgulaRequest request, CancellationToken cancellationToken = default)
        => Cevap("FirmaSorgulaAsync", new FirmaSorgulaResponse { Bulundu = false }, "bulunamadı");

    public override Task<SektorleriListeleResponse> SektorleriListeleAsync(SektorleriListeleRequest request, CancellationToken cancellationToken = default)
        => Cevap("SektorleriListeleAsync", new SektorleriListeleResponse(), "boş liste");

    public override Task<ServisleriListeleResponse> ServisleriListeleAsync(ServisleriListeleRequest request, CancellationToken cancellationToken = default)
        => Cevap("ServisleriListeleAsync", new ServisleriListeleResponse(), "boş liste");

    public override Task<ServisOlusturResponse> ServisOlusturAsync(ServisOlusturRequest request, CancellationToken cancellationToken = default)
        => Cevap("ServisOlusturAsync", new ServisOlusturResponse { Basarili = false, HataMesaji = RetMesaji });

    public override Task<ServisSecResponse> ServisSecAsync(ServisSecRequest request, CancellationToken cancellationToken = default)
        => Cevap("ServisSecAsync", new ServisSecResponse { Basarili = false, HataMesaji = RetMesaji });

    public override Task<TerminalAciklamaGuncelleResponse> TerminalAciklamaGuncelleAsync(TerminalAciklamaGuncelleRequest request, CancellationToken cancellationToken = default)
        => Cevap("TerminalAciklamaGuncelleAsync", new TerminalAciklamaGuncelleResponse { Basarili = false, HataMesaji = RetMesaji });

    public override Task<TerminalAnahtariniGuncelleResponse> TerminalAnahtariniGuncelleAsync(TerminalAnahtariniGuncelleRequest request, CancellationToken cancellationToken = default)
        => Cevap("TerminalAnahtariniGuncelleAsync", new TerminalAnahtariniGuncelleResponse { Basarili = false, HataMesaji = RetMesaji });

    public override Task<VeritabaniAyarlariniAlResponse> VeritabaniAyarlariniAlAsync(VeritabaniAyarlariniAlRequest request, CancellationToken cancellationToken = default)
        => Cevap("VeritabaniAyarlariniAlAsync", new VeritabaniAyarlariniAlResponse { Kayitli = false }, "kayıtlı ayar yok");

    public override Task<VeritabaniAyarlariniKaydetResponse> VeritabaniAyarlariniKaydetAsync(VeritabaniAyarlariniKaydetRequest request, CancellationToken cancellationToken = default)
        => Cevap("VeritabaniAyarlariniKaydetAsync", new VeritabaniAyarlariniKaydetResponse { Basarili = false, HataMesaji = RetMesaji });

    public override Task<VeritabaniYedegiAlResponse> VeritabaniYedegiAlAsync(VeritabaniYedegiAlRequest request, CancellationToken cancellationToken = default)
        => Cevap("VeritabaniYedegiAlAsync", new VeritabaniYedegiAlResponse { Basarili = false, HataMesaji = RetMesaji });

    public override Task<VeritabaniYedekleriniListeleResponse> VeritabaniYedekleriniListeleAsync(VeritabaniYedekleriniListeleRequest request, CancellationToken cancellationToken = default)
        => Cevap("VeritabaniYedekleriniListeleAsync", new VeritabaniYedekleriniListeleResponse { Basarili = false, HataMesaji = RetMesaji });

    public override Task<VeritabanlariniListeleResponse> VeritabanlariniListeleAsync(VeritabanlariniListeleRequest request, CancellationToken cancellationToken = default)
        => Cevap("VeritabanlariniListeleAsync", new VeritabanlariniListeleResponse { Basarili = false, HataMesaji = RetMesaji });

    public override Task<YazilimlariListeleResponse> YazilimlariListeleAsync(YazilimlariListeleRequest request, CancellationToken cancellationToken = default)
        => Cevap("YazilimlariListeleAsync", new YazilimlariListeleResponse(), "boş liste");
}
