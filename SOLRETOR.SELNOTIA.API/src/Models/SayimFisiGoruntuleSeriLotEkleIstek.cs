/*
 * Plain request model pairing a SayimFisi with two indexes and SeriLot ids.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using System.Collections.Generic;

namespace SOLRETOR.SELNOTIA.API.Models;

public class SayimFisiGoruntuleSeriLotEkleIstek
{
    public SayimFisi Fis { get; set; }

    public int SatirIndeks { get; set; }
    public int SeriLotSatirIndeks { get; set; }
    /// <summary>
    /// Starts null; no list is created unless the caller assigns one.
    /// </summary>
    public List<int> SeriLotIdleri { get; set; }
}
