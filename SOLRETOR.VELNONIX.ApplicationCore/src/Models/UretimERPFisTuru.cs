/*
 * ERP production slip types 1–8. The three UretimSevk variants (6–8) match the plain entry,
 * consumption and scrap slips (3, 1 and 2).
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    /// <summary>
    /// Logo Object: LG_XXX_UFICHE::UFICHETYPE
    /// </summary>
    public enum UretimERPFisTuru : short
    {
        SarfFisi = 1,
        FireFisi = 2,
        UretimdenGirisFisi = 3,
        MuhasebeFisi = 4,
        AmbarFisi = 5,
        UretimdenGirisFisiUretimSevk = 6,
        SarfFisiUretimSevk = 7,
        FireFisiUretimSevk = 8
    }
}
