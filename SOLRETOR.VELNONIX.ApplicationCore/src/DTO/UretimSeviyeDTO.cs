/*
 * Models a production record as a tree node with UstUretimId, Seviye and child nodes in
 * AltUretimler. ListeyeDonustur flattens the tree recursively.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    public class UretimSeviyeDTO
    {
        public int UretimId { get; set; }
        public string UretimNo { get; set; }
        public int? UstUretimId { get; set; }
        public string AnaUretimNo { get; set; }
        public int Seviye { get; set; }
        public string MamulKodu { get; set; }
        public string MamulAdi { get; set; }
        public double Miktar { get; set; }
        public UretimDurumu Durum { get; set; }
        public DateTime KayitTarihi { get; set; }

        public List<UretimSeviyeDTO> AltUretimler { get; set; } = new List<UretimSeviyeDTO>();

        public UretimSeviyeDTO()
        {
            UretimNo = string.Empty;
            AnaUretimNo = string.Empty;
            MamulKodu = string.Empty;
            MamulAdi = string.Empty;
        }

        public List<UretimSeviyeDTO> ListeyeDonustur()
        {
            // Works in pre-order: the node comes first, then each child's whole subtree in
            // AltUretimler order. For example, A with children B (which has child D) and C yields
            // A, B, D, C. A leaf returns a one-item list.
            var liste = new List<UretimSeviyeDTO> { this };
            liste.AddRange(AltUretimler.SelectMany(x => x.ListeyeDonustur()));

            return liste;
        }
    }
}
