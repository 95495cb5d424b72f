/*
 * Wraps a whole SatisIadeFisi as the request's only field.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

public class SatisIadeFisiGoruntuleDegistirIstek
{
    public SatisIadeFisi Fis { get; set; }
}
