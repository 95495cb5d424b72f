/*
 * Holds a MalzemeId with its Kod, three Aciklama fields, BirimSetiId, BirimId and Birim, plus a
 * list of MalzemeAmbarStokMiktari entries in Ambarlar.
 */
using SOLRETOR.Logo.Views;

namespace SOLRETOR.SELNOTIA.API.Models;

public class MalzemeAmbarStoklariniBulCevap
{
    public int MalzemeId { get; set; }
    public string Kod { get; set; }
    public string Aciklama { get; set; }
    public string Aciklama2 { get; set; }
    public string Aciklama3 { get; set; }
    public int BirimSetiId { get; set; }
    public int BirimId { get; set; }
    public string Birim { get; set; }

    public List<MalzemeAmbarStokMiktari> Ambarlar { get; set; }

    /// <summary>
    /// Every string starts empty and Ambarlar starts as an empty collection, so a new instance
    /// holds no null string or list.
    /// </summary>
    public MalzemeAmbarStoklariniBulCevap()
    {
        Kod = string.Empty;
        Aciklama = string.Empty;
        Aciklama2 = string.Empty;
        Aciklama3 = string.Empty;
        Birim = string.Empty;
        Ambarlar = [];
    }
}
