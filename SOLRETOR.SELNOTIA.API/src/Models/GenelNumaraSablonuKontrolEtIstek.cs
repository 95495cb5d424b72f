/*
 * Request that wraps a single GenelNumaraSablonu in Sablon.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

public class GenelNumaraSablonuKontrolEtIstek
{
    public GenelNumaraSablonu Sablon { get; set; }
}
