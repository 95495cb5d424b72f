/*
 * A flat data transfer object for one UretimSarfDto row, linked to its parent through UretimId and
 * ordered by SiraNo. The constructor sets every string property to empty. Numeric and enum
 * properties keep their type defaults. Quantity, waste and cost values are stored side by side,
 * and no property is calculated here.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;

namespace SOLRETOR.SELNOTIA.ApplicationCore.DTO
{
    public class UretimSarfDto
    {
        public int Id { get; set; }
        public int UretimId { get; set; }
        public short SiraNo { get; set; }
        public SarfTuru Tur { get; set; }
        public int SarfERPId { get; set; }
        public string SarfKodu { get; set; }
        public string SarfAciklamasi { get; set; }
        public string SarfAciklamasi2 { get; set; }
        public string SarfAciklamasi3 { get; set; }
        public MalzemeIzlemeTuru MalzemeIzlemeTuru { get; set; }
        /// <summary>
        /// Nullable here, while the matching property on UretimMamulDto is not, so readers must
        /// handle null.
        /// </summary>
        public MalzemeTuru? MalzemeTuru { get; set; }
        public double Carpan1 { get; set; }
        public double Carpan2 { get; set; }
        public int BirimSetiId { get; set; }
        public int BirimId { get; set; }
        public string Birim { get; set; }
        public double Miktar { get; set; }
        /// <summary>
        /// FireOrani and FireMiktari are separate stored values. Nothing here computes FireMiktari
        /// from Miktar and FireOrani.
        /// </summary>
        public double FireOrani { get; set; }
        public double FireMiktari { get; set; }
        /// <summary>
        /// The unit and total cost fields are nullable. DovizKuru below is a plain double, so an
        /// unset rate reads as 0, not null.
        /// </summary>
        public double? BirimMaliyet { get; set; }
        public double? BirimMaliyetDoviz { get; set; }
        public double? Maliyet { get; set; }
        public double? MaliyetDoviz { get; set; }
        public short? DovizTuru { get; set; }
        public DateTime? DovizTarihi { get; set; }
        public double DovizKuru { get; set; }
        public int? HareketOzelKodId { get; set; }
        public string Ambar { get; set; }
        public string EkAciklama { get; set; }
        public string ERPHareketOzelKodu { get; set; }
        public string ERPHareketOzelKodu2 { get; set; }
        public string VaryantKodu { get; set; }
        public string VaryantAdi { get; set; }

        public UretimSarfDto()
        {
            SarfKodu = string.Empty;
            SarfAciklamasi = string.Empty;
            SarfAciklamasi2 = string.Empty;
            SarfAciklamasi3 = string.Empty;
            Birim = string.Empty;
            Ambar = string.Empty;
            EkAciklama = string.Empty;
            ERPHareketOzelKodu = string.Empty;
            ERPHareketOzelKodu2 = string.Empty;
            VaryantKodu = string.Empty;
            VaryantAdi = string.Empty;
        }
    }
}
