/*
 * Plain settable properties: Numara and FirmaNumarasi are short, both dates are non-nullable
 * DateTime, and Aktif is a bool.
 */
using System;
namespace SOLRETOR.Logo.Views;

public class Donem
{
    public int Id { get; set; }
    public short Numara { get; set; }
    public short FirmaNumarasi { get; set; }
    public DateTime BaslangicTarihi { get; set; }
    public DateTime BitisTarihi { get; set; }
    public bool Aktif { get; set; }
}
