/*
 * Extends Recete with extra values: the string IlkMamulIlkBarkod, record and change dates, a
 * quantity and a unit cost.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class RecetelerViewModel : Recete
    {
        public string IlkMamulIlkBarkod { get; set; }

        /// <summary>
        /// Both dates are non-nullable, so an unset one reads as DateTime.MinValue.
        /// </summary>
        public DateTime KayitTarihi { get; set; }
        public DateTime DegistirmeTarihi { get; set; }

        public double ReceteMiktari { get; set; }
        public double BirimMaliyet { get; set; }
    }

}
