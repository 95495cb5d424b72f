/*
 * Carries one row of a combined view with no logic; unlike the Models classes it has no Table or
 * Key attributes, and it places Rota, Operasyon, Istasyon, Mamul, birim, Tarif and Uretim columns
 * side by side.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class IstasyonIsEmri
    {
        /// <summary>
        /// Id stands apart from RotaId, OperasyonId, IstasyonId and MamulId, and nothing in this
        /// class links or checks them.
        /// </summary>
        public int Id { get; set; }
        public int RotaId { get; set; }
        public int RotaNo { get; set; }
        public string RotaAdi { get; set; }
        public bool RotaSurecliMi { get; set; }

        public int OperasyonId { get; set; }
        public int OperasyonNo { get; set; }
        public string OperasyonAdi { get; set; }
        public int OperasyonSirasi { get; set; }

        public int IstasyonId { get; set; }
        public int IstasyonNo { get; set; }
        public string IstasyonAdi { get; set; }

        public OperasyonDurumu Durum { get; set; }
        public UretimIslemTuru Islem { get; set; }
        /// <summary>
        /// Operator ids are kept in one string, so splitting them into separate values is left to
        /// the code that reads it.
        /// </summary>
        public string OperatorIdleri { get; set; }

        public int MamulId { get; set; }
        public int MamulErpId { get; set; }
        public string MamulKodu { get; set; }
        public string MamulAciklamasi { get; set; }
        public string MamulAciklamasi2 { get; set; }
        public string MamulAciklamasi3 { get; set; }

        public double MamulMiktari { get; set; }
        public double MamulTamamlananMiktar { get; set; }
        /// <summary>
        /// MamulTamamlananOran is stored as given and not computed from the two quantities above,
        /// so this class does not keep the three in step.
        /// </summary>
        public double MamulTamamlananOran { get; set; }

        public int MamulBirimSetiId { get; set; }
        public int MamulBirimId { get; set; }
        public string MamulBirimi { get; set; }

        public string MamulAmbari { get; set; }

        public string TarifKod { get; set; }
        public string TarifIcerik { get; set; }

        public int UretimId { get; set; }
        public DateTime UretimKayitTarihi { get; set; }
        /// <summary>
        /// Start and end dates come as DateTime values, and their clock times sit in separate Saati
        /// strings that are never merged or compared here.
        /// </summary>
        public DateTime UretimBaslangicTarihi { get; set; }
        public string UretimBaslangicSaati { get; set; }
        public DateTime UretimBitisTarihi { get; set; }
        public string UretimBitisSaati { get; set; }
        public DateTime UretimTerminTarihi { get; set; }
        public string AnaUretimNo { get; set; }
        public string UstUretimNo { get; set; }
        public string UretimNo { get; set; }
        public string UretimBelgeNo { get; set; }
        public string UretimAciklamasi { get; set; }
        public string UretimEkAciklama { get; set; }
        public string Isyeri { get; set; }
        public string SiparisNo { get; set; }
        public string CariKod { get; set; }
        public string CariUnvan { get; set; }
        public string ProjeKodu { get; set; }
        public string ProjeCariUnvan { get; set; }
        public string DokumanIzlemeNo { get; set; }
        /// <summary>
        /// DepoKontrol and SurecDevamOnay are short rather than bool, so any value other than 0 or
        /// 1 passes through unchanged.
        /// </summary>
        public short DepoKontrol { get; set; }
        public short SurecDevamOnay { get; set; }
    }
}
