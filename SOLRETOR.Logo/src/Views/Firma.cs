/*
 * Donemler has no initializer, so it is null until assigned and must be set before items are
 * added.
 */
using System.Collections.Generic;
namespace SOLRETOR.Logo.Views;

public class Firma
{
    public int Id { get; set; }
    public short Numara { get; set; }
    public string Ad { get; set; }
    public string Baslik { get; set; }
    public List<Donem> Donemler { get; set; }
}
