/*
 * Names a SatinAlmaIadeFisi, the MalzemeIdleri, a Miktar that validation requires to be at least
 * 1, and an optional SatirTuru; the list has no initializer.
 */
using System.ComponentModel.DataAnnotations;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

public class SatinAlmaIadeFisiGoruntuleSatirCikarIstek
{
    public SatinAlmaIadeFisi Fis { get; set; }
    public List<int> MalzemeIdleri { get; set; }

    [Range(1, int.MaxValue)]
    public int Miktar { get; set; }

    public SatinAlmaIadeFisSatiriTuru? SatirTuru { get; set; }
}
