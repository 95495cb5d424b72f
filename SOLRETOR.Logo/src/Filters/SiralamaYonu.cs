/*
 * Sort direction values, with Artan = 0 and Azalan = 1 set explicitly.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.Logo.Filters
{
    public enum SiralamaYonu
    {
        Artan = 0,
        Azalan = 1
    }
}
