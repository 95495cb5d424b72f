/*
 * Holds one imported spreadsheet row as string cells keyed by the ToString name of an enum member;
 * Deger turns missing or blank cells into null and trims the rest, while Tanimli reports any
 * present key.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.DTO;

public class ExcelIceAktarSatirDto
{
    public int SatirNo { get; set; }
    public Dictionary<string, string> Degerler { get; set; }
    public ExcelIceAktarSatirDto() => Degerler = new Dictionary<string, string>(StringComparer.Ordinal);

    public string? Deger(Enum alan)
    {
        return !Degerler.TryGetValue(alan.ToString(), out var deger) || string.IsNullOrWhiteSpace(deger)
            ? null
            : deger.Trim();
    }

    public bool Tanimli(Enum alan) => Degerler.ContainsKey(alan.ToString());
}
