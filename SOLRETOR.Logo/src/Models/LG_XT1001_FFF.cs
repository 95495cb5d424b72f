/*
 * Two-column row with LOGREF as primary key and PARLOGREF as a plain integer.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.Logo.Models
{
    public class LG_XT1001_FFF
    {
        [Key]
        public int LOGREF { get; set; }

        public int PARLOGREF { get; set; }
    }
}
