/*
 * Request body that pairs a SevkiyatPlaniFisi with one value whose type the caller picks through
 * TDeger.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.API.Models
{
    public class SevkiyatPlaniFisiGoruntuleDegistirIstek<TDeger>
    {
        public SevkiyatPlaniFisi Fis { get; set; }

        public TDeger Deger { get; set; }
    }
}
