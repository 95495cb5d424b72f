/*
 * Request that pairs a DepoTransferFisi with a single SatirIndeks.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

public class DepoTransferFisiGoruntuleSatirIstek
{
    public DepoTransferFisi Fis { get; set; }

    public int SatirIndeks { get; set; }
}
