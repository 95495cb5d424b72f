/*
 * Holds one stock row for a material in a warehouse: a SELNOTIA and an ERP stock location, serial
 * or lot, tracking number, box and pallet, each given as a nullable Id with a code that defaults
 * to empty, plus a quantity.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.DTO;

public class MalzemeAmbarStokDurumuSatiriDto
{
    public int? SELNOTIAStokYeriId { get; set; }
    public string SELNOTIAStokYeriKodu { get; set; }
    public string SELNOTIAStokYeriAciklamasi { get; set; }
    public int? ERPStokYeriId { get; set; }
    public string ERPStokYeriKodu { get; set; }
    public int? SeriLotId { get; set; }
    public string SeriLotKodu { get; set; }
    public string IzlemeNumarasi { get; set; }
    public int? KoliId { get; set; }
    public string KoliNumarasi { get; set; }
    public int? PaletId { get; set; }
    public string PaletNumarasi { get; set; }
    public double Miktar { get; set; }
    /// <summary>
    /// A flag here, while the member with the same name on MalzemeAmbarStokDurumuDto is a quantity.
    /// </summary>
    public bool IzlenmeyenMiktar { get; set; }

    public MalzemeAmbarStokDurumuSatiriDto()
    {
        SELNOTIAStokYeriKodu = string.Empty;
        SELNOTIAStokYeriAciklamasi = string.Empty;
        ERPStokYeriKodu = string.Empty;
        SeriLotKodu = string.Empty;
        IzlemeNumarasi = string.Empty;
        KoliNumarasi = string.Empty;
        PaletNumarasi = string.Empty;
    }
}
