/*
 * Request that pairs a MalCikisHazirlikFisi with one int named SatirIndeksi, unlike the
 * SatirIndeks used by similar requests.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

public class MalCikisHazirlikFisiGoruntuleSatirSilMalCikisFisiIstek
{
    public MalCikisHazirlikFisi Fis { get; set; }

    public int SatirIndeksi { get; set; }
}
