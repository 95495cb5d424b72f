/*
 * Names a MalKabulFisi, the MalzemeIdleri, a Miktar that validation requires to be at least 1, and
 * an optional SatirTuru.
 */
using System.ComponentModel.DataAnnotations;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

public class MalKabulFisiGoruntuleSatirCikarIstek
{
    public MalKabulFisi Fis { get; set; }
    public List<int> MalzemeIdleri { get; set; }

    [Range(1, int.MaxValue)]
    public int Miktar { get; set; }

    public MalKabulFisSatiriTuru? SatirTuru { get; set; }
}
