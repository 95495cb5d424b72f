/*
 * A flat report row describing stock of one material at one workplace and warehouse. It can also
 * name the location, serial or lot, tracking number, box, pallet and variant, plus the quantity,
 * base unit and print date. Non-nullable text defaults to an empty string and numbers default to
 * zero. Optional references default to null, so a consumer can tell an unassigned location, lot,
 * box, pallet or variant from an empty value.
 */
using System;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.StokYonetimRaporu;

public class StokYonetimRaporuRM
{
    public short IsyeriNo { get; set; } = 0;
    public string IsyeriAdi { get; set; } = string.Empty;
    public short AmbarNo { get; set; } = 0;
    public string AmbarAdi { get; set; } = string.Empty;
    public int MalzemeId { get; set; } = 0;
    public string MalzemeKodu { get; set; } = string.Empty;
    public string MalzemeAciklamasi { get; set; } = string.Empty;
    public string MalzemeAciklamasi2 { get; set; } = string.Empty;
    public string MalzemeAciklamasi3 { get; set; } = string.Empty;
    public string UreticiKodu { get; set; } = string.Empty;
    public string Barkod { get; set; } = string.Empty;
    public int? BolumId { get; set; } = null;
    public string? BolumAdi { get; set; } = null;
    public string? UstBolumAdi { get; set; } = null;
    /// <summary>
    /// The SELNOTIA stock location fields and the ERP stock location fields below are held apart,
    /// and each set can be null on its own.
    /// </summary>
    public int? SELNOTIAStokYeriId { get; set; } = null;
    public string? SELNOTIAStokYeriKodu { get; set; } = null;
    public string? SELNOTIAStokYeriAciklamasi { get; set; } = null;
    public int? SELNOTIAStokYeriSiraNo { get; set; } = null;
    public int? ERPStokYeriId { get; set; } = null;
    public string? ERPStokYeriKodu { get; set; } = null;
    public string? ERPStokYeriAciklamasi { get; set; } = null;
    public int? SeriLotId { get; set; } = null;
    public short? SeriLotTuru { get; set; } = null;
    public string? SeriLotKodu { get; set; } = null;
    public string? IzlemeNumarasi { get; set; } = null;
    public int? KoliId { get; set; } = null;
    public string? KoliNumarasi { get; set; } = null;
    public int? PaletId { get; set; } = null;
    public string? PaletNumarasi { get; set; } = null;
    public int? VaryantId { get; set; } = null;
    public string? VaryantKodu { get; set; } = null;
    public string? VaryantAciklamasi { get; set; } = null;
    public int AnaBirimId { get; set; } = 0;
    public string AnaBirimKodu { get; set; } = string.Empty;
    public double Miktar { get; set; } = 0;
    public bool IzlenmeyenMiktar { get; set; } = false;
    public DateTime? BasimTarihi { get; set; } = null;
}
