/*
 * Generic request that pairs a DepoTransferFisi and a SatirIndeks with a Deger whose type TDeger
 * each caller chooses.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

public class DepoTransferFisiGoruntuleSatirDegistirIstek<TDeger>
{
    public DepoTransferFisi Fis { get; set; }

    public int SatirIndeks { get; set; }

    public TDeger Deger { get; set; }
}
