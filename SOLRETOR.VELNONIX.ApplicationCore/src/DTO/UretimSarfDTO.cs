/*
 * Describes one consumption line of a production record, with material identity, tracking, unit
 * and quantities, FireOrani and FireMiktari, cost, currency and markup fields, dimensions, ERP
 * movement codes and flags. SarfMiktari is the only computed member. The constructor keeps strings
 * non-null and sets DovizTuru to 0.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    public class UretimSarfDTO : IErpHareketOzelKod, IOlculuSatir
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
        /// MalzemeTuru is nullable here, unlike on UretimMamulDTO, so a new line has no value until
        /// one is set.
        /// </summary>
        public MalzemeTuru? MalzemeTuru { get; set; }
        public double Carpan1 { get; set; }
        public double Carpan2 { get; set; }
        public int BirimSetiId { get; set; }
        public int BirimId { get; set; }
        public string Birim { get; set; }
        public double Miktar { get; set; }
        /// <summary>
        /// "Sarf Miktarı" = Toplam Miktar - Fire Miktarı
        /// </summary>
        public double SarfMiktari => Miktar - FireMiktari;
        /// <summary>
        /// FireOrani and FireMiktari are independent setters, and nothing here derives one from the
        /// other, so SarfMiktari follows whatever FireMiktari holds. For example, Miktar 100 with
        /// FireMiktari 5 gives 95, and a FireMiktari above Miktar gives a negative value.
        /// </summary>
        public double FireOrani { get; set; }
        public double FireMiktari { get; set; }
        public SarfMaliyetTuru MaliyetTuru { get; set; }
        /// <summary>
        /// The four cost fields are nullable and start null, keeping an unset cost distinct from 0.
        /// </summary>
        public double? BirimMaliyet { get; set; }
        public double? BirimMaliyetDoviz { get; set; }
        public double? Maliyet { get; set; }
        public double? MaliyetDoviz { get; set; }
        /// <summary>
        /// DovizTuru starts at 0 through the constructor. DovizTarihi stays null, and the
        /// non-nullable DovizKuru starts at 0.
        /// </summary>
        public short? DovizTuru { get; set; }
        public DateTime? DovizTarihi { get; set; }
        public double DovizKuru { get; set; }
        public MarkupTuru? MarkUp { get; set; }
        public double? MarkUpOrani { get; set; }
        public int? PaketMiktari { get; set; }
        public double? MiktarDepoKontrol { get; set; }
        /// <summary>
        /// HareketOzelKodId sits beside the HareketOzelKodu text and the two ERPHareketOzelKodu
        /// fields, and nothing here keeps them in step.
        /// </summary>
        public int? HareketOzelKodId { get; set; }
        public string Ambar { get; set; }
        public string EkAciklama { get; set; }
        public string ERPHareketOzelKodu { get; set; }
        public string ERPHareketOzelKodu2 { get; set; }
        public string VaryantKodu { get; set; }
        public string VaryantAdi { get; set; }
        public short Kontrol { get; set; }
        public short RezervDurum { get; set; }
        public double? Uinfo1 { get; set; }
        public double? Uinfo2 { get; set; }
        public bool SevkiyatBilesenKontrol { get; set; }
        public double MasrafCarpani { get; set; }
        public int MasrafMerkeziId { get; set; }
        public GirdiTur GirdiTur { get; set; }
        public double En { get; set; }
        public double Boy { get; set; }
        public double Yukseklik { get; set; }
        public int EnBirimId { get; set; }
        public int BoyBirimId { get; set; }
        public int YukseklikBirimId { get; set; }
        /// <summary>
        /// This is a string, not a bool, and it starts empty.
        /// </summary>
        public string ReceteVarMi { get; set; }
        public int AltReceteId { get; set; }
        public string SarfOperasyonTanimlari { get; set; }
        public short MasrafSabitMaliyet { get; set; }
        public string HareketOzelKodu { get; set; }
        public string MasrafMerkeziKod { get; set; }

        /// <summary>
        /// Sets every string of the class to empty, while numbers, enums and nullable fields other
        /// than DovizTuru keep their language defaults.
        /// </summary>
        public UretimSarfDTO()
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
            ReceteVarMi = string.Empty;
            SarfOperasyonTanimlari = string.Empty;
            HareketOzelKodu = string.Empty;
            MasrafMerkeziKod = string.Empty;            
            DovizTuru = 0;
        }
    }
}
