/*
 * Describes one column by name, type name and flags, and derives from those flags whether a value
 * may be written to it and whether one must be supplied.
 */
using System;
namespace SOLRETOR.Logo.Views;

public class EkAlanKolonu
{
    public string Ad { get; set; }
    public string VeriTuru { get; set; }
    public int Uzunluk { get; set; }
    public bool BosOlabilir { get; set; }
    public bool Kimlik { get; set; }
    public bool Hesaplanan { get; set; }
    public bool VarsayilanVar { get; set; }

    /// <summary>
    /// Ad and VeriTuru start empty rather than null, so an unset VeriTuru passes both type-name
    /// checks and counts as writable.
    /// </summary>
    public EkAlanKolonu()
    {
        Ad = string.Empty;
        VeriTuru = string.Empty;
    }

    /// <summary>
    /// True only when Kimlik and Hesaplanan are both false and VeriTuru is neither "timestamp" nor
    /// "rowversion", compared ignoring case, so "RowVersion" is excluded too.
    /// </summary>
    public bool YazilabilirMi =>
        Kimlik == false
        && Hesaplanan == false
        && string.Equals(VeriTuru, "timestamp", StringComparison.OrdinalIgnoreCase) == false
        && string.Equals(VeriTuru, "rowversion", StringComparison.OrdinalIgnoreCase) == false;

    /// <summary>
    /// Requires a writable column that allows no null and has no default; a non-nullable column
    /// whose VeriTuru is "timestamp" is still not required, because YazilabilirMi is false.
    /// </summary>
    public bool ZorunluMu => YazilabilirMi && BosOlabilir == false && VarsayilanVar == false;
}
