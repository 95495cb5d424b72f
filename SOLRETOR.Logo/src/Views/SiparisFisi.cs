/*
 * Settable properties only: Tur and OnayBilgisi are ORFICHE_TRCODE and ORFICHE_STATUS enums, Tarih
 * is non-nullable, and NetTutar is a double. OlusturanKullanici exists only here, not on
 * SiparisFisSatiri.
 */
using System;
using SOLRETOR.Logo.Models;
namespace SOLRETOR.Logo.Views;

public class SiparisFisi
{
    public int Id { get; set; }
    public ORFICHE_TRCODE Tur { get; set; }
    public ORFICHE_STATUS OnayBilgisi { get; set; }
    public string FisNo { get; set; }
    public DateTime Tarih { get; set; }
    public int Zaman { get; set; }
    public string BelgeNo { get; set; }
    public string OzelKod { get; set; }
    public int CariId { get; set; }
    public string CariKod { get; set; }
    public string CariUnvan { get; set; }
    public int SevkiyatAdresiId { get; set; }
    public string SevkiyatAdresiKod { get; set; }
    public string SevkiyatAdresiAciklama { get; set; }
    public string Il { get; set; }
    public string Ilce { get; set; }
    public string MusteriSiparisNo { get; set; }
    public string ProjeKodu { get; set; }
    public string ProjeAciklamasi { get; set; }
    /// <summary>
    /// SatisElemaniKodu and SatisElemaniAciklamasi are spelled differently from SatisElemaniKod and
    /// SatisElemaniAciklama on SiparisFisSatiri, so mapping by name does not pair them.
    /// </summary>
    public string SatisElemaniKodu { get; set; }
    public string SatisElemaniAciklamasi { get; set; }
    public string OlusturanKullanici { get; set; }
    public double NetTutar { get; set; }
}
