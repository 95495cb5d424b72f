/*
 * Flat read model with integer ids, the UretimFisTur value Tur, two dates, a double SiparisMiktari
 * and thirteen string properties; TerminTarihi is the only nullable member.
 */
using SOLRETOR.VELNONIX.API.Core.Entity;

namespace SOLRETOR.VELNONIX.API.Core.Models;

public class YalinUretimFisleriViewModel
{
    public int FisId { get; set; }
    public UretimFisTur Tur { get; set; }
    public DateTime SiparisTarihi { get; set; }
    public string BelgeNo { get; set; }
    public string CariKod { get; set; }
    public string CariUnvan { get; set; }
    public int SiparisId { get; set; }
    public int SiparisSatirId { get; set; }
    public string SiparisNo { get; set; }
    public DateTime? TerminTarihi { get; set; }
    public string MusteriSiparisNo { get; set; }
    public string DokumanIzlemeNo { get; set; }
    public string Aciklama1 { get; set; }
    public string Aciklama2 { get; set; }
    public string Aciklama3 { get; set; }
    public string Aciklama4 { get; set; }
    public string Aciklama5 { get; set; }
    public string Aciklama6 { get; set; }
    public double SiparisMiktari { get; set; }
    public string SatirAciklamasi { get; set; }

    /// <summary>
    /// Sets all 13 non-nullable strings to string.Empty, so a new instance exposes no null strings
    /// even for fields nobody assigns.
    /// </summary>
    public YalinUretimFisleriViewModel()
    {
        BelgeNo = string.Empty;
        CariKod = string.Empty;
        CariUnvan = string.Empty;
        SiparisNo = string.Empty;
        MusteriSiparisNo = string.Empty;
        DokumanIzlemeNo = string.Empty;
        Aciklama1 = string.Empty;
        Aciklama2 = string.Empty;
        Aciklama3 = string.Empty;
        Aciklama4 = string.Empty;
        Aciklama5 = string.Empty;
        Aciklama6 = string.Empty;
        SatirAciklamasi = string.Empty;
    }
}
