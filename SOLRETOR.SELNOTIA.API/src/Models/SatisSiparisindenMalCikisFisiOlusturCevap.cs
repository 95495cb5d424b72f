/*
 * Holds an optional MalCikisFisi, a ReceteSecimiGerekli flag and a SecilecekReceteler list that
 * stays null until it is set.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.DTO;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

public class SatisSiparisindenMalCikisFisiOlusturCevap
{
    public MalCikisFisi? Fis { get; set; }
    public bool ReceteSecimiGerekli { get; set; }
    public List<MalCikisFisSatiriReceteSecimIstegiDto> SecilecekReceteler { get; set; }
}
