/*
 * Settable properties only, with Tur typed as STFICHE_TRCODE. FaturaId, FaturaTarihi and
 * FaturaZamani are nullable, so a record can hold null there, while Tarih and Zaman are value
 * types and always hold a value.
 */
using System;
using SOLRETOR.Logo.Models;
namespace SOLRETOR.Logo.Views;

public class StokFisi
{
    public int Id { get; set; }
    public STFICHE_TRCODE Tur { get; set; }
    public string FisNo { get; set; }
    public DateTime Tarih { get; set; }
    public int Zaman { get; set; }
    public int? FaturaId { get; set; }
    public DateTime? FaturaTarihi { get; set; }
    public int? FaturaZamani { get; set; }
    public string FaturaNo { get; set; }
    public string FaturaBelgeNo { get; set; }
    public string BelgeNo { get; set; }
    public string OzelKod { get; set; }
    public int CariId { get; set; }
    public string CariKod { get; set; }
    public string CariUnvan { get; set; }
    public string ProjeKodu { get; set; }
    public string ProjeAciklamasi { get; set; }
    public double NetTutar { get; set; }
}
