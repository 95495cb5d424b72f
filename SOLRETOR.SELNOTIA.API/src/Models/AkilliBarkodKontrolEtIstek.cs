/*
 * Request body carrying a barcode string and the BarkodSablonu to check it against.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

public class AkilliBarkodKontrolEtIstek
{
    public string Barkod { get; set; } = string.Empty;
    public BarkodSablonu Sablon { get; set; }
}
