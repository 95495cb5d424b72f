/*
 * Holds an optional SatinAlmaIadeFisi and an optional SatirIndeks, both nullable.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

public class SatinAlmaIadeFisiGoruntuleSatirIslemCevap
{
    public SatinAlmaIadeFisi? Fis { get; set; }
    public int? SatirIndeks { get; set; }
}
