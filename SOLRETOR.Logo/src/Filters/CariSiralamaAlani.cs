/*
 * Sort field choices, implicitly numbered from Id = 0 through Unvan2 = 3.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.Logo.Filters
{
    public enum CariSiralamaAlani
    {
        Id,
        Kod,
        Unvan,
        Unvan2
    }
}
