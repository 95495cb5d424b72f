/*
 * Creates and queries stock locations through the shared unit of work. One method builds a
 * numbered run of location records and saves them with a single SaveChanges. Another sums tracked
 * material quantities per material and location in the given warehouses, keeps active locations
 * with positive stock, and orders them by SiraNo then Kod. The third splits an outgoing quantity
 * across locations. It prefers one location that holds all of it and reports any uncovered
 * remainder as an entry with a null location.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.SELNOTIA.ApplicationCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;

namespace SOLRETOR.SELNOTIA.Infrastructure.Services;

public class StokYeriService
{
    private readonly SELNOTIAUnitOfWork _selnotia;
    private readonly ILogger<StokYeriService> _logger;

    public StokYeriService(SELNOTIAUnitOfWork selnotia, ILoggerFactory loggerFactory)
    {
        _selnotia = selnotia;
        _logger = loggerFactory.CreateLogger<StokYeriService>();
    }

    /// <summary>
    /// Codes are prefix plus the number, so prefix A with 1 to 3 gives A1, A2 and A3, and start
    /// equal to end creates one location. Every location shares the same warehouse, section and
    /// description, and starts active with no properties.
    /// </summary>
    public List<StokYeri> StokYerleriOlustur(string prefix, int start, int end, int? bolumId, string? aciklama, short ambarNo, string? ambarAdi, string erpVeritabani, short firmaNo)
    {
        if (string.IsNullOrWhiteSpace(prefix))
        {
            throw new InvalidOperationException("Prefix (Yazı alanı) boş olamaz.");
        }

        if (start > end)
        {
            throw new InvalidOperationException("Başlangıç sayısı bitişten büyük olamaz.");
        }

        var stokYerleriListesi = new List<StokYeri>();

        for (var i = start; i <= end; i++)
        {
            var kod = $"{prefix}{i}";
            var stokYeri = new StokYeri()
            {
                ERPVeritabani = erpVeritabani,
                FirmaNo = firmaNo,
                Kod = kod,
                Aciklama = aciklama,
                AmbarNo = ambarNo,
                AmbarAdi = ambarAdi,
                BolumId = bolumId,
                Aktif = true,
                Ozellikler = new List<StokYeriOzellik>(),
            };

            stokYerleriListesi.Add(stokYeri);
        }

        // All new locations are registered first and then written together by the single
        // SaveChanges below.
        foreach (var stokYeri in stokYerleriListesi)
        {
            _selnotia.StokYeriDb.Ekle(stokYeri);
        }

        _selnotia.SaveChanges();

        return stokYerleriListesi;
    }

    public List<MalzemeStokYeriMiktari> MalzemeStokYeriMiktarlariniBul(
        string erpVeritabani, short firmaNo, short donemNo, List<int> malzemeIdleri, List<short> ambarNolari)
    {
        // An empty material or warehouse list returns an empty result without querying.
        if (malzemeIdleri.Count == 0 || ambarNolari.Count == 0)
        {
            return new List<MalzemeStokYeriMiktari>();
        }

        // Empty lists and nulls leave the other filters unset. Rows without a positive
        // SELNOTIAStokYeriId are dropped, and the rest are summed per material and location. Sums
        // not above 0.000001 are discarded, so net-zero, negative and rounding-level totals
        // disappear.
        var ambarBazliMiktarlar = _selnotia.MalzemeIzlemeHareketiDb.AmbarBazliIzlemeStokMiktarlariniBul(
                erpVeritabani, firmaNo, donemNo, ambarNolari,
                malzemeIdleri, new List<int>(), new List<string>(), new List<string>(),
                null, null)
            .Where(x => x.SELNOTIAStokYeriId > 0)
            .GroupBy(x => (x.MalzemeId, x.SELNOTIAStokYeriId!.Value))
            .Select(g =>
            {
                var miktar = g.Sum(x => x.Miktar);
                return (MalzemeId: g.Key.Item1, StokYeriId: g.Key.Item2, Miktar: miktar);
            })
            .Where(x => x.Miktar > 0.000001)
            .ToList();

        if (ambarBazliMiktarlar.Count == 0)
        {
            return new List<MalzemeStokYeriMiktari>();
        }

        // Only active locations among the ids found are loaded, keyed by Id. The ContainsKey check
        // below then skips quantities at inactive or missing locations.
        var stokYerleri = _selnotia.StokYeriDb.Bul(erpVeritabani, firmaNo, new StokYeriFiltre
        {
            Idler = ambarBazliMiktarlar.Select(x => x.StokYeriId).Distinct().ToList(),
            Aktif = true
        }).ToDictionary(x => x.Id);

        // OrderBy is stable, so rows at the same location keep their grouped order after sorting
        // by SiraNo and Kod.
        var magazaBazliMiktarlar = ambarBazliMiktarlar
            .Where(x => stokYerleri.ContainsKey(x.StokYeriId))
            .Select(x => new
            {
                Miktar = x.Miktar,
                x.MalzemeId,
                x.StokYeriId,
                StokYeri = stokYerleri[x.StokYeriId]
            })
            .OrderBy(x => x.StokYeri.SiraNo)
            .ThenBy(x => x.StokYeri.Kod)
            .Select(x => new MalzemeStokYeriMiktari
            {
                MalzemeId = x.MalzemeId,
                StokYeriId = x.StokYeriId,
                StokYeriKodu = x.StokYeri.Kod,
                AmbarNo = x.StokYeri.AmbarNo,
                SiraNo = x.StokYeri.SiraNo,
                Miktar = x.Miktar,
            })
            .ToList();

        return magazaBazliMiktarlar;
    }

    /// <summary>
    /// Mal çıkış miktarını SELNOTIA stok yerlerine dağıtır (FIFO mantığı)
    /// DİKKAT: BU METOD SADECE ANA BİRİM MİKTARINI HESAPLAR KO YÖR!!!
    /// </summary>
    public List<(StokYeri? StokYeri, double Miktar)> CikisMiktariniSELNOTIAStokYerlerineDagit(
        string erpVeritabani, short firmaNo, short donemNo, MalCikisFisSatiri satir, double miktar,
        int? seriLotId, string? izlemeNumarasi, IEnumerable<MalCikisFisSatiri> fisSatirlari,
        IReadOnlyCollection<int> haricMalCikisFisiIdleri)
    {
        // A non-positive lot id or an empty tracking number becomes null, which below means no
        // filter on that field; a null lot id stays null.
        if (seriLotId <= 0)
        {
            seriLotId = null;
        }

        if (string.IsNullOrEmpty(izlemeNumarasi))
        {
            izlemeNumarasi = null;
        }
        
        // Gets per-location totals for this line's product, multipliers and warehouse, optionally
        // narrowed by lot and tracking number, leaving out the excluded exit fiches.
        var stokYerleri = _selnotia.StokYeriDb.StokYeriToplamMiktarlariniBul(erpVeritabani, firmaNo, donemNo, satir.UrunId, satir.Carpan1, satir.Carpan2, satir.AmbarNo, true, seriLotId, izlemeNumarasi, haricMalCikisFisiIdleri);
        
        // Sums per location what lines in fisSatirlari for the same product and warehouse already
        // take. Each line's Miktar is converted with its own Carpan1 and Carpan2. Lines with
        // Carpan1 zero are filtered out, which also keeps that division off zero.
        var fisteAyrilanAnaBirimMiktarlari = fisSatirlari
            .Where(s => s.UrunId == satir.UrunId && s.AmbarNo == satir.AmbarNo && s.Carpan1 != 0)
            .SelectMany(s =>
                s.SeriLotlar
                    .Where(x => x.SELNOTIAStokYeriId > 0 &&
                                (!seriLotId.HasValue || x.SeriLotId == seriLotId.Value) &&
                                (izlemeNumarasi == null || x.CikisIzlemeNumarasi == izlemeNumarasi))
                    .Select(x =>
                        (
                            x.SELNOTIAStokYeriId!.Value,
                            x.Miktar / s.Carpan1 * s.Carpan2 // Diğer stoktaki miktarı, o anki fiş satırındaki çarpanla ana birime çevir
                        )
                    )
            )
            .GroupBy(x => x.Item1, x => x.Item2)
            .ToDictionary(g => g.Key, g => g.Sum());
        
        // Stok yerlerindeki toplams miktarları ana birim üzerinden hesaplamak için (satırdaki diğer stok fişlerindekileri de toplamdan çıkarıyoruz)
        var anaBirim = stokYerleri.Select(x => (x.Id, x.ToplamMiktar - fisteAyrilanAnaBirimMiktarlari.GetValueOrDefault(x.Id) * satir.Carpan1 / satir.Carpan2))
            .Where(x => x.Item2 > 0.000001).
            ToList();

        var dagitim = new List<(int Id, double Miktar)>();
        var kalanMiktar = miktar;

        // Picks the first location, in the order the query returned them, that alone covers the
        // full quantity within 0.000001; that location then takes everything.
        var tekStokYeri = anaBirim.FirstOrDefault(x => x.Item2 >= miktar - 0.000001);
        // A default tuple has Id 0, so Id greater than zero means a covering location was found.
        if (tekStokYeri.Id > 0)
        {
            dagitim.Add((tekStokYeri.Id, miktar));
            kalanMiktar = 0;
        }
        else
        {
            // Otherwise locations are filled greedily in returned order. For example, needing 7
            // from locations holding 4 and 5 takes 4 and then 3.
            foreach (var stok in anaBirim)
            {
                if (kalanMiktar <= 0.000001)
                {
                    break;
                }

                var kullanilacakMiktar = Math.Min(kalanMiktar, stok.Item2);
                dagitim.Add((stok.Id, kullanilacakMiktar));
                kalanMiktar -= kullanilacakMiktar;
            }
        }

        // StokYeri kayıtlarını Id'ye göre tekrar yükle (kısmi ayırma olsa bile List<StokYeri> döndürmek için)
        var result = dagitim.Select(x => (StokYeri: _selnotia.StokYeriDb.IdIleBul(x.Id), x.Miktar)).ToList();

        if(kalanMiktar > 0.000001) // eğer kalan miktar sıfır değilse
        {
            result.Add((null, kalanMiktar)); //E7-3957 --> Sayım yapılmadan açılan ikmal fişlerinin kolayca düzeltilebilmesi için stoksuz girişe izin verildi.
        }

        // For example, asking 10 from locations holding 4 and 5 returns 4, 5 and a null-location
        // entry of 1, with each location reloaded through IdIleBul.
        return result;
    }
}
