/*
 * Holds an optional SatisIadeFisi and an optional SatirIndeks, both nullable.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

public class SatisIadeFisiGoruntuleSatirIslemCevap
{
    public SatisIadeFisi? Fis { get; set; }
    public int? SatirIndeks { get; set; }
}
