/*
 * Sort field choices, implicitly numbered from Id = 0 through AmbarNoVeKod = 4.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.Logo.Filters
{
    public enum LokasyonSiralamaAlani
    {
        Id,
        Kod,
        Aciklama,
        AmbarNo,
        AmbarNoVeKod
    }
}
