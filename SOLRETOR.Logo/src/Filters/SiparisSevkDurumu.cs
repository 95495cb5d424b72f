/*
 * Short-backed filter with two labelled values, 0 and 1; SevkEdilmedi also holds 0, so it compares
 * equal to SevkHareketiOlmayan.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.Logo.Filters
{
    public enum SiparisSevkDurumu : short
    {
        [Display(Name = "Sevk Hareketi Olmayanlar")]
        SevkHareketiOlmayan = 0,

        [Display(Name = "Sevk Hareketi Olanlar")]
        SevkHareketiOlan = 1,
        // Other name used by the order filter.
        SevkEdilmedi = SevkHareketiOlmayan
    }
}
