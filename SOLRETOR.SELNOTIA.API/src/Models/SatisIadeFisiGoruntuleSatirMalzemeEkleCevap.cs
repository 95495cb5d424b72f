/*
 * Holds an optional SatisIadeFisi and SatirIndeks, the same shape as
 * SatisIadeFisiGoruntuleSatirIslemCevap.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

public class SatisIadeFisiGoruntuleSatirMalzemeEkleCevap
{
    public SatisIadeFisi? Fis { get; set; }
    public int? SatirIndeks { get; set; }
}
