/*
 * Row with two groups of fields: one prefixed Islemdeki for an operation and station with its
 * status, and an unprefixed group holding the order's own operation, station, production, document
 * and product details. The constructor sets all sixteen string properties to empty; the two
 * DateTime fields are not nullable and read DateTime.MinValue until set.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class SureciBekleyenIsEmri
    {
        public SureciBekleyenIsEmri()
        {
            SurecBilgileri = string.Empty;
            IslemdekiOperasyonAdi = string.Empty;
            IslemdekiIstasyonAdi = string.Empty;
            OperasyonAdi = string.Empty;
            IstasyonAdi = string.Empty;
            UretimNo = string.Empty;
            UretimAciklamasi = string.Empty;
            UretimEkAciklamasi = string.Empty;
            BelgeNo = string.Empty;
            SiparisNo = string.Empty;
            DokumanIzlemeNo = string.Empty;
            ProjeKodu = string.Empty;
            MamulKodu = string.Empty;
            MamulAciklamasi = string.Empty;
            Birim = string.Empty;
            Ambar = string.Empty;
        }

        // İş Emri genel bilgileri
        public string SurecBilgileri { get; set; }
        /// <summary>
        /// An unset enum holds its zero value.
        /// </summary>
        public IsEmriDurumu IslemdekiOperasyonDurumu { get; set; }

        /// <summary>
        /// The Islemdeki ids, numbers and sequence are independent of OperasyonId, OperasyonNo and
        /// OperasyonSirasi below; nothing here keeps the two groups in sync.
        /// </summary>
        public int IslemdekiOperasyonId { get; set; }
        public int IslemdekiOperasyonNo { get; set; }
        public int IslemdekiOperasyonSirasi { get; set; }
        public string IslemdekiOperasyonAdi { get; set; }
        public int IslemdekiIstasyonId { get; set; }
        public int IslemdekiIstasyonNo { get; set; }
        public string IslemdekiIstasyonAdi { get; set; }



        // İş Emri genel bilgileri
        public int IsEmriId { get; set; }
        public int OperasyonId { get; set; }
        public int OperasyonNo { get; set; }
        public string OperasyonAdi { get; set; }
        public int OperasyonSirasi { get; set; }
        public int IstasyonId { get; set; }
        public int IstasyonNo { get; set; }
        public string IstasyonAdi { get; set; }
        public int UretimId { get; set; }
        /// <summary>
        /// Nullable unlike UretimId, so a row can carry a production id with no status id.
        /// </summary>
        public int? UretimStatuId { get; set; }
        public string UretimNo { get; set; }
        public string UretimAciklamasi { get; set; }
        public string UretimEkAciklamasi { get; set; }
        public string BelgeNo { get; set; }
        public string SiparisNo { get; set; }
        public string DokumanIzlemeNo { get; set; }
        public string ProjeKodu { get; set; }
        public DateTime BaslangicTarihi { get; set; }
        public DateTime BitisTarihi { get; set; }
        public int MamulERPId { get; set; }
        public string MamulKodu { get; set; }
        public string MamulAciklamasi { get; set; }
        public string Birim { get; set; }
        public double Miktar { get; set; }
        public string Ambar { get; set; }
        public IsEmriIslemTuru IslemTuru { get; set; }
    }
}
