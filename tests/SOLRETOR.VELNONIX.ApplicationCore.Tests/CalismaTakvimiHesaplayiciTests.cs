/*
 * Tests CalismaTakvimiHesaplayici against one small calendar that counts from the Monday Pzt, so
 * each expected value is an hour offset from that day. The tests cover net working time with and
 * without break deduction, an overnight shift reaching into the next morning, and holidays and
 * closed weekdays that a special shift overrides. They also cover station and operator filters,
 * spreading a duration over free ranges, and splitting ranges at special-shift borders.
 */
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Utils;

namespace SOLRETOR.VELNONIX.ApplicationCore.Tests;

public class CalismaTakvimiHesaplayiciTests
{
    // 2024-01-01 is a Monday.
    private static readonly DateTime Pzt = new DateTime(2024, 1, 1);

    private static TimeSpan S(double saat) => TimeSpan.FromHours(saat);

    // Day shift 08:00-17:00 with a 12:00-13:00 break.
    private static CalismaTakvimiTanimi Takvim(int? istasyonId = null)
    {
        // Gross shift length is 17 − 8 = 9 hours; the one-hour lunch range below is what separates
        // the 8 and 9 hour results.
        var vardiya = new GenelVardiya { Id = 1, Ad = "Gündüz", Baslangic = S(8), Bitis = S(17) };
        vardiya.CalismaAraliklari.Add(new GenelVardiyaCalismaAraligi
        {
            CalismaAraligi = new CalismaAraligi { Ad = "Öğle", Baslangic = S(12), Bitis = S(13), Aktif = true }
        });
        // Without a station id the shift has no station list; the filter test shows a
        // station-bound shift counts only for its own station.
        if (istasyonId.HasValue)
            vardiya.Istasyonlar.Add(new GenelVardiyaIstasyon { IstasyonId = istasyonId.Value });
        var tanim = new CalismaTakvimiTanimi();
        tanim.GenelVardiyalar.Add(vardiya);
        return tanim;
    }

    /// <summary>
    /// Pzt to Pzt+1 is exactly Monday: 9 gross hours, minus the 12–13 break when MolalariDus is
    /// set, gives 8.
    /// </summary>
    [Theory]
    [InlineData(true, 8)]
    [InlineData(false, 9)]
    public void Net_time_of_a_day_deducts_breaks_only_when_asked(bool molalariDus, double saat)
    {
        var tanim = Takvim();
        tanim.MolalariDus = molalariDus;

        Assert.Equal(S(saat), CalismaTakvimiHesaplayici.NetCalismaSuresiHesapla(tanim, Pzt, Pzt.AddDays(1)));
    }

    [Fact]
    public void Overnight_shift_of_the_previous_day_counts_in_the_morning()
    {
        var tanim = new CalismaTakvimiTanimi();
        // The end (06:00) is earlier than the start (22:00), so the shift wraps past midnight; it
        // has no break list.
        tanim.GenelVardiyalar.Add(new GenelVardiya { Baslangic = S(22), Bitis = S(6) });

        // The window is Tuesday 00:00–12:00, so Tuesday's own 22:00 start lies outside it and only
        // Monday's tail 00:00–06:00 is expected.
        var araliklar = CalismaTakvimiHesaplayici.MusaitAraliklariHesapla(tanim, Pzt.AddDays(1), Pzt.AddDays(1).AddHours(12));

        var aralik = Assert.Single(araliklar);
        Assert.Equal((Pzt.AddDays(1), Pzt.AddDays(1).AddHours(6)), (aralik.Baslangic, aralik.Bitis));
    }

    [Fact]
    public void Holiday_and_closed_weekday_remove_shift_hours_unless_a_special_shift_falls_that_day()
    {
        var tanim = Takvim();
        tanim.MolalariDus = false;
        tanim.Tatiller.Add(new ResmiTatil(Pzt, "Yılbaşı"));
        tanim.HaftalikTakvim.Add(new CalismaTakvimiGunu { Gun = Gun.Sali, CalisilirMi = false });

        Assert.Equal(TimeSpan.Zero, CalismaTakvimiHesaplayici.NetCalismaSuresiHesapla(tanim, Pzt, Pzt.AddDays(2)));

        // A special shift on both days: on Monday the holiday is then ignored and the shifts merge
        // (08-17 plus 16-20 = 12h); on the closed Tuesday only the special shift counts (4h).
        tanim.OzelVardiyalar.Add(new OzelVardiya
        {
            Id = 5, Aciklama = "Ek", BaslangicTarihi = Pzt, BitisTarihi = Pzt.AddDays(1), BaslangicSaati = S(16), BitisSaati = S(20)
        });
        Assert.Equal(S(16), CalismaTakvimiHesaplayici.NetCalismaSuresiHesapla(tanim, Pzt, Pzt.AddDays(2)));
    }

