/*
 * Wraps a whole MalKabulFisi as the request's only field.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

public class MalKabulFisiGoruntuleDegistirIstek
{
    public MalKabulFisi Fis { get; set; }
}
