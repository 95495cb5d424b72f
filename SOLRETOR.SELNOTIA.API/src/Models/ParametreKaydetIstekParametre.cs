/*
 * A Parametre and Deger string pair, both starting empty rather than null.
 */
namespace SOLRETOR.SELNOTIA.API.Models
{
    public class ParametreKaydetIstekParametre
    {
        public string Parametre { set; get; } = string.Empty;
        public string Deger { set; get; } = string.Empty;
    }
}
