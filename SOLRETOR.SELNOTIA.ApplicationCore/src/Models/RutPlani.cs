using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;

/// <summary>
/// Route plan of an ERP database and company: a code, the region it covers, the weekday and the
/// salesperson it is run by, and the customer stops in visiting order.
/// </summary>
public class RutPlani : KayitBilgisi
{
    public int Id { get; set; }
    [Required, MaxLength(50)] public string ERPVeritabani { get; set; }
    public short FirmaNo { get; set; }

    [Required(AllowEmptyStrings = true), MaxLength(25)] public string PlanKodu { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(51)] public string PlanAciklamasi { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(201)] public string GenelAciklama { get; set; }

    //Bölge
    public int? UlkeId { get; set; }
    public int? IlId { get; set; }
    public int? IlceId { get; set; }

    //Ziyaret günü, boşsa her gün
    public DayOfWeek? HaftaninGunu { get; set; }

    //Satış elemanı
    public int? SatisElemaniId { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(25)] public string SatisElemaniKod { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(51)] public string SatisElemaniAciklama { get; set; }

    public Ulke Ulke { get; set; }
    public Il Il { get; set; }
    public Ilce Ilce { get; set; }

    //Lokasyonlar, SiraNo sırasıyla ziyaret edilir
    public List<RutPlaniLokasyon> Lokasyonlar { get; set; }

    public RutPlani()
    {
        ERPVeritabani = null;
        PlanKodu = string.Empty;
        PlanAciklamasi = string.Empty;
        GenelAciklama = string.Empty;
        SatisElemaniKod = string.Empty;
        SatisElemaniAciklama = string.Empty;
        Ulke = null;
        Il = null;
        Ilce = null;
        Lokasyonlar = [];
    }
}
