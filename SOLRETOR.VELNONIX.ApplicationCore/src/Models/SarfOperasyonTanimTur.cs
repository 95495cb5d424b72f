/*
 * Whether a consumption-operation definition belongs to a production (1) or a recipe (2).
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum SarfOperasyonTanimTur : short
    {
        Uretim = 1,
        Recete = 2
    }
}
