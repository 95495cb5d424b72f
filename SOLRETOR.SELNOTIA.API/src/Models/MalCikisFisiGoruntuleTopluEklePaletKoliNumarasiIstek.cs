/*
 * Request body that lists SatirIndeksleri of a MalCikisFisi, together with a PaletKoliAtamaTuru
 * and optional KoliId and PaletId.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;

namespace SOLRETOR.SELNOTIA.API.Models;

public class MalCikisFisiGoruntuleTopluEklePaletKoliNumarasiIstek
{
    public MalCikisFisi Fis { get; set; }

    public List<int> SatirIndeksleri { get; set; }

    public PaletKoliAtamaTuru PaletKoliAtamaTuru { get; set; }

    public int? KoliId { get; set; }

    public int? PaletId { get; set; }
}
