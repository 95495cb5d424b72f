/*
 * Top-level record of the SevkiyatPlaniMalzemeRaporu report. It carries header fields: ERP
 * database, FirmaNo and DonemNo, the status enums, dates and the plan code. It also holds the
 * Surucu, Plaka and Tasiyici data, the two IstiapHaddi values, the workplace and warehouse, up to
 * ten optional KareBarkod strings, and a Malzemeler list. All required strings must come from the
 * object initializer.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.SevkiyatPlaniMalzemeRaporu;

public class SevkiyatPlaniMalzemeRaporuRM
{
    public int Id { get; set; }
    public required string ERPVeritabani { get; set; }
    public short FirmaNo { get; set; }
    public short DonemNo { get; set; }
    public SevkiyatPlaniFisiDurumu Durum { get; set; }
    public SevkiyatPlaniFisiCikisFisDurumu CikisDurumu { get; set; }
    public bool MalCikisFisleriOlusturuldu { get; set; }
    public DateTime FisTarihi { get; set; }
    public required string SevkiyatPlaniKodu { get; set; }
    public required string Aciklama { get; set; }
    /// <summary>
    /// TamamlayanId and TamamlamaTarihi are nullable and stay null until something sets them.
    /// </summary>
    public int? TamamlayanId { get; set; }
    public DateTime? TamamlamaTarihi { get; set; }

    public int? SurucuId { get; set; }
    public required string SurucuTCNo { get; set; }
    public required string SurucuAd { get; set; }
    public required string SurucuSoyad { get; set; }
    public required string Plaka { get; set; }
    public required string DorseNo { get; set; }

    public int? TasiyiciId { get; set; }
    public required string TasiyiciKodu { get; set; }

    public double AracIstiapHaddiTon { get; set; }
    public double AracIstiapHaddiM3 { get; set; }

    public short IsyeriNo { get; set; }
    public required string IsyeriAdi { get; set; }

    public short AmbarNo { get; set; }
    public required string AmbarAdi { get; set; }

    /// <summary>
    /// The ten KareBarkod slots are separate properties rather than a list, so any filling or
    /// reading code must name each one; null marks an unused slot.
    /// </summary>
    public string? KareBarkod1 { get; set; }
    public string? KareBarkod2 { get; set; }
    public string? KareBarkod3 { get; set; }
    public string? KareBarkod4 { get; set; }
    public string? KareBarkod5 { get; set; }
    public string? KareBarkod6 { get; set; }
    public string? KareBarkod7 { get; set; }
    public string? KareBarkod8 { get; set; }
    public string? KareBarkod9 { get; set; }
    public string? KareBarkod10 { get; set; }

    public List<SevkiyatPlaniMalzemeRaporuMalzemeRM> Malzemeler { get; set; }

    /// <summary>
    /// Only Malzemeler is created here, as an empty list.
    /// </summary>
    public SevkiyatPlaniMalzemeRaporuRM()
    {
        Malzemeler = new();
    }
}
