/*
 * Holds the report for one pallet, filled by the converters: the pallet header, the source ids,
 * Fisler for the source fis and Malzemeler for the lines on the pallet. The constructor starts
 * both lists empty, so the converters can Add to them directly.
 */
namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.MalCikisPaletRaporu;

public class MalCikisPaletRaporuRM
{
    public int PaletId { get; set; }

    public required string PaletNumarasi { get; set; }

    public bool Kapandi { get; set; }

    public DateTime OlusturmaTarihi { get; set; }

    /// <summary>
    /// This is not computed here. Converters set it after filling Malzemeler, and it stays 0 until
    /// then.
    /// </summary>
    public double ToplamMiktar { get; set; }

    public int ToplamMalzemeSayisi { get; set; }

    public MalCikisPaletRaporuModul Modul { get; set; }

    public required string ModulAdi { get; set; }

    public required string ERPVeritabani { get; set; }

    public short FirmaNo { get; set; }

    public short DonemNo { get; set; }

    public int? MalCikisFisiId { get; set; }

    public int? MalCikisHazirlikFisiId { get; set; }

    public int? MalCikisYuklemeFisiId { get; set; }

    public List<MalCikisPaletRaporuFisRM> Fisler { get; set; }

    public List<MalCikisPaletRaporuMalzemeRM> Malzemeler { get; set; }

    public MalCikisPaletRaporuRM()
    {
        Fisler = new List<MalCikisPaletRaporuFisRM>();

        Malzemeler = new List<MalCikisPaletRaporuMalzemeRM>();
    }
}
