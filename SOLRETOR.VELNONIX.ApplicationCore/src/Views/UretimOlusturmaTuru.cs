/*
 * How a production is being created: new, edit, copy, from a recipe or from a quote.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public enum UretimOlusturmaTuru : short
    {
        UretimYeni = 0,
        UretimDegistir = 1,
        UretimKopyala = 2,
        Recete = 3,
        Teklif = 4
    }
}
