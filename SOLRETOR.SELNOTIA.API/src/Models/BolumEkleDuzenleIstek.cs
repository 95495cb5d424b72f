/*
 * Request body with a required Ad, an optional UstBolumId and AmbarNo, an AmbarAdi that defaults
 * to empty, and Enlem/Boylam decimals.
 */
using System.Text.Json.Serialization;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

public class BolumEkleDuzenleIstek
{
    public required string Ad { get; set; }
    public int? UstBolumId { get; set; }
    public short? AmbarNo { get; set; }
    public string AmbarAdi { get; set; } = string.Empty;
    public decimal Enlem { get; set; }
    public decimal Boylam { get; set; }
}
