/*
 * Groups the input for building a dispatch from a SatisIadeFisi: the Fis, the Cari card, the
 * account's e-despatch and e-invoice flags, and the system and user parameters.
 */
using SOLRETOR.Logo.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;

namespace SOLRETOR.SELNOTIA.Infrastructure.Converters;

public class SatisIadeFisiIrsaliyeOlusturParametreler
{
    public required SOLRETOR.SELNOTIA.ApplicationCore.Models.SatisIadeFisi Fis { get; set; }

    public required LG_FFF_CLCARD Cari { get; set; }

    public bool CariEIrsaliyeMukellefi { get; set; }
    public bool CariEFaturaMukellefi { get; set; }

    public required SistemParametreleri SistemParametreleri { get; set; }
    
    public required KullaniciParametreleri KullaniciParametreleri { get; set; }     
}
