/*
 * Plain class that pairs a RaporModulu with a report number. RaporTasarimi maps the same pair to
 * REPTYPE and TYPENO, but this class has no table mapping of its own.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public class RaporGrupKalemi
    {
        #region Ana Bilgiler
        public RaporModulu Modul { get; set; }
        public int RaporNo { get; set; }
        #endregion

        #region Navigational Properties
        #endregion
    }
}
