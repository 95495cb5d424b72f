/*
 * External data query mode: Orijinal (0, the default), product-based (1) or material-based (2).
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public enum HariciVeriSorguModu : short
    {
        Orijinal = 0,
        UrunBazli = 1,
        MalzemeBazli = 2
    }
}
