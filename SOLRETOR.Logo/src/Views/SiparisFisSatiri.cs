/*
 * Flattens header and line values into one row, so fields also found on SiparisFisi, such as
 * FisNo, OnayBilgisi, CariKod and the Sevkiyat fields, sit beside line values and the
 * Malzeme-prefixed fields. There is no logic and nothing is initialized, so strings start null and
 * ids, amounts and enums start at 0.
 */
using System;
using SOLRETOR.Logo.Models;
namespace SOLRETOR.Logo.Views;

public class SiparisFisSatiri
{
    public int Id { get; set; }
    public int FisId { get; set; }
    public ORFICHE_TRCODE FisTuru { get; set; }
    public ORFICHE_STATUS OnayBilgisi { get; set; }
    public string FisNo { get; set; }
    public DateTime Tarih { get; set; }
    /// <summary>
    /// TerminTarihi is nullable while Tarih is not, so a row may carry no TerminTarihi at all.
    /// </summary>
    public DateTime? TerminTarihi { get; set; }
    public int Zaman { get; set; }
    public string BelgeNo { get; set; }
    public string OzelKod { get; set; }
    public int CariId { get; set; }
    public string CariKod { get; set; }
    public string CariUnvan { get; set; }
    public int SevkiyatAdresiId { get; set; }
    public string SevkiyatAdresiKod { get; set; }
    public string SevkiyatAdresiAciklama { get; set; }
    public int SevkiyatHesabiId { get; set; }
    public string SevkiyatHesabiKod { get; set; }
    public string SevkiyatHesabiUnvan { get; set; }
    public string Il { get; set; }
    public string Ilce { get; set; }
    public string MusteriSiparisNo { get; set; }
    public string DokumanIzlemeNo { get; set; }
    public string FisAciklamasi1 { get; set; }
    public string FisAciklamasi2 { get; set; }
    public string FisAciklamasi3 { get; set; }
    public string FisAciklamasi4 { get; set; }
    public string ProjeKodu { get; set; }
    public string ProjeAciklamasi { get; set; }
    public double NetTutar { get; set; }
    public ORFLINE_LINETYPE SatirTuru { get; set; }
    public int StokId { get; set; }
    public string MalzemeKodu { get; set; }
    public string MalzemeAciklamasi { get; set; }
    public string MalzemeAciklamasi2 { get; set; }
    public string MalzemeAciklamasi3 { get; set; }
    public string MalzemeMarkaKodu { get; set; }
    public string MalzemeGrupKodu { get; set; }
    public string MalzemeOzelKod { get; set; }
    public string MalzemeOzelKod2 { get; set; }
    public string MalzemeOzelKod3 { get; set; }
    public string MalzemeOzelKod4 { get; set; }
    public string MalzemeOzelKod5 { get; set; }
    public int VaryantId { get; set; }
    public string VaryantKodu { get; set; }
    public string VaryantAciklamasi { get; set; }
    public short SatirNo { get; set; }
    public int BirimId { get; set; }
    public string Birim { get; set; }
    /// <summary>
    /// Carpan1 and Carpan2 are kept as raw values; MalzemeBirimCarpani holds the conversions that
    /// use such a pair, each rejecting a zero divisor.
    /// </summary>
    public double Carpan1 { get; set; }
    public double Carpan2 { get; set; }
    public int AnaBirimId { get; set; }
    public string AnaBirim { get; set; }
    /// <summary>
    /// Miktar, SevkEdilenMiktar, BekleyenMiktar and RezervEdilenMiktar are independent doubles; no
    /// property derives one from the others.
    /// </summary>
    public double Miktar { get; set; }
    public double SevkEdilenMiktar { get; set; }
    public double BekleyenMiktar { get; set; }
    public double RezervEdilenMiktar { get; set; }
    /// <summary>
    /// Kapatildi, IptalEdildi and FisIptalEdildi are separate flags, so each can be set regardless
    /// of the others.
    /// </summary>
    public bool Kapatildi { get; set; }
    public bool IptalEdildi { get; set; }
    public bool FisIptalEdildi { get; set; }
    /// <summary>
    /// TalepFisSatiriId is a non-nullable int, the same type as TalepFisSatiri.Id; an unset value
    /// is 0.
    /// </summary>
    public int TalepFisSatiriId { get; set; }
    public double BirimFiyat { get; set; }
    public double ToplamTutar { get; set; }
    public CURTYPE DovizTuru { get; set; }
    public double DovizKuru { get; set; }
    public double IndirimTutari { get; set; }
    public double KdvOrani { get; set; }
    public double KdvMatrahi { get; set; }
    public double KdvTutari { get; set; }
    public short IsyeriNo { get; set; }
    public short AmbarNo { get; set; }
    public string SatirAciklamasi { get; set; }
    public string HareketOzelKodu { get; set; }
    public string HareketOzelKodu2 { get; set; }
    /// <summary>
    /// AmbarFiiliStokMiktari and AmbarGercekStokMiktari are plain doubles in this row; this class
    /// does not read them from MalzemeAmbarStokMiktari or any other source.
    /// </summary>
    public double AmbarFiiliStokMiktari { get; set; }
    public double AmbarGercekStokMiktari { get; set; }
    public int SatisElemaniId { get; set; }
    public string SatisElemaniKod { get; set; }
    public string SatisElemaniAciklama { get; set; }
}
