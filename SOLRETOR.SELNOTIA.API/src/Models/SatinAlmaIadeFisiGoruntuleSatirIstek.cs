/*
 * Points at one row of a SatinAlmaIadeFisi by SatirIndeks.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

public class SatinAlmaIadeFisiGoruntuleSatirIstek
{
    public SatinAlmaIadeFisi Fis { get; set; }
    public int SatirIndeks { get; set; }
}
