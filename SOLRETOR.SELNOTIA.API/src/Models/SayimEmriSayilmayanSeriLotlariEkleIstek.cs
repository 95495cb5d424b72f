/*
 * Carries a SatirIdleri list that starts empty rather than null.
 */
namespace SOLRETOR.SELNOTIA.API.Models;

public class SayimEmriSayilmayanSeriLotlariEkleIstek
{
    public List<int> SatirIdleri { get; set; } = [];
}
