/*
 * Holds one subgroup of a shipment plan slip in the form the order report uses, with its own
 * material lines in Satirlar. SevkiyatPlaniSiparisRaporuProvider builds one for each subgroup by
 * copying every field from the slip subgroup. It then places the group under the order entry that
 * shares its SiparisERPId.
 */
using System.Collections.Generic;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.SevkiyatPlaniSiparisRaporu;

/// <summary>
/// Sipariş grubu
/// </summary>
public class SevkiyatPlaniSiparisRaporuGrupRM
{
    // Kimlik
    public int Id { get; set; } = 0;
    public int FisId { get; set; } = 0;

    // Durum
    public int SiparisERPId { get; set; } = 0;
    /// <summary>
    /// Required strings must be set in every object initializer. The provider sets each of them
    /// from the subgroup, so any new required member needs a matching assignment there.
    /// </summary>
    public required string SiparisNo { get; set; }
    public required string BelgeNo { get; set; }
    public bool KdvDahil { get; set; } = false;

    // Tutarlar
    public DovizTuruGenel DovizTuruGenel { get; set; }
    /// <summary>
    /// The three currency fields and the amounts below are copied unchanged from the subgroup, and
    /// nothing here recomputes them from the lines.
    /// </summary>
    public DovizTuruSatirlar DovizTuruSatirlar { get; set; }
    public DovizTuru DovizTuru { get; set; }
    public double DovizKuru { get; set; } = 0;
    public double BrutTutar { get; set; } = 0;
    public double ToplamEkIndirim { get; set; } = 0;
    public double BrutTutarDoviz { get; set; } = 0;
    public double ToplamIndirimDoviz { get; set; } = 0;
    public double ToplamKdvDoviz { get; set; } = 0;
    public double NetTutarDoviz { get; set; } = 0;
    public double ToplamTutar { get; set; } = 0;
    public double ToplamIndirim { get; set; } = 0;
    public double ToplamKdv { get; set; } = 0;
    public double NetTutar { get; set; } = 0;

    // Cari
    public required string OzelKod { get; set; }
    public int CariId { get; set; } = 0;
    public required string CariKod { get; set; }
    public required string CariUnvan { get; set; }

    // Sevkiyat Hesabı
    public int? SevkiyatHesabiId { get; set; } = null;
    public required string SevkiyatHesabiKod { get; set; }
    public required string SevkiyatHesabiUnvan { get; set; }

    // Sevkiyat Adresi
    public int? SevkiyatAdresiId { get; set; } = null;
    public required string SevkiyatAdresiKod { get; set; }
    public required string SevkiyatAdresiAciklama { get; set; }

    // Açıklamalar
    public required string GenelAciklama1 { get; set; }
    public required string GenelAciklama2 { get; set; }
    public required string GenelAciklama3 { get; set; }
    public required string GenelAciklama4 { get; set; }
    public required string GenelAciklama5 { get; set; }
    public required string GenelAciklama6 { get; set; }

    // Ödeme Tahsilat Planı
    public int? OdemeTahsilatPlaniId { get; set; } = null;
    public required string OdemeTahsilatPlaniKodu { get; set; }

    // Grup
    public required string TicariIslemGrubuKodu { get; set; }

    // Satış Elemanı
    public int? SatisElemaniId { get; set; } = null;
    public required string SatisElemaniKodu { get; set; }

    // Satır
    public List<SevkiyatPlaniSiparisRaporuSatirRM> Satirlar { get; set; }

    /// <summary>
    /// Satirlar starts empty, so a new group never has a null line list. The provider then assigns
    /// its own filtered list of material lines.
    /// </summary>
    public SevkiyatPlaniSiparisRaporuGrupRM()
    {
        Satirlar = [];
    }
}
