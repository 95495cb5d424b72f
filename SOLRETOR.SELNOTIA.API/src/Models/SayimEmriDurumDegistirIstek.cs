/*
 * Carries one SayimEmriDurum value in Durum.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

public class SayimEmriDurumDegistirIstek
{
    public SayimEmriDurum Durum { get; set; }
}
