/*
 * Holds one row as settable properties, typing GirisFisTuru as STFICHE_TRCODE and SeriLotTuru as
 * SERILOTN_SLTYPE. The constructor gives the code, description and Birim strings an empty default,
 * so they are not null unless a caller assigns null; ids and amounts default to 0.
 */
using System;
using SOLRETOR.Logo.Models;
namespace SOLRETOR.Logo.Views;

public class SeriLotGirisHareketi
{
    public int Id { get; set; }
    public int GirisFisId { get; set; }
    public STFICHE_TRCODE GirisFisTuru { get; set; }
    public string GirisFisNo { get; set; }
    public DateTime GirisFisTarihi { get; set; }
    public int GirisFisSatiriId { get; set; }
    public short AmbarNo { get; set; }
    public SERILOTN_SLTYPE SeriLotTuru { get; set; }
    public int SeriLotId { get; set; }
    public string SeriLotKodu { get; set; }
    public string SeriLotAciklamasi { get; set; }
    public int VaryantId { get; set; }
    public int StokYeriId { get; set; }
    public string StokYeriKodu { get; set; }
    public string StokYeriAciklamasi { get; set; }
    public int TedarikciId { get; set; }
    public string TedarikciKodu { get; set; }
    public string TedarikciUnvani { get; set; }
    /// <summary>
    /// SonKullanmaTarihi is a non-nullable DateTime, so an unset value is DateTime.MinValue rather
    /// than null.
    /// </summary>
    public DateTime SonKullanmaTarihi { get; set; }
    public int BirimId { get; set; }
    public string Birim { get; set; }
    /// <summary>
    /// The two AnaBirim amounts and Miktar and KalanMiktar are stored separately; nothing keeps
    /// them consistent with each other or with BirimId.
    /// </summary>
    public double AnaBirimMiktari { get; set; }
    public double AnaBirimKalanMiktari { get; set; }
    public double Miktar { get; set; }
    public double KalanMiktar { get; set; }
    public double Maliyet { get; set; }

    /// <summary>
    /// Sets only the eight strings below; GirisFisTarihi and SonKullanmaTarihi remain
    /// DateTime.MinValue.
    /// </summary>
    public SeriLotGirisHareketi()
    {
        GirisFisNo = string.Empty;

        SeriLotKodu = string.Empty;
        SeriLotAciklamasi = string.Empty;

        StokYeriKodu = string.Empty;
        StokYeriAciklamasi = string.Empty;

        TedarikciKodu = string.Empty;
        TedarikciUnvani = string.Empty;

        Birim = string.Empty;
    }
}
