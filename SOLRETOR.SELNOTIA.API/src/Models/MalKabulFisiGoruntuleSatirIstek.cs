/*
 * Points at one row of a MalKabulFisi through SatirIndeks.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

public class MalKabulFisiGoruntuleSatirIstek
{
    public MalKabulFisi Fis { get; set; }
    public int SatirIndeks { get; set; }
}
