/*
 * Wraps a whole SatinAlmaIadeFisi as the request's only field.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

public class SatinAlmaIadeFisiGoruntuleDegistirIstek
{
    public SatinAlmaIadeFisi Fis { get; set; }
}
