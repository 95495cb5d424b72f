/*
 * Print design choice for production entry: etiket (0), koli1 (1) or koli2 (2).
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum UretimdenGirisYazdirmaTasarimTuru : short
    {
        etiket = 0,     //0
        koli1 = 1,      //1
        koli2 = 2       //2
    }
}
