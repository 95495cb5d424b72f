using ProtoStream;
using ProtoStream.Generated;
using SOLRETOR.Stubs.LisansSunucu;
using SOLRETOR.VALVIVEL.Client.Shared.Protos;
using SOLRETOR.VALVIVEL.Client.Shared.Serialization;

namespace SOLRETOR.VALVIVEL.Client.Shared.Tests;

public class ProtoClientRouterTests
{
    /// <summary>
    /// Upper bound on every wait, so a lost message fails the test instead of hanging it.
    /// </summary>
    private static readonly TimeSpan Sure = TimeSpan.FromSeconds(10);
    /// <summary>
    /// The serializer works only with the types of this JSON context. Others are refused, as the
    /// last test shows.
    /// </summary>
    private readonly AotProtoSerializer _serializer = new(LisansClientJsonContext.Default);

    /// <summary>Answers ServisSec with a token built from the guid and pushes one event on connect.</summary>
    private class KaydedenHandler(IProtoSerializer serializer) : RetEdenLisansHandler(serializer, null)
    {
        /// <summary>
        /// Written on the handler's task and read only after the response has arrived.
        /// </summary>
        public string GelenServisGuid;

        public override Task<ServisSecResponse> ServisSecAsync(ServisSecRequest request, CancellationToken cancellationToken = default)
        {
            GelenServisGuid = request.ServisGuid;
            return Task.FromResult(new ServisSecResponse { Basarili = true, ServisGuid = request.ServisGuid, Token = "T-" + request.ServisGuid });
        }

        /// <summary>
        /// The event is pushed as soon as the connection is set up, so it is the first frame the
        /// client receives.
        /// </summary>
        protected override Task OnConnectedAsync()
            => SendVeritabaniYedekTamamlandi(new VeritabaniYedekTamamlandiNotification { VeritabaniAdi = "SOLRETOR", Basarili = true });
    }

    private async Task<(LisansClientProtoClient, KaydedenHandler, CancellationTokenSource)> HandlerIleBaglan(LoopbackSunucu sunucu, Action<LisansClientProtoClient> once = null)
    {
        var cts = new CancellationTokenSource();
        var handler = new KaydedenHandler(_serializer);
        var client = new LisansClientProtoClient(_serializer, null);
        // The client must connect first: Baglanti completes only once a client has connected.
        await client.ConnectAsync(sunucu.Adres);
        // Runs until cts is cancelled. Each test cancels it at the end.
        _ = Task.Run(async () => await ((IWebSocketHandler)handler).HandleConnectionAsync(await sunucu.Baglanti, cts.Token));
        // Runs before the receive loop starts, so a subscription is in place before the on-connect
        // event can be read.
        once?.Invoke(client);
        client.StartReceiveLoop(cts.Token);
        return (client, handler, cts);
    }

    [Fact]
    public async Task Komut_router_ile_handlera_ulasir_ve_cevabi_istemciye_doner()
    {
        using var sunucu = new LoopbackSunucu();
        var (client, handler, cts) = await HandlerIleBaglan(sunucu);

        var cevap = await client.ServisSecAsync(new ServisSecRequest { ServisGuid = "S-1" }).WaitAsync(Sure);

        Assert.Equal("S-1", handler.GelenServisGuid);
        Assert.True(cevap.Basarili);
        Assert.Equal("T-S-1", cevap.Token);
        cts.Cancel();
    }

    [Fact]
    public async Task Sunucunun_ittigi_olay_istemcideki_olaya_ulasir()
    {
        using var sunucu = new LoopbackSunucu();
        var olay = new TaskCompletionSource<VeritabaniYedekTamamlandiNotification>();
        var (_, _, cts) = await HandlerIleBaglan(sunucu, c => c.VeritabaniYedekTamamlandi += e => olay.TrySetResult(e));

        var gelen = await olay.Task.WaitAsync(Sure);

        Assert.Equal("SOLRETOR", gelen.VeritabaniAdi);
        Assert.True(gelen.Basarili);
        cts.Cancel();
    }

