/*
 * Flattens header and line values into one row as settable properties with no logic. Unlike the
 * other line types, Durum, SatirTuru and SatirDurumu are raw short values rather than enums, so
 * their codes have no names in this class.
 */
using System;
namespace SOLRETOR.Logo.Views;

public class TalepFisSatiri
{
    public int Id { get; set; }
    public int FisId { get; set; }
    public string FisNo { get; set; }
    public DateTime Tarih { get; set; }
    public int Zaman { get; set; }
    public string BelgeNo { get; set; }
    public string OzelKod { get; set; }
    public short Durum { get; set; }
    public int CariId { get; set; }
    public string CariKod { get; set; }
    public string CariUnvan { get; set; }
    public int ProjeId { get; set; }
    public string ProjeKodu { get; set; }
    public string ProjeAciklamasi { get; set; }
    public int MasrafMerkeziId { get; set; }
    public string MasrafMerkeziKodu { get; set; }
    public string MasrafMerkeziAciklamasi { get; set; }
    public short SatirTuru { get; set; }
    public int StokId { get; set; }
    public string Kod { get; set; }
    public string Aciklama { get; set; }
    public int VaryantId { get; set; }
    public string VaryantKodu { get; set; }
    public string VaryantAciklamasi { get; set; }
    public short SatirNo { get; set; }
    public int BirimId { get; set; }
    public string Birim { get; set; }
    public double Miktar { get; set; }
    /// <summary>
    /// KarsilananMiktar and IptalEdilenMiktar are stored beside Miktar; nothing here checks that
    /// they add up to it or stay within it.
    /// </summary>
    public double KarsilananMiktar { get; set; }
    public double IptalEdilenMiktar { get; set; }
    /// <summary>
    /// Carpan1 and Carpan2 form the same kind of pair as in MalzemeBirimCarpani, which holds the
    /// conversions.
    /// </summary>
    public double Carpan1 { get; set; }
    public double Carpan2 { get; set; }
    public short SatirDurumu { get; set; }
    public double BirimFiyat { get; set; }
    public string SatirAciklamasi { get; set; }
    /// <summary>
    /// There is only one HareketOzelKodu here, whereas SiparisFisSatiri and StokFisSatiri also have
    /// HareketOzelKodu2.
    /// </summary>
    public string HareketOzelKodu { get; set; }
}
