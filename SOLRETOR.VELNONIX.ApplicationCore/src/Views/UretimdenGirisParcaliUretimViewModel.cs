/*
 * Form model for one partial production entry, holding quantities, dates and process ids, product
 * and reject details, a print count, department, operator, machine and shift choices, type enums,
 * and optional external-data and serial/lot references. The constructor sets all eleven strings to
 * empty; YazdirmaAdedi starts at 1 through its initializer, and every other member starts at its
 * default.
 */
using System;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Text;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class UretimdenGirisParcaliUretimViewModel
    {
        public UretimdenGirisParcaliUretimViewModel()
        {
            SeriLotKodu = string.Empty;
            Aciklama = string.Empty;
            Mamul = string.Empty;
            RetSebep = string.Empty;
            RetAciklama = string.Empty;
            BolumAdi = string.Empty;
            OperatorAdi = string.Empty;
            MakineAdi = string.Empty;
            VardiyaAciklama = string.Empty;
            KabulIzlemeNo = string.Empty;
            MalzemeBilgi = string.Empty;
        }

        #region Ana Alanlar

        public int Id { get; set; }
        public DateTime Tarih { get; set; }
        public double Miktar { get; set; }
        public double SevkEdilenMiktar { get; set; }
        public double Uinfo1 { get; set; }
        public double Uinfo2 { get; set; }
        /// <summary>
        /// StringLength(150) is only metadata: validators that read DataAnnotations reject longer
        /// text, but a plain assignment of a longer string still succeeds.
        /// </summary>
        [StringLength(150)]
        public string Aciklama { get; set; }

        public int UretimId { get; set; }
        public int IstasyonId { get; set; }
        public int OperasyonId { get; set; }
        public int OperasyonSira { get; set; }
        public int OlusturmaId { get; set; }
        public DateTime OlusturmaTarihi { get; set; }
        public int IsEmirId { get; set; }

        public int MamulId { get; set; }
        public string Mamul { get; set; }

        public double RetMiktar { get; set; }
        public string RetSebep { get; set; }
        public string RetAciklama { get; set; }

        /// <summary>
        /// Form kaydedilirkeni hesaplanır ve formun içinde kullanılacağı için tutuyoruz
        /// </summary>
        public double RevizeMiktar { get; set; }

        #endregion

        /// <summary>
        /// The initializer runs before the constructor body, so a new instance starts at 1 rather
        /// than 0.
        /// </summary>
        public int YazdirmaAdedi { get; set; } = 1;

        /// <summary>
        /// Department, operator and machine ids are nullable so each can be left unchosen, while
        /// VardiyaId is a plain int that reads 0 when unset.
        /// </summary>
        public int? BolumId { get; set; }
        public string BolumAdi { get; set; }
        public int? OperatorNo { get; set; }
        public string OperatorAdi { get; set; }
        public int? MakineId { get; set; }
        public string MakineAdi { get; set; }
        public int VardiyaId { get; set; }
        public string VardiyaAciklama { get; set; }
        public int UretimFisSatirReferansi { get; set; }
        public ParcaliUretimTur Tur { get; set; }
        public ParcaliUretimSevkTuru SevkTur { get; set; }
        public int UrunBazliTakip { get; set; }
        public ParcaliUretimRetTuru RetTuru { get; set; }
        public string KabulIzlemeNo { get; set; }
        /// <summary>
        /// Not nullable, so an unset value reads DateTime.MinValue rather than null.
        /// </summary>
        public DateTime SonTuketimTarihi { get; set; }
        public string MalzemeBilgi { get; set; }
        /// <summary>
        /// The three optional ids can each be null independently, and SeriLotKodu starts empty even
        /// when SeriLotPlanlananId is null.
        /// </summary>
        public int? HariciVeriTanimiId { get; set; }
        public int? HariciVeriId { get; set; }
        public int? SeriLotPlanlananId { get; set; }
        public string SeriLotKodu { get; set; }
    }
}
