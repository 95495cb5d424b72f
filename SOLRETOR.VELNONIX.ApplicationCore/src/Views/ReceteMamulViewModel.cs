/*
 * Extends ReceteMamul with two double unit-cost figures, BirimMaliyet and BirimMaliyetDoviz, kept
 * alongside the inherited fields.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class ReceteMamulViewModel: ReceteMamul
    {
        public double BirimMaliyet { get; set; }
        public double BirimMaliyetDoviz { get; set; }
    }

}
