/*
 * Reports how many locations a bulk add inserted and how many it skipped.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.DTO;

public class RutPlaniLokasyonTopluEkleSonucDto
{
    public int EklenenAdet { get; set; }

    public int AtlananAdet { get; set; }
}
