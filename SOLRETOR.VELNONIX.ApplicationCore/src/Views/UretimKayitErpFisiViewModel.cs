/*
 * Row with an UretimFisTur type, a date, an ERP slip number, a text and a quantity; both strings
 * start empty, and Tarih is not nullable, so it reads DateTime.MinValue when unset.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class UretimKayitErpFisiViewModel
    {
        public UretimKayitErpFisiViewModel()
        {
            ErpFisNo = string.Empty;
            Aciklama = string.Empty;
        }
        public UretimFisTur Tur { get; set; }
        public DateTime Tarih { get; set; }
        public string ErpFisNo { get; set; }
        public string Aciklama { get; set; }
        public double Miktar { get; set; }
    }
}