    [Fact]
    public async Task Router_bilinmeyen_metodu_ve_komut_olmayan_zarfi_cevapsiz_gecip_sonrakini_cevaplar()
    {
        using var sunucu = new LoopbackSunucu();
        using var cts = new CancellationTokenSource();
        var handler = new KaydedenHandler(_serializer);
        await using var istemci = new ClientWebSocketConnection(sunucu.Adres);
        await istemci.ConnectAsync();
        _ = Task.Run(async () => await ((IWebSocketHandler)handler).HandleConnectionAsync(await sunucu.Baglanti, cts.Token));
        // The on-connect event has to be consumed before any reply can be awaited.
        var olay = MessageEnvelope.FromJson(await istemci.ReceiveAsync().WaitAsync(Sure));
        Assert.Equal(MessageType.Event, olay.Type);

        var istek = _serializer.Serialize(new ServisSecRequest { ServisGuid = "S-2" });
        // An event carrying a command's method name, and a command for an unknown method, both get
        // no reply. The next frame is therefore c-2's answer.
        await istemci.SendAsync(MessageEnvelope.CreateEvent("ServisSecAsync", istek).ToJson());
        await istemci.SendAsync(MessageEnvelope.CreateCommand("YokAsync", "c-1", istek).ToJson());
        await istemci.SendAsync(MessageEnvelope.CreateCommand("ServisSecAsync", "c-2", istek).ToJson());

        var cevap = MessageEnvelope.FromJson(await istemci.ReceiveAsync().WaitAsync(Sure));
        Assert.Equal(MessageType.CommandResponse, cevap.Type);
        Assert.Equal("c-2", cevap.CorrelationId);
        Assert.Equal("T-S-2", _serializer.Deserialize<ServisSecResponse>(cevap.Data).Token);
        cts.Cancel();
    }

    [Fact]
    public async Task Cevaplar_sira_ile_degil_correlation_id_ile_eslesir()
    {
        using var sunucu = new LoopbackSunucu();
        using var cts = new CancellationTokenSource();
        await using var client = new LisansClientProtoClient(_serializer, null);
        await client.ConnectAsync(sunucu.Adres);
        client.StartReceiveLoop(cts.Token);
        // The ConnectionContext only sends responses. Raw frames are read straight from the same
        // connection.
        var sunucuTarafi = new ConnectionContext(await sunucu.Baglanti, _serializer, null);
        var baglanti = await sunucu.Baglanti;

        // Both commands are sent before either is answered.
        var a = client.ServisSecAsync(new ServisSecRequest { ServisGuid = "A" });
        var b = client.ServisSecAsync(new ServisSecRequest { ServisGuid = "B" });
        var gelenler = new Dictionary<string, string>();
        for (int i = 0; i < 2; i++)
        {
            var zarf = _serializer.DeserializeMessageEnvelope(await baglanti.ReceiveAsync().WaitAsync(Sure));
            Assert.Equal(MessageType.Command, zarf.Type);
            Assert.Equal("ServisSecAsync", zarf.Method);
            gelenler[_serializer.Deserialize<ServisSecRequest>(zarf.Data).ServisGuid] = zarf.CorrelationId;
        }
        // Distinct ids are what let the answers be told apart.
        Assert.NotEqual(gelenler["A"], gelenler["B"]);

        // An unknown id is dropped; B is answered before A.
        await sunucuTarafi.SendResponseAsync("bilinmeyen", _serializer.Serialize(new ServisSecResponse { Token = "X" }));
        foreach (var guid in new[] { "B", "A" })
            await sunucuTarafi.SendResponseAsync(gelenler[guid], _serializer.Serialize(new ServisSecResponse { Token = "T-" + guid }));

        // Each task gets the token of its own id although B's answer arrived first and an unknown
        // id came before both.
        Assert.Equal("T-A", (await a.WaitAsync(Sure)).Token);
        Assert.Equal("T-B", (await b.WaitAsync(Sure)).Token);
        cts.Cancel();
    }

