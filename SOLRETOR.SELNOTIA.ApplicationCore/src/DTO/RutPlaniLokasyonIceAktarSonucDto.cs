/*
 * Reports a route plan location import as added and updated counts plus error messages.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.DTO;

public class RutPlaniLokasyonIceAktarSonucDto
{
    public int EklenenAdet { get; set; }
    public int GuncellenenAdet { get; set; }
    public List<string> Hatalar { get; set; }
    public RutPlaniLokasyonIceAktarSonucDto() => Hatalar = [];
}
