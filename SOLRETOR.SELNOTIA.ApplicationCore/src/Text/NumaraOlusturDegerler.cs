/*
 * Holds the inputs of a number build: a material code, two dates and a list of per-day last
 * numbers. The constructor sets the code to empty and the list to an empty list, so neither starts
 * as null.
 */
using System;
using System.Collections.Generic;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Text;

public class NumaraOlusturDegerler
{
    public string MalzemeKodu { get; set; }

    public DateTime Tarih { get; set; }

    public DateTime FisTarihi { get; set; }

    public List<SeriLotSablonGunlukSonNumara> GunlukSonNumaralar { get; set; }

    public NumaraOlusturDegerler()
    {
        MalzemeKodu = string.Empty;
        GunlukSonNumaralar = [];
    }
}
