/*
 * Report model filled by the converters: header values for the box or pallet, the slip it came
 * from and its customer, plus lists of slips, materials and units. Required string members must be
 * set when an instance is created. The constructor starts the three lists empty so builders can
 * add to them without null checks.
 */
namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.KoliPaletRaporu;

public class KoliPaletRaporuRM
{
    public KoliPaletTuru Tur { get; set; }
    public required string TurAdi { get; set; }
    public int Id { get; set; }
    public required string Numara { get; set; }
    public bool Kapandi { get; set; }
    public DateTime OlusturmaTarihi { get; set; }
    public int? CariId { get; set; }
    public required string CariKod { get; set; }
    public required string CariUnvan { get; set; }
    public KoliPaletRaporuModul Modul { get; set; }
    public required string ModulAdi { get; set; }
    public required string ERPVeritabani { get; set; }
    public short FirmaNo { get; set; }
    public short DonemNo { get; set; }
    public int FisId { get; set; }
    public required string FisNo { get; set; }
    public DateTime FisTarihi { get; set; }
    public int ToplamMalzemeSayisi { get; set; }
    /// <summary>
    /// Comma-separated order numbers; for preparation and loading slips, SatirlariEkle overwrites
    /// this with the distinct non-empty numbers of the kept lines.
    /// </summary>
    public required string SiparisNumaralari { get; set; }
    public List<KoliPaletRaporuFisRM> Fisler { get; set; }
    public List<KoliPaletRaporuMalzemeRM> Malzemeler { get; set; }
    public List<KoliPaletRaporuBirimRM> Birimler { get; set; }

    public KoliPaletRaporuRM()
    {
        this.Fisler = [];
        this.Malzemeler = [];
        this.Birimler = [];
    }
}
