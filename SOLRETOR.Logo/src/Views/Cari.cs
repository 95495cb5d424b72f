/*
 * Holds one record as settable properties with no logic, using enums from the Models namespace for
 * Aktif and Tur. None of the strings has an initializer, so each stays null until set, and Bakiye
 * is a double.
 */
using SOLRETOR.Logo.Models;
namespace SOLRETOR.Logo.Views;

public class Cari
{
    public int Id { get; set; }
    public ACTIVE Aktif { get; set; }
    public CLCARD_CARDTYPE Tur { get; set; }
    public string Kod { get; set; }
    public string Unvan { get; set; }
    public string Unvan2 { get; set; }
    public string OzelKod { get; set; }
    public string OzelKod2 { get; set; }
    public string OzelKod3 { get; set; }
    public string OzelKod4 { get; set; }
    public string OzelKod5 { get; set; }
    public string IlgiliEMailAdresi { get; set; }
    public double Bakiye { get; set; }
    public int EXTACCESSFLAGS { get; set; }
    public string Sehir { get; set; }
    public string Ulke { get; set; }
}
