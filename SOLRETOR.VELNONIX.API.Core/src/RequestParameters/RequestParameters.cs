/*
 * Two filter classes whose members are all nullable, so any member left unset stays null, and
 * OperasyonDurumGuncelle, which carries optional Gerekce texts plus OperatorReferanslari and
 * KullaniciId marked [Required].
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.API.Core.RequestParameters;

public class LOGOCariParametre
{
    public int? Id { get; set; }
    public string? Kod { get; set; }   
    public string? Aciklama { get; set; }
    public string? OzelKod { get; set; }
    public string? OzelKod2 { get; set; }
    public string? OzelKod3 { get; set; }
    public string? OzelKod4 { get; set; }
    public string? OzelKod5 { get; set; }
    public bool? SadeceUretimEmriOlanlar { get; set; }
}

public class OperasyonDurumGuncelle
{
    public string? Gerekce { get; set; }
    public string? GerekceDeger { get; set; }
    /// <summary>
    /// Set to null!, so the array stays null unless it is assigned.
    /// </summary>
    [Required]
    public int[] OperatorReferanslari { get; set; } = null!;
    [Required]
    public int KullaniciId { get; set; }
}

public class SOLRETORSiparisParametre
{
    public int? Id { get; set; }
    public string? CariKodu { get; set; }
    /// <summary>
    /// Declared as a string rather than a date, so nothing here checks its format.
    /// </summary>
    public string? ProjeTarihi { get; set; }
    public string? ProjeNo { get; set; }
    public string? ProjeKodu { get; set; }
    public string? SiparisNumarasi { get; set; }
    public string? BelgeNo { get; set; }
    public string? OzelKod { get; set; }
    public string? OzelKod2 { get; set; }
    public string? OzelKod3 { get; set; }
    public string? Ulke { get; set; }
    public bool? SadeceAktifUretimEmriOlanlar { get; set; }
}
