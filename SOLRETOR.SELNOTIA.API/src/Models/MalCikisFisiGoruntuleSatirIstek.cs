/*
 * Request that pairs a MalCikisFisi with a single SatirIndeks.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

public class MalCikisFisiGoruntuleSatirIstek
{
    public MalCikisFisi Fis { get; set; }

    public int SatirIndeks { get; set; }
}
