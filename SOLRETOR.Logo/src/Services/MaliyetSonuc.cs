/*
 * Holds a computed cost with its date, currency type, exchange rate and rate date, plus a list of
 * text entries that starts empty rather than null.
 */
using System;
using System.Collections.Generic;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Services
{
    public class MaliyetSonuc
    {
        public double Maliyet { get; set; }

        public DateTime MaliyetTarihi { get; set; }

        public CURTYPE DovizTuru { get; set; }

        public double DovizKuru { get; set; }

        public DateTime DovizTarihi { get; set; }

        public List<string> Islemler { get; set; }

        public MaliyetSonuc()
        {
            Islemler = new List<string>();
        }
    }
}
