using System;
using System.Collections.Generic;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    /// <summary>
    /// A general or special shift offered for selection at a station; dates are set only for
    /// special shifts.
    /// </summary>
    public class VardiyaSecenegi
    {
        public VardiyaTuru Tur { get; set; }
        public int Id { get; set; }
        public string Kod { get; set; }
        public string Ad { get; set; }
        public string TurAciklama { get; set; }
        public string IstasyonAciklama { get; set; }
        public DateTime? BaslangicTarihi { get; set; }
        public DateTime? BitisTarihi { get; set; }
        public string SaatAraligi { get; set; }
        public List<int> OperatorNolari { get; set; } = new List<int>();
    }
}
