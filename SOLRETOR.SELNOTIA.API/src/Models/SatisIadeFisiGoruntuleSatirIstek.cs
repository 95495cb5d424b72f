/*
 * Points at one row of a SatisIadeFisi by SatirIndeks.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

public class SatisIadeFisiGoruntuleSatirIstek
{
    public SatisIadeFisi Fis { get; set; }
    public int SatirIndeks { get; set; }
}
