/*
 * A flat report row for one stock location, built by StokYeriRaporuProvider.SatirOlustur. Section
 * names there fall back to empty strings, and the feature list arrives sorted by SiraNo.
 */
using System.Collections.Generic;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.StokYeriRaporu;

public class StokYeriRaporuRM
{
    public int Id { get; set; }

    // ERP & Nakil
    public required string ERPVeritabani { get; set; }
    public short FirmaNo { get; set; }

    // Temel
    public int SiraNo { get; set; }
    public required string Kod { get; set; }
    public required string Aciklama { get; set; }

    // ERP Stok Yeri
    public int? StokYeriERPId { get; set; }
    public required string StokYeriERPKod { get; set; }
    public required string StokYeriERPAciklama { get; set; }
    public short AmbarNo { get; set; }
    public required string AmbarAdi { get; set; }

    // Durum
    public bool Aktif { get; set; }

    // Konum
    public decimal Enlem { get; set; }
    public decimal Boylam { get; set; }

    // Organizasyon
    public int? BolumId { get; set; }
    public required string BolumAdi { get; set; }

    // Organizasyon
    public int? UstBolumId { get; set; }
    public required string UstBolumAdi { get; set; }

    // Özellikler
    public List<StokYeriRaporuOzellikRM> Ozellikler { get; set; } 

    /// <summary>
    /// A new instance starts with an empty feature list, and SatirOlustur replaces it with its
    /// sorted copy of the location's features.
    /// </summary>
    public StokYeriRaporuRM()
    {
        Ozellikler = new List<StokYeriRaporuOzellikRM>();
    }
}
