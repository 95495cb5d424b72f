/*
 * Holds one record as settable properties with no logic, using enums from the Models namespace for
 * Aktif, Tur and Izleme. Of its strings only Aciklama2, Aciklama3 and IlkBarkod get an empty
 * default; Kod, Aciklama, AnaBirim, GrupKodu and the OzelKod fields stay null until set.
 */
using SOLRETOR.Logo.Models;
namespace SOLRETOR.Logo.Views;

public class Malzeme
{
    public int Id { get; set; }
    public ACTIVE Aktif { get; set; }
    public ITEMS_CARDTYPE Tur { get; set; }
    public string Kod { get; set; }
    public string Aciklama { get; set; }
    public string Aciklama2 { get; set; }
    public string Aciklama3 { get; set; }
    public ITEMS_TRACKTYPE Izleme { get; set; }
    public bool StokYeriTakibi { get; set; }
    public int BirimSetiId { get; set; }
    public int AnaBirimId { get; set; }
    public string AnaBirim { get; set; }
    /// <summary>
    /// FiiliStokMiktari, GercekStokMiktari and AmbarFiiliStokMiktari are separate doubles with no
    /// relation enforced among them.
    /// </summary>
    public double FiiliStokMiktari { get; set; }
    public double GercekStokMiktari { get; set; }
    public double AmbarFiiliStokMiktari { get; set; }
    public string OzelKod { get; set; }
    public string OzelKod2 { get; set; }
    public string OzelKod3 { get; set; }
    public string OzelKod4 { get; set; }
    public string OzelKod5 { get; set; }
    public string GrupKodu { get; set; }
    public bool Varyantli { get; set; }
    public string IlkBarkod { get; set; }

    public Malzeme()
    {
        Aciklama2 = string.Empty;
        Aciklama3 = string.Empty;
        IlkBarkod = string.Empty;
    }
}
