/*
 * A flat copy of one stock location feature. StokYeriRaporuProvider.SatirOlustur fills these in
 * ascending SiraNo order and attaches them to the location row's Ozellikler.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.StokYeriRaporu;

/// <summary>
/// Stok Yeri Raporu için özellik satırı
/// </summary>
public class StokYeriRaporuOzellikRM
{
    public int Id { get; set; }
    public int StokYeriId { get; set; }
    public short SiraNo { get; set; }
    public required string Aciklama { get; set; }
    public StokYeriOzellikTuru Tur { get; set; }
    public required string Birim { get; set; }
    public required string Deger { get; set; }
    public bool Aktif { get; set; }
}
