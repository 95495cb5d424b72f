/*
 * Names a SatinAlmaIadeFisi, a list of MalzemeEkleDto entries that starts empty, and an optional
 * SatirTuru; unlike SatinAlmaIadeFisiGoruntuleSatirCikarIstek, it carries no separate Miktar.
 */
using System.ComponentModel.DataAnnotations;
using SOLRETOR.SELNOTIA.ApplicationCore.DTO;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

public class SatinAlmaIadeFisiGoruntuleSatirEkleIstek
{
    public SatinAlmaIadeFisi Fis { get; set; }
    public List<MalzemeEkleDto> Malzemeler { get; set; } = [];
    public SatinAlmaIadeFisSatiriTuru? SatirTuru { get; set; }
}
