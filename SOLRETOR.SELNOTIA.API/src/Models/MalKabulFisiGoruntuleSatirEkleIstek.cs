/*
 * Names a MalKabulFisi, the MalzemeIdleri, a Miktar of at least 1, the YeniSatirOlustur flag and
 * an optional SatirTuru.
 */
using System.ComponentModel.DataAnnotations;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

public class MalKabulFisiGoruntuleSatirEkleIstek
{
    public MalKabulFisi Fis { get; set; }
    /// <summary>
    /// The null! only silences the nullable warning; the list stays null until it is assigned.
    /// </summary>
    public List<int> MalzemeIdleri { get; set; } = null!;

    [Range(1, int.MaxValue)]
    public int Miktar { get; set; }

    public bool YeniSatirOlustur { get; set; }
    public MalKabulFisSatiriTuru? SatirTuru { get; set; }
}
