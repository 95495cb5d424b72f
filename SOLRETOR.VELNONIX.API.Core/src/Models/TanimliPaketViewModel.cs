/*
 * Package entry with material and package identity, a barcode, integer material and piece counts,
 * a double KontrolMiktari and a KontrolEdildiMi flag.
 */
using SOLRETOR.VELNONIX.API.Core.Entity;

namespace SOLRETOR.VELNONIX.API.Core.Models;

public class TanimliPaketViewModel
{
    public int Id { get; set; }
    public int MalzemeId { get; set; }
    public string MalzemeKod { get; set; } = null!;
    public string MalzemeAciklama { get; set; } = null!;
    public int PaketId { get; set; }
    public string Paket { get; set; } = null!;
    public string Barkod { get; set; } = null!;
    public string PaketBirimi { get; set; } = null!;
    public int MalzemeMiktari { get; set; }
    public int ParcaMiktari { get; set; }
    public double KontrolMiktari { get; set; }
    public bool KontrolEdildiMi { get; set; }
    /// <summary>
    /// Set to null!, so the list stays null until assigned, unlike KontrolFormViewModel's lists.
    /// </summary>
    public List<TanimliPaketIcerik> Icerikler { get; set; } = null!;
}
