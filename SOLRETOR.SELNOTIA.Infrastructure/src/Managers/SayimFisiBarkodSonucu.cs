/*
 * Carries two results together: the outcome of adding material and an optional SELNOTIA stock
 * location, which may be null.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Managers
{
    public class SayimFisiBarkodSonucu
    {
        public SayimFisiManagerMalzemeEkleSonuc MalzemeEkleSonucu { get; set; }
        public StokYeri? SELNOTIAStokYeri { get; set; }
    }
}
