/*
 * Carries only the YeniSiraNo value, which is 0 when omitted.
 */
namespace SOLRETOR.SELNOTIA.API.Models
{
    public class RutPlaniLokasyonSiralamaIstek
    {
        public int YeniSiraNo { get; set; }
    }
}
