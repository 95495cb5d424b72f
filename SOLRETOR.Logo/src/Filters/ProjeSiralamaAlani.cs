/*
 * Sort field choices, implicitly numbered from Id = 0 through Aciklama = 2.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.Logo.Filters
{
    public enum ProjeSiralamaAlani
    {
        Id,
        Kod,
        Aciklama
    }
}
