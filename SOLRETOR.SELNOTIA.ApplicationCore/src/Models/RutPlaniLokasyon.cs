using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;

/// <summary>
/// One stop of a route plan: a customer, optionally one of its shipment addresses, with address
/// and coordinates taken from the ERP. SiraNo is the 1-based visiting order within the plan.
/// </summary>
public class RutPlaniLokasyon
{
    public int Id { get; set; }
    public int RutPlaniId { get; set; }
    public int SiraNo { get; set; }

    //Cari
    public int CariId { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(17)] public string CariKod { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(201)] public string CariUnvan { get; set; }

    //Sevkiyat adresi, boşsa carinin kendi adresi
    public int? SevkiyatAdresiId { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(25)] public string SevkiyatAdresiKod { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(51)] public string SevkiyatAdresiAciklama { get; set; }

    //Adres
    [Required(AllowEmptyStrings = true), MaxLength(201)] public string Adres1 { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(201)] public string Adres2 { get; set; }
    public int? UlkeId { get; set; }
    public int? IlId { get; set; }
    public int? IlceId { get; set; }

    //Koordinat, derece cinsinden
    [Column(TypeName = "decimal(18, 8)")] public decimal Enlem { get; set; }
    [Column(TypeName = "decimal(18, 8)")] public decimal Boylam { get; set; }

    public RutPlani RutPlani { get; set; }
    public Ulke Ulke { get; set; }
    public Il Il { get; set; }
    public Ilce Ilce { get; set; }

    public RutPlaniLokasyon()
    {
        CariKod = string.Empty;
        CariUnvan = string.Empty;
        SevkiyatAdresiKod = string.Empty;
        SevkiyatAdresiAciklama = string.Empty;
        Adres1 = string.Empty;
        Adres2 = string.Empty;
        RutPlani = null;
        Ulke = null;
        Il = null;
        Ilce = null;
    }
}