    [Fact]
    public void Station_and_operator_filters_pick_shifts_and_leave()
    {
        var tanim = Takvim(istasyonId: 1);
        // This leave lies wholly inside working time and clear of the break, so all 2 hours come
        // off operator 7's time: 8 − 2 = 6.
        tanim.OperatorIzinleri.Add(new OperatorIzinAraligi { OperatorNo = 7, Baslangic = Pzt.AddHours(8), Bitis = Pzt.AddHours(10) });

        // The only shift is bound to station 1, so station 2 gets no working time at all.
        Assert.Equal(TimeSpan.Zero, CalismaTakvimiHesaplayici.NetCalismaSuresiHesapla(tanim, Pzt, Pzt.AddDays(1), istasyonId: 2));
        Assert.Equal(S(8), CalismaTakvimiHesaplayici.NetCalismaSuresiHesapla(tanim, Pzt, Pzt.AddDays(1), istasyonId: 1));
        Assert.Equal(S(6), CalismaTakvimiHesaplayici.NetCalismaSuresiHesapla(tanim, Pzt, Pzt.AddDays(1), istasyonId: 1, operatorNo: 7));
    }

    [Fact]
    public void Duration_is_spread_over_available_ranges_across_the_break_and_into_the_next_day()
    {
        // Starting Monday 10:00 with 10 hours: 2 hours run to the break, 4 run from 13:00 to
        // 17:00, and the remaining 4 continue Tuesday 08:00–12:00.
        var parcalar = CalismaTakvimiHesaplayici.SureyiAraliklaraDagit(Takvim(), Pzt.AddHours(10), S(10));

        Assert.Equal(new[]
        {
            (Pzt.AddHours(10), Pzt.AddHours(12)),
            (Pzt.AddHours(13), Pzt.AddHours(17)),
            (Pzt.AddDays(1).AddHours(8), Pzt.AddDays(1).AddHours(12))
        }, parcalar.Select(x => (x.Baslangic, x.Bitis)));
        // The parts' durations must add up exactly to the requested 10 hours, with nothing lost at
        // the break or the day change.
        Assert.Equal(S(10), parcalar.Aggregate(TimeSpan.Zero, (t, x) => t + x.Sure));
    }

    [Fact]
    public void Preview_parts_are_split_and_labelled_at_special_shift_borders()
    {
        var ozel = new OzelVardiya
        {
            Id = 5, Aciklama = "Ek", BaslangicTarihi = Pzt, BitisTarihi = Pzt, BaslangicSaati = S(12), BitisSaati = S(14)
        };
        var araliklar = new List<ZamanAraligi> { new ZamanAraligi(Pzt.AddHours(8), Pzt.AddHours(17)) };

        // The 08–17 range is cut at the special shift's 12:00 and 14:00 into numbered parts
        // starting at 1; only the overlapping part is typed TurVardiya and carries the special
        // shift's Id.
        var parcalar = CalismaTakvimiHesaplayici.OzelVardiyaSinirlarindanBol(araliklar, new List<OzelVardiya> { ozel });

        Assert.Equal(new[]
        {
            (1, 8, 12, CalismaTakvimiHesaplayici.TurCalismaZamani, (int?)null),
            (2, 12, 14, CalismaTakvimiHesaplayici.TurVardiya, 5),
            (3, 14, 17, CalismaTakvimiHesaplayici.TurCalismaZamani, null)
        }, parcalar.Select(x => (x.ParcaNo, x.Baslangic.Hour, x.Bitis.Hour, x.Tur, x.OzelVardiyaId)));
        // Same-instance check: the overlapping special shift itself is returned, not an equal
        // object.
        Assert.Same(ozel, CalismaTakvimiHesaplayici.CakisanOzelVardiyayiBul(new List<OzelVardiya> { ozel }, araliklar[0]));
    }
}
