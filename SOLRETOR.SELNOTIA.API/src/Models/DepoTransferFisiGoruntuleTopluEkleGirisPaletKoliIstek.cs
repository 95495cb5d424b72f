/*
 * Request body that lists SatirIndeksleri of a DepoTransferFisi, together with a
 * PaletKoliAtamaTuru and optional GirisKoliId and GirisPaletId.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;

namespace SOLRETOR.SELNOTIA.API.Models;

public class DepoTransferFisiGoruntuleTopluEkleGirisPaletKoliIstek
{
    public DepoTransferFisi Fis { get; set; }

    public List<int> SatirIndeksleri { get; set; }

    public PaletKoliAtamaTuru PaletKoliAtamaTuru { get; set; }

    public int? GirisKoliId { get; set; }

    public int? GirisPaletId { get; set; }
}
