/*
 * Holds two classes. DepoTransferFisiGoruntuleUretimSarfEkleMalzeme holds MalzemeId, UretimSarfId,
 * BirimId and Miktar for one entry, and DepoTransferFisiGoruntuleUretimSarfEkleIstek carries a
 * Fis, a list of those entries and a flag.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

public class DepoTransferFisiGoruntuleUretimSarfEkleMalzeme
{
    public int MalzemeId { get; set; }

    public int UretimSarfId { get;set; }

    public int BirimId { get; set; }

    public double Miktar { get; set; }
}

public class DepoTransferFisiGoruntuleUretimSarfEkleIstek
{
    /// <summary>
    /// Because of the required modifier, any object initializer must set both Fis and Malzemeler or
    /// the code will not compile.
    /// </summary>
    public required DepoTransferFisi Fis { get; set; }

    public required List<DepoTransferFisiGoruntuleUretimSarfEkleMalzeme> Malzemeler { get; set; }

    public bool YeniSatirOlustur { get; set; }
}