    // ProtoClient.SendCommandTimeoutSeconds (30 s) is a constant with no setting, so the wait is
    // ended here through the caller's token, which takes the same cancellation path.
    [Fact]
    public async Task Iptal_edilen_komutun_bekleyeni_kalkar_ve_gec_gelen_cevabi_dusurulur()
    {
        using var sunucu = new LoopbackSunucu();
        using var cts = new CancellationTokenSource();
        await using var client = new LisansClientProtoClient(_serializer, null);
        await client.ConnectAsync(sunucu.Adres);
        client.StartReceiveLoop(cts.Token);
        var baglanti = await sunucu.Baglanti;
        var sunucuTarafi = new ConnectionContext(baglanti, _serializer, null);

        // 200 ms ends the wait while the server is still silent, which takes the same path as the
        // 30 s timeout.
        using var kisa = new CancellationTokenSource(TimeSpan.FromMilliseconds(200));
        await Assert.ThrowsAnyAsync<OperationCanceledException>(
            () => client.ServisSecAsync(new ServisSecRequest { ServisGuid = "GEC" }, kisa.Token).WaitAsync(Sure));
        // The cancelled command was still sent. Its id is read so a late answer can be sent for
        // it.
        var ilk = _serializer.DeserializeMessageEnvelope(await baglanti.ReceiveAsync().WaitAsync(Sure));

        var ikinciTask = client.ServisSecAsync(new ServisSecRequest { ServisGuid = "YENI" });
        var ikinci = _serializer.DeserializeMessageEnvelope(await baglanti.ReceiveAsync().WaitAsync(Sure));
        // The late answer for the cancelled id arrives first. The client must drop it and still
        // deliver YENI's answer on a live connection.
        await sunucuTarafi.SendResponseAsync(ilk.CorrelationId, _serializer.Serialize(new ServisSecResponse { Token = "T-GEC" }));
        await sunucuTarafi.SendResponseAsync(ikinci.CorrelationId, _serializer.Serialize(new ServisSecResponse { Token = "T-YENI" }));

        Assert.Equal("T-YENI", (await ikinciTask.WaitAsync(Sure)).Token);
        Assert.True(client.IsConnected);
        cts.Cancel();
    }

    [Fact]
    public async Task Tokensiz_baslatilan_dongu_dispose_ile_biter_ve_baglanti_kapanir()
    {
        using var sunucu = new LoopbackSunucu();
        var client = new LisansClientProtoClient(_serializer, null);
        await client.ConnectAsync(sunucu.Adres);
        // Without a token, DisposeAsync alone has to end the loop. WaitAsync bounds how long that
        // may take.
        client.StartReceiveLoop();
        await sunucu.Baglanti;

        await client.DisposeAsync().AsTask().WaitAsync(Sure);

        Assert.False(client.IsConnected);
    }

    [Fact]
    public void Zarf_ve_yuk_protokol_bicimiyle_yazilir_kayitsiz_tip_reddedilir()
    {
        var yuk = _serializer.Serialize(new ServisSecResponse { Basarili = true, Token = "T" });
        var zarf = _serializer.SerializeMessageEnvelope(MessageEnvelope.CreateResponse("c-9", yuk));

        Assert.Equal("""{"basarili":true,"token":"T"}""", yuk);
        // The envelope uses short keys and carries the payload as an escaped JSON string, not a
        // nested object.
        Assert.Equal("""{"t":1,"c":"c-9","d":"{\u0022basarili\u0022:true,\u0022token\u0022:\u0022T\u0022}"}""", zarf);
        Assert.Equal("c-9", _serializer.DeserializeMessageEnvelope(zarf).CorrelationId);
        // Uri is not in the JSON context, so it is refused.
        Assert.Throws<InvalidOperationException>(() => _serializer.Serialize(new Uri("http://x")));
    }

    [Theory]
    [InlineData(LisansDurumu.Kapali, LisansTuru.Suresiz, null, false)]
    [InlineData(LisansDurumu.Aktif, LisansTuru.Sureli, -1, false)]
    [InlineData(LisansDurumu.Aktif, LisansTuru.Sureli, 1, true)]
    [InlineData(LisansDurumu.Aktif, LisansTuru.Sureli, null, true)]
    [InlineData(LisansDurumu.Aktif, LisansTuru.Suresiz, -1, true)]
    public void Terminal_lisansi_kullanilabilirligi(LisansDurumu durum, LisansTuru tur, int? bitisGun, bool beklenen)
    {
        var terminal = new LisansTerminalBilgisi
        {
            Durum = durum,
            Tur = tur,
            BitisTarihi = bitisGun.HasValue ? DateTime.UtcNow.AddDays(bitisGun.Value) : null,
        };

        Assert.Equal(beklenen, terminal.KullanilabilirMi());
    }
}
