/*
 * Request body that carries a SevkiyatPlaniFisi and a list of integer material ids.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.API.Models
{
    public class SevkiyatPlaniFisiGoruntuleSatirEkleIstek
    {
        public SevkiyatPlaniFisi Fis { get; set; }

        /// <summary>
        /// No validation attribute is set here, so the list may arrive null or empty.
        /// </summary>
        public List<int> MalzemeIdleri { get; set; }
    }
}
