/*
 * Pairs Il and Ilce strings with an int SiparisAdedi.
 */
namespace SOLRETOR.Logo.Views;

public class SiparisIlIlce
{
    public string Il { get; set; }
    public string Ilce { get; set; }
    public int SiparisAdedi { get; set; }
}
