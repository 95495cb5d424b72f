/*
 * Carries the inputs for building a purchase-return despatch: the return slip, the account card,
 * the account's e-despatch and e-invoice taxpayer flags, and the system and user settings.
 */
using SOLRETOR.Logo.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Converters;

public class SatinAlmaIadeFisiIrsaliyeOlusturParametreler
{
	public required SatinAlmaIadeFisi Fis { get; set; }

	public required LG_FFF_CLCARD Cari { get; set; }

	public bool CariEIrsaliyeMukellefi { get; set; }

	public bool CariEFaturaMukellefi { get; set; }

	public required SistemParametreleri SistemParametreleri { get; set; }

	public required KullaniciParametreleri KullaniciParametreleri { get; set; }
}
