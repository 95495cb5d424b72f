/*
 * Plain mutable data holder with no logic: four double amounts, a short code, a double rate and a
 * DateTime, all set and read directly by callers.
 */
using System;
using System.Linq.Expressions;
using System.Net.Http.Headers;
using System.Dynamic;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    public class MalzemeSatirMaliyetBilgisi
    { 
        public double BirimMaliyet { get; set; }
        public double BirimMaliyetDoviz { get; set; }
        public double Maliyet { get; set; }
        public double MaliyetDoviz { get; set; }
        public short DovizTur { get; set; }
        public double DovizKur { get; set; }
        /// <summary>
        /// Left unset, this stays DateTime.MinValue.
        /// </summary>
        public DateTime DovizTarihi { get; set; }

    }
}
