/*
 * One smart-barcode field value held as text, tagged with its template field data type.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Views;

public class MalzemeAramaAkilliBarkodAlanDegeri
{
    public BarkodSablonAlaniVeriTuru VeriTuru { get; set; }

    public string Deger { get; set; } = string.Empty;
}
