/*
 * Sort field choices numbered implicitly in declaration order, from Id = 0 through GrupKodu = 16,
 * so reordering members changes every later value.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.Logo.Filters
{
    public enum MalzemeSiralamaAlani
    {
        Id,
        Kod,
        Aciklama,
        Aciklama2,
        Aciklama3,
        Tur,
        Izleme,
        AnaBirim,
        FiiliStokMiktari,
        AmbarFiiliStokMiktari,
        OzelKod,
        OzelKod2,
        OzelKod3,
        OzelKod4,
        OzelKod5,
        Varyantli,
        GrupKodu
    }
}
