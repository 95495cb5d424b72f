/*
 * Settable properties only: Aktif is an ACTIVE enum, Bakiye a double, Seviye a short, and
 * AltHesaplar an int rather than a collection.
 */
using SOLRETOR.Logo.Models;
namespace SOLRETOR.Logo.Views;

public class MuhasebeHesabi
{
    public int Id { get; set; }
    public ACTIVE Aktif { get; set; }
    public string Kod { get; set; }
    public string Unvan { get; set; }
    public string OzelKod { get; set; }
    public string OzelKod2 { get; set; }
    public string OzelKod3 { get; set; }
    public string OzelKod4 { get; set; }
    public string OzelKod5 { get; set; }
    public double Bakiye { get; set; }
    public short Seviye { get; set; }
    public int AltHesaplar { get; set; }
}
