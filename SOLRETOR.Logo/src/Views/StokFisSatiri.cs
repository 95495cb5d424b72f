/*
 * Flattens header and line values into one row; the header fields match StokFisi, including the
 * nullable Fatura group. There is no logic and there are no initializers, so strings start null
 * and numbers start at 0.
 */
using System;
using SOLRETOR.Logo.Models;
namespace SOLRETOR.Logo.Views;

public class StokFisSatiri
{
    public int Id { get; set; }
    public int FisId { get; set; }
    public STFICHE_TRCODE FisTuru { get; set; }
    public string FisNo { get; set; }
    public DateTime Tarih { get; set; }
    public int Zaman { get; set; }
    public string BelgeNo { get; set; }
    public string OzelKod { get; set; }
    public int CariId { get; set; }
    public string CariKod { get; set; }
    public string CariUnvan { get; set; }
    public string ProjeKodu { get; set; }
    public string ProjeAciklamasi { get; set; }
    /// <summary>
    /// FaturaId, FaturaTarihi and FaturaZamani are nullable, so a row can hold null there, while
    /// FaturaNo and FaturaBelgeNo are strings that may also be null.
    /// </summary>
    public int? FaturaId { get; set; }
    public DateTime? FaturaTarihi { get; set; }
    public int? FaturaZamani { get; set; }
    public string FaturaNo { get; set; }
    public string FaturaBelgeNo { get; set; }
    public double NetTutar { get; set; }
    public STLINE_LINETYPE SatirTuru { get; set; }
    public int StokId { get; set; }
    public string MalzemeKodu { get; set; }
    public string MalzemeAciklamasi { get; set; }
    public string MalzemeAciklamasi2 { get; set; }
    public string MalzemeAciklamasi3 { get; set; }
    public short StokFisiSatirNo { get; set; }
    /// <summary>
    /// FaturaSatirNo is a non-nullable short, so unlike FaturaId it reads 0, not null, when unset.
    /// </summary>
    public short FaturaSatirNo { get; set; }
    public int BirimId { get; set; }
    public string Birim { get; set; }
    /// <summary>
    /// Carpan1 and Carpan2 have no conversion logic here; MalzemeBirimCarpani holds it.
    /// </summary>
    public double Carpan1 { get; set; }
    public double Carpan2 { get; set; }
    public int SiparisSatiriId { get; set; }
    /// <summary>
    /// Miktar, BirimFiyat, ToplamTutar and the Kdv doubles are independent; none is computed from
    /// another.
    /// </summary>
    public double Miktar { get; set; }
    public double BirimFiyat { get; set; }
    public double ToplamTutar { get; set; }
    public CURTYPE DovizTuru { get; set; }
    public double DovizKuru { get; set; }
    public double IndirimTutari { get; set; }
    public double KdvOrani { get; set; }
    public double KdvMatrahi { get; set; }
    public double KdvTutari { get; set; }
    public short AmbarNo { get; set; }
    public string SatirAciklamasi { get; set; }
    public string HareketOzelKodu { get; set; }
    public string HareketOzelKodu2 { get; set; }
}
