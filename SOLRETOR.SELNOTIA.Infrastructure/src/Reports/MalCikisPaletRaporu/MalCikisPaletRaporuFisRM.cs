/*
 * Report model for one voucher header row. Every string member is required, so an object
 * initializer must set each one, while the id, date, short, double, bool and DovizTuru members may
 * keep their defaults.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using System;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.MalCikisPaletRaporu;

public class MalCikisPaletRaporuFisRM
{
    public int FisId { get; set; }
    public required string FisNo { get; set; }
    public DateTime FisTarihi { get; set; }
    public required string BelgeNo { get; set; }
    public required string Aciklama { get; set; }
    public required string SevkiyatPlaniKodu { get; set; }

    /// <summary>
    /// Nullable, unlike FisId, so a header may carry no CariId while CariKod and CariUnvan still
    /// have to be set.
    /// </summary>
    public int? CariId { get; set; }
    public required string CariKod { get; set; }
    public required string CariUnvan { get; set; }
    public required string SevkiyatAdresiKod { get; set; }
    public required string SevkiyatAdresiAciklama { get; set; }

    public required string SurucuAdSoyad { get; set; }
    public required string Plaka { get; set; }
    public required string DorseNo { get; set; }
    public required string TasiyiciKodu { get; set; }

    public short AmbarNo { get; set; }
    public required string AmbarAdi { get; set; }
    public short IsyeriNo { get; set; }
    public required string IsyeriAdi { get; set; }

    public double BrutTutar { get; set; }
    public double ToplamIndirim { get; set; }
    public double ToplamKdv { get; set; }
    public double NetTutar { get; set; }
    public DovizTuru DovizTuru { get; set; }
    public double DovizKuru { get; set; }
    public bool KdvDahil { get; set; }
}
