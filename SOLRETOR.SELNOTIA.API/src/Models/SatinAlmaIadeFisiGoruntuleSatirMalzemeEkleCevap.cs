/*
 * Holds an optional SatinAlmaIadeFisi and SatirIndeks, the same shape as
 * SatinAlmaIadeFisiGoruntuleSatirIslemCevap.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

public class SatinAlmaIadeFisiGoruntuleSatirMalzemeEkleCevap
{
    public SatinAlmaIadeFisi? Fis { get; set; }
    public int? SatirIndeks { get; set; }
}
