/*
 * Runs MrpHesaplayici.Hesapla on a two-level recipe chain held in memory, once with stock deducted
 * from the line's warehouse and once without. Kaynak is the data source the calculator queries for
 * recipes by product, recipes by id, and stock per (material, warehouse).
 */
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Utils;

namespace SOLRETOR.VELNONIX.ApplicationCore.Tests;

public class MrpHesaplayiciTests
{
    private sealed class Kaynak : IMrpVeriKaynagi
    {
        public List<MrpRecetesi> Receteler = new();
        public Dictionary<(int, short), double> Stok = new();
        /// <summary>
        /// A recipe matches when any of its product lines, by-product included, names the material.
        /// </summary>
        public List<MrpRecetesi> MalzemeninReceteleri(int malzemeId) =>
            Receteler.Where(r => r.Mamuller.Any(m => m.MamulERPId == malzemeId)).ToList();
        public MrpRecetesi ReceteBul(int receteId) => Receteler.FirstOrDefault(r => r.ReceteId == receteId);
        /// <summary>
        /// A missing (material, warehouse) pair reads as stock 0, which is what the raw material C
        /// gets.
        /// </summary>
        public double KullanilabilirStok(int malzemeId, short ambarNo) => Stok.GetValueOrDefault((malzemeId, ambarNo));
    }

    /// <summary>
    /// Each recipe has a by-product line of 1 beside the main product line; the expected 8 B for
    /// 200 A (200 / 50 × 2) shows the main line's quantity sets the yield. The consumable's
    /// warehouse text starts with 3, the warehouse where B's stock is stored.
    /// </summary>
    private static MrpRecetesi Recete(int id, int mamulId, double mamulMiktar, int sarfId, double sarfMiktar) => new()
    {
        ReceteId = id,
        ReceteKodu = "R" + id,
        Mamuller = { new ReceteMamul { Tur = MamulTuru.EkMamul, MamulERPId = mamulId, Miktar = 1 },
                     new ReceteMamul { Tur = MamulTuru.Mamul, MamulERPId = mamulId, Miktar = mamulMiktar } },
        Sarflar = { new ReceteSarf { Id = id * 10, Tur = SarfTuru.Malzeme, SarfERPId = sarfId, SarfKodu = "M" + sarfId, Miktar = sarfMiktar, Ambar = "3, Ana" } }
    };

    /// <summary>
    /// With SatirAmbari: gross B 8, 3 from stock, net 5, so C is 5 × 5 = 25. With Yok: nothing
    /// comes from stock, net B is 8 and C is 40.
    /// </summary>
    [Theory]
    [InlineData(MrpStokDusmeTuru.SatirAmbari, 3, 5, 25)]
    [InlineData(MrpStokDusmeTuru.Yok, 0, 8, 40)]
    public void Needs_expand_the_net_quantity_of_semi_finished_lines(MrpStokDusmeTuru stokDusme, double stoktan, double netB, double brutC)
    {
        // 200 A from a recipe yielding 50 A for 2 B; B is made 1 from 5 C; 3 B lie in warehouse 3.
        var kaynak = new Kaynak { Receteler = { Recete(1, 100, 50, 200, 2), Recete(2, 200, 1, 300, 5) } };
        kaynak.Stok[(200, 3)] = 3;

        var sonuc = MrpHesaplayici.Hesapla(
            new[] { new MrpTalebiDTO { MalzemeId = 100, MalzemeKodu = "M100", Miktar = 200 } },
            new MrpHesaplamaAyarlariDTO { StokDusme = stokDusme }, kaynak);

        Assert.Empty(sonuc.Uyarilar);
        Assert.Equal(new[] { (1, 200, 8.0, stoktan, netB, true), (2, 300, brutC, 0.0, brutC, false) },
            sonuc.Satirlar.Select(x => (x.Kademe, x.MalzemeId, x.BrutMiktar, x.StoktanKarsilanan, x.NetMiktar, x.YariMamulMu)));
        // Row 0 (B) records recipe 2 as the recipe that produces it, which is why it is flagged as
        // semi-finished.
        Assert.Equal(2, sonuc.Satirlar[0].UretimReceteId);
    }
}
