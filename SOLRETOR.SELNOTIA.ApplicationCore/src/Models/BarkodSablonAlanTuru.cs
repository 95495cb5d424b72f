/*
 * Defines barcode template field kinds and the data a field supplies; the data values are set out
 * of order and grouped by source.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;

public enum BarkodSablonAlanTuru : short
{
    OnceSonra,
    
    Indeks
}

/// <summary>
/// Explicit values keep each number unique across 0 to 18, for example MalzemeUreticiKodu 16 sits
/// among 0 to 3, so sorting by value does not follow declaration order.
/// </summary>
public enum BarkodSablonAlaniVeriTuru : short
{
    MalzemeKodu,
    MalzemeBarkodu,
    MalzemeBirimliBarkod,
    MalzemeSeriLot,
    MalzemeUreticiKodu = 16,

    BelgeNo = 4,
    FisAciklamasi,
    SatirAciklamasi,
    TekrarKontrolu,
    OzelKod,
    SiparisNo = 17,

    HareketOzelKodu = 9,
    HareketOzelKodu2,
    CikisIzlemeNumarasi,
    GirisIzlemeNumarasi,
    MalzemeIzlemeNumarasi = 18,

    Miktar = 13,
    OnceTarihKontrol,
    SonraTarihKontrol
}
