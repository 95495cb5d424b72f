/*
 * Material read from a barcode, with optional variant, unit, lot, ERP and SELNOTIA location ids,
 * tracking number and smart-barcode result; Miktar defaults to 1.0 when not set.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Text.Barcode;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Views;

public class BarkodMalzemesi
{
    public int MalzemeId { get; set; }

    public int? VaryantId { get; set; }

    public int? BirimId { get; set; }

    public int? SeriLotId { get; set; }

    public int? ERPStokYeriId { get; set; }

    public int? SELNOTIAStokYeriId { get; set; }

    public string? IzlemeNumarasi { get; set; } 

    public double Miktar { get; set; } = 1.0;

    public AkilliBarkodOkuSonuc? AkilliBarkod { get; set; }
}
