/*
 * Report model for one material line. All required strings must be set at creation, and each line
 * owns its own SeriLotlar list of MalCikisPaletRaporuSeriLotRM entries.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using System.Collections.Generic;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.MalCikisPaletRaporu;

public class MalCikisPaletRaporuMalzemeRM
{
    public int SiraNo { get; set; }

    public int MalzemeId { get; set; }
    public required string MalzemeKodu { get; set; }
    public required string MalzemeAciklama { get; set; }
    public required string MalzemeAciklama2 { get; set; }
    public required string MalzemeAciklama3 { get; set; }

    public int BirimSetiId { get; set; }
    public int BirimId { get; set; }
    public required string BirimKodu { get; set; }
    public double Carpan1 { get; set; }
    public double Carpan2 { get; set; }

    public double Miktar { get; set; }
    public bool Varyantli { get; set; }
    /// <summary>
    /// May be null even though VaryantKodu is required and must be set in every case.
    /// </summary>
    public int? VaryantId { get; set; }
    public required string VaryantKodu { get; set; }

    public MalzemeIzlemeTuru IzlemeTuru { get; set; }
    public bool StokYeriTakibi { get; set; }
    public short AmbarNo { get; set; }
    public required string AmbarAdi { get; set; }

    /// <summary>
    /// Starts as an empty list, so entries can be added without a null check.
    /// </summary>
    public List<MalCikisPaletRaporuSeriLotRM> SeriLotlar { get; set; } = [];
}
