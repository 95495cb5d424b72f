/*
 * Carries one work order with its route, operation and station references, status, timings, linked
 * records and display texts. The constructor sets every string property except Gerekce to empty
 * and creates every list empty, so callers can append or concatenate without null checks. The
 * navigation objects Rota, Istasyon, Operasyon, Tarif and Statu, the OzellikSeti and the Gerekce
 * text are not set there and start null.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;
using System.Collections.Generic;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    /// <summary>
    /// Work order of a production order as carried in UretimDTO: the URTROY fields of IsEmri plus
    /// display texts and the work order's own feature set, which are not stored on the row.
    /// </summary>
    public class IsEmriDTO
    {
        public int Id { get; set; }
        public int UretimId { get; set; }
        public int RotaId { get; set; }
        public int RotaNo { get; set; }
        public string RotaAdi { get; set; }
        public int OperasyonSirasi { get; set; }
        public int OperasyonId { get; set; }
        public int OperasyonNo { get; set; }
        public string OperasyonAdi { get; set; }
        public short ISTSEC { get; set; }
        public int IstasyonId { get; set; }
        public int IstasyonNo { get; set; }
        public string IstasyonAdi { get; set; }
        public IsEmriDurumu Durum { get; set; }
        public IsEmriIstasyondaGoruntulenmeTuru IstasyondaGoruntulenmeTuru { get; set; }
        /// <summary>
        /// Not nullable, so an unset value reads as DateTime.MinValue rather than null; the same
        /// holds for BaslangicTarihi and BitisTarihi.
        /// </summary>
        public DateTime IstasyondaGoruntulenmeTarihi { get; set; }
        public int Sure { get; set; }
        public int OPRTREF { get; set; }
        public string OperatorIdleri { get; set; }
        public IsEmriIslemTuru Islem { get; set; }
        /// <summary>
        /// Nothing in this class derives these four parts from Sure or keeps them in step with it;
        /// whoever fills the DTO sets each one.
        /// </summary>
        public int SureGun { get; set; }
        public int SureSaat { get; set; }
        public int SureDakika { get; set; }
        public int SureSaniye { get; set; }
        /// <summary>
        /// StatuId, TarifId and PartnerNo are nullable, so a missing link stays null, while RotaId,
        /// OperasyonId and IstasyonId default to 0.
        /// </summary>
        public int? StatuId { get; set; }
        public DateTime BaslangicTarihi { get; set; }
        public DateTime BitisTarihi { get; set; }
        public int? TarifId { get; set; }
        public string TarifIcerik { get; set; }
        public string VardiyaId { get; set; }
        public UretimPlanlamaDurumu PlanlamaDurumu { get; set; }
        public string MiktarBagimlilikDurumAciklamasi { get; set; }
        public short PARTNERVM { get; set; }
        public int? PartnerNo { get; set; }
        public string PartnerOperatorAdi { get; set; }
        public short SurecDevamOnay { get; set; }
        public int RevizeReferansi { get; set; }
        public string ExtraAciklama { get; set; }
        public IsEmriKaliteKontrolSonucu KaliteKontrolSonuc { get; set; }
        /// <summary>
        /// Active and passive time are kept as separate hour, minute and second fields, with no day
        /// part and no total field.
        /// </summary>
        public int AktifSaat { get; set; }
        public int AktifDakika { get; set; }
        public int AktifSaniye { get; set; }
        public int PasifSaat { get; set; }
        public int PasifDakika { get; set; }
        public int PasifSaniye { get; set; }
        /// <summary>
        /// Null until a value is set, unlike the other dates here, which cannot be null.
        /// </summary>
        public DateTime? SonHareketTarihi { get; set; }

        /// <summary>
        /// The constructor does not create these objects, so each starts null and readers must
        /// check it before use.
        /// </summary>
        public Rota Rota { get; set; }
        public Istasyon Istasyon { get; set; }
        public Operasyon Operasyon { get; set; }
        public Tarif Tarif { get; set; }
        public Statu Statu { get; set; }

        public List<IsEmriMakine> Makineler { get; set; }
        public List<IsEmriDurumHareketi> DurumHareketleri { get; set; }
        public List<IsEmriMalzemeHareketi> MalzemeHareketleri { get; set; }
        public List<ProsesKaliteKontrolFormGirisi> ProsesKaliteKontrolFormGirisleri { get; set; }

        // Ekran/hesap icin tasinan, satirda saklanmayan bilgiler
        public string RotaSurecTuruAciklamasi { get; set; }
        public string OperatorAdi { get; set; }
        public string MakinelerAdi { get; set; }
        public string Gerekce { get; set; }
        public OzellikSetiKayitlari OzellikSeti { get; set; }
        public List<OzellikDegerKayitlari> OzellikDegerlerKayitlari { get; set; }

        public IsEmriDTO()
        {
            RotaAdi = string.Empty;
            OperasyonAdi = string.Empty;
            IstasyonAdi = string.Empty;
            OperatorIdleri = string.Empty;
            TarifIcerik = string.Empty;
            VardiyaId = string.Empty;
            MiktarBagimlilikDurumAciklamasi = string.Empty;
            PartnerOperatorAdi = string.Empty;
            ExtraAciklama = string.Empty;
            RotaSurecTuruAciklamasi = string.Empty;
            OperatorAdi = string.Empty;
            MakinelerAdi = string.Empty;

            // Lists start empty so callers can add to them or loop over them at once.
            Makineler = new List<IsEmriMakine>();
            DurumHareketleri = new List<IsEmriDurumHareketi>();
            MalzemeHareketleri = new List<IsEmriMalzemeHareketi>();
            ProsesKaliteKontrolFormGirisleri = new List<ProsesKaliteKontrolFormGirisi>();
            OzellikDegerlerKayitlari = new List<OzellikDegerKayitlari>();
        }
    }
}
