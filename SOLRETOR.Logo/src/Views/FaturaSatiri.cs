/*
 * Flattens header and line values into one row, so fields that also appear on Fatura, such as
 * FisNo, Tarih, Zaman, BelgeNo and CariKod, sit beside line values such as SatirNo, Miktar and
 * BirimFiyat. There is no logic, and every Id property is a non-nullable int, so an unset one
 * reads 0.
 */
using System;
using SOLRETOR.Logo.Models;
namespace SOLRETOR.Logo.Views;

public class FaturaSatiri
{
    public int Id { get; set; }
    public int SiparisSatiriId { get; set; }
    public int SiparisId { get; set; }
    public int FisId { get; set; }
    /// <summary>
    /// FisTuru, SatirTuru, FisAltSatiri and DovizTuru are enums from the Models namespace; an unset
    /// one holds the value 0.
    /// </summary>
    public INVOICE_TRCODE FisTuru { get; set; }
    public string FisNo { get; set; }
    public DateTime Tarih { get; set; }
    public int Zaman { get; set; }
    public string BelgeNo { get; set; }
    public string OzelKod { get; set; }
    public int CariId { get; set; }
    public string CariKod { get; set; }
    public string CariUnvan { get; set; }
    public int ProjeId { get; set; }
    public string ProjeKodu { get; set; }
    public string ProjeAciklamasi { get; set; }
    public int MasrafMerkeziId { get; set; }
    public string MasrafMerkeziKodu { get; set; }
    public string MasrafMerkeziAciklamasi { get; set; }
    public int MuhasebeHesabiId { get; set; }
    public string MuhasebeHesabiKodu { get; set; }
    public double NetTutar { get; set; }
    public STLINE_LINETYPE SatirTuru { get; set; }
    public STLINE_GLOBTRANS FisAltSatiri { get; set; }
    public int StokId { get; set; }
    public string Kod { get; set; }
    public string Aciklama { get; set; }
    public string Aciklama2 { get; set; }
    public string Aciklama3 { get; set; }
    public string MalzemeMarkaKodu { get; set; }
    public int VaryantId { get; set; }
    public string VaryantKodu { get; set; }
    public string VaryantAciklamasi { get; set; }
    public short SatirNo { get; set; }
    public int BirimId { get; set; }
    public string Birim { get; set; }
    /// <summary>
    /// Carpan1 and Carpan2 are stored without checks; the conversions that use such a pair live in
    /// MalzemeBirimCarpani, whose methods refuse a zero divisor.
    /// </summary>
    public double Carpan1 { get; set; }
    public double Carpan2 { get; set; }
    public int AnaBirimId { get; set; }
    public string AnaBirim { get; set; }
    /// <summary>
    /// Miktar, Yuzde, BirimFiyat, ToplamTutar and the Kdv amounts are independent doubles; nothing
    /// here recomputes one from another.
    /// </summary>
    public double Miktar { get; set; }
    public double Yuzde { get; set; }
    public double BirimFiyat { get; set; }
    public double ToplamTutar { get; set; }
    public CURTYPE DovizTuru { get; set; }
    public double DovizKuru { get; set; }
    public double IndirimTutari { get; set; }
    public double KdvOrani { get; set; }
    public double KdvMatrahi { get; set; }
    public double KdvTutari { get; set; }
    /// <summary>
    /// AmbarNo is a short, the same type as MalzemeAmbarStokMiktari.AmbarNo.
    /// </summary>
    public short AmbarNo { get; set; }
    public string SatirAciklamasi { get; set; }
    public string HareketOzelKodu { get; set; }
    public string HareketOzelKodu2 { get; set; }
    public int SatisElemaniId { get; set; }
    public string SatisElemaniKod { get; set; }
    public string SatisElemaniAciklama { get; set; }
}
