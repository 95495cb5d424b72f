/*
 * Describes one group under a cari in the SevkiyatPlaniCariRaporu report. It pairs the group's
 * header fields with its Satirlar rows: order and document numbers, currency settings, amounts
 * with and without the Doviz suffix, GenelAciklama texts, and plan, trade-group and salesperson
 * codes. Every string property is required, so an object initializer must supply each one. The
 * class only stores values and computes nothing from them.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.SevkiyatPlaniCariRaporu;
public class SevkiyatPlaniCariRaporuGrupRM
{
    public int Id { get; set; }
    public int FisId { get; set; }
    public int SiparisERPId { get; set; }
    public required string SiparisNo { get; set; }
    public required string BelgeNo { get; set; }
    public bool KdvDahil { get; set; }
    /// <summary>
    /// DovizTuruGenel, DovizTuruSatirlar and DovizTuru are held as separate values, and none is
    /// derived from another here.
    /// </summary>
    public DovizTuruGenel DovizTuruGenel { get; set; }
    public DovizTuruSatirlar DovizTuruSatirlar { get; set; }
    public DovizTuru DovizTuru { get; set; }
    public double DovizKuru { get; set; }
    public double BrutTutar { get; set; }
    public double ToplamEkIndirim { get; set; }
    public double BrutTutarDoviz { get; set; }
    public double ToplamIndirimDoviz { get; set; }
    public double ToplamKdvDoviz { get; set; }
    public double NetTutarDoviz { get; set; }

    /// <summary>
    /// These local totals sit beside the Doviz totals above; this class does no conversion between
    /// them through DovizKuru.
    /// </summary>
    public double ToplamTutar { get; set; }
    public double ToplamIndirim { get; set; }
    public double ToplamKdv { get; set; }
    public double NetTutar { get; set; }

    public required string OzelKod { get; set; }

    /// <summary>
    /// The cari and shipment fields repeat those on SevkiyatPlaniCariRaporuCariRM, and nothing in
    /// this class keeps the two copies in step.
    /// </summary>
    public int CariId { get; set; }
    public required string CariKod { get; set; }
    public required string CariUnvan { get; set; }

    public int? SevkiyatHesabiId { get; set; }
    public required string SevkiyatHesabiKod { get; set; }
    public required string SevkiyatHesabiUnvan { get; set; }

    public int? SevkiyatAdresiId { get; set; }
    public required string SevkiyatAdresiKod { get; set; }
    public required string SevkiyatAdresiAciklama { get; set; }

    public required string GenelAciklama1 { get; set; }
    public required string GenelAciklama2 { get; set; }
    public required string GenelAciklama3 { get; set; }
    public required string GenelAciklama4 { get; set; }
    public required string GenelAciklama5 { get; set; }
    public required string GenelAciklama6 { get; set; }

    public int? OdemeTahsilatPlaniId { get; set; }
    public required string OdemeTahsilatPlaniKodu { get; set; }

    public required string TicariIslemGrubuKodu { get; set; }

    public int? SatisElemaniId { get; set; }
    public required string SatisElemaniKodu { get; set; }

    public List<SevkiyatPlaniCariRaporuSatirRM> Satirlar { get; set; }

    /// <summary>
    /// Satirlar starts empty, so a group with no rows can be looped over without a null check.
    /// </summary>
    public SevkiyatPlaniCariRaporuGrupRM()
    {
        Satirlar = new();
    }
}
