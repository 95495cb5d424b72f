namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;
/// <summary>
/// Mal Kabul Fiş satırı türü
/// </summary>
public enum MalKabulFisSatiriTuru : short
{
    Malzeme = 0,
    Promosyon = 1,
    Indirim = 2,
}
