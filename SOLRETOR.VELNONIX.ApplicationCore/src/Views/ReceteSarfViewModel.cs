/*
 * Extends ReceteSarf with one extra string, ReceteVarMi, carried alongside the inherited row data.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class ReceteSarfViewModel : ReceteSarf
    {
        public string ReceteVarMi { get; set; }
    }

}
