/*
 * Settable properties only: Tur is an INVOICE_TRCODE enum, Tarih and NetTutar are non-nullable,
 * and Id, IrsaliyeId and CariId are plain int, so an unset one stays 0.
 */
using System;
using SOLRETOR.Logo.Models;
namespace SOLRETOR.Logo.Views;

public class Fatura
{
    public int Id { get; set; }
    public int IrsaliyeId { get; set; }
    public INVOICE_TRCODE Tur { get; set; }
    public string FisNo { get; set; }
    public DateTime Tarih { get; set; }
    public int Zaman { get; set; }
    public string BelgeNo { get; set; }
    public string OzelKod { get; set; }
    public int CariId { get; set; }
    public string CariKod { get; set; }
    public string CariUnvan { get; set; }
    public string ProjeKodu { get; set; }
    public string ProjeAciklamasi { get; set; }
    public double NetTutar { get; set; }
}
