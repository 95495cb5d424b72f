/*
 * Narrows a queryable set of IsEmriDurumHareketi records using a set of optional criteria. Uygula
 * adds one Where clause for each criterion it checks that has a value: a nullable that is set, a
 * string that is not blank, or a list that is not empty. The clauses are chained, so a record must
 * meet all of them. The constructor creates the four lists, so an untouched filter can be applied
 * without null checks.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.ApplicationCore.Filters
{
    public class IsEmriDurumHareketiFiltre
    {
        /// <summary>
        /// Id.
        /// </summary>
        public int? Id { get; set; }

        /// <summary>
        /// Durumlar (Şu anki).
        /// </summary>
        public List<IsEmriDurumu> Islemler { get; set; }

        /// <summary>
        /// Durum değişiklik tarihi (Yeni durumun değiştiği).
        /// </summary>
        public DateTime? BaslamaTarihi { get; set; }
        /// <summary>
        /// This is the inclusive upper bound on Tarih, paired with BaslamaTarihi as the lower
        /// bound. If it is set to a date at midnight, records later on that same day fall outside
        /// the range.
        /// </summary>
        public DateTime? BitisTarihi { get; set; }

        /// <summary>
        /// Açıklama.
        /// </summary>
        public string Aciklama { get; set; }

        /// <summary>
        /// Operasyon Üretim (IsEmriDetayId yerine).
        /// </summary>
        public int? UretimId { get; set; }
        /// <summary>
        /// Applied together with UretimId, not instead of it. If UretimId is 5 and this list is {7,
        /// 8}, no record can match.
        /// </summary>
        public List<int> UretimIdler { get; set; }

        /// <summary>
        /// Rota Id.
        /// </summary>
        public int? RotaId { get; set; }
        /// <summary>
        /// RotaNo and RotaAdi are each matched by exact equality, just like RotaId.
        /// </summary>
        public int? RotaNo { get; set; }
        public string RotaAdi { get; set; }

        /// <summary>
        /// Operasyon Id.
        /// </summary>
        public int? OperasyonId { get; set; }
        public List<int> OperasyonIdler { get; set; }
        public int? OperasyonNo { get; set; }
        public string OperasyonAdi { get; set; }

        /// <summary>
        /// İstasyon Id.
        /// </summary>
        public int? IstasyonId { get; set; }
        public List<int> IstasyonIdler { get; set; }
        public int? IstasyonNo { get; set; }
        public string IstasyonAdi { get; set; }

        /// <summary>
        /// İşlem yapan kullanıcı Id.
        /// </summary>
        public int? KullaniciId { get; set; }

        /// <summary>
        /// Operatör Ref.
        /// </summary>
        public int? OperatorRef { get; set; }
        public string OperatorListesi { get; set; }

        /// <summary>
        /// Süre Ctrl.
        /// </summary>
        public OperasyonIslemGecenZamanTuru? GecenZamanTuru { get; set; }

        /// <summary>
        /// Vardiya.
        /// </summary>
        public string GirilenVardiya { get; set; }

        public IsEmriIslemTuru? IsEmriIslemTur { get; set; }

        /// <summary>
        /// İşEmriNo.
        /// </summary>
        public int? IsEmriId { get; set; }

        /// <summary>
        /// Operasyon durumu.
        /// </summary>
        public IsEmriDurumu? Islem { get; set; }

        /// <summary>
        /// The lists must not be null when Uygula runs, because Any() is called on each of them. A
        /// caller that assigns null to one of them makes Uygula throw.
        /// </summary>
        public IsEmriDurumHareketiFiltre()
        {
            Islemler = new List<IsEmriDurumu>();
            UretimIdler = new List<int>();
            IstasyonIdler = new List<int>();
            OperasyonIdler = new List<int>();
        }

        /// <summary>
        /// Returns the query with clauses added; nothing runs until the caller enumerates it. The
        /// lambdas read the filter's properties through this, so changing the filter before the
        /// query runs changes the result. The clauses are joined by AND, so their order does not
        /// affect which records come back.
        /// </summary>
        public IQueryable<IsEmriDurumHareketi> Uygula(IQueryable<IsEmriDurumHareketi> query)
        {
            // Id.
            if (this.Id.HasValue == true)
            {
                query = query.Where(x => x.Id == this.Id);
            }

            // Durumlar (Şu anki).
            if (this.Islemler.Any() == true)
            {
                // An empty Islemler means no restriction. A non-empty one keeps only records whose
                // Islem is one of the listed statuses.
                query = query.Where(x => Islemler.Contains(x.Islem));
            }

            // Durum değişiklik tarihi (Yeni durumun değiştiği).
            if (this.BaslamaTarihi.HasValue == true)
            {
                // Inclusive. A record whose Tarih equals BaslamaTarihi is kept.
                query = query.Where(x => x.Tarih >= this.BaslamaTarihi.Value);
            }

            // Bitiş tarihi.
            if (this.BitisTarihi.HasValue == true)
            {
                query = query.Where(x => x.Tarih <= this.BitisTarihi.Value);
            }

            // Aciklama.
            if (String.IsNullOrWhiteSpace( this.Aciklama) == false)
            {
                // Whole-value equality, not a substring search. A whitespace-only Aciklama is
                // treated as unset and adds no clause.
                query = query.Where(x => x.Aciklama == this.Aciklama);
            }

            // Operasyon Üretim (IsEmriDetayId yerine).
            if (this.UretimId.HasValue == true)
            {
                query = query.Where(x => x.UretimId == this.UretimId);
            }
            if (this.UretimIdler.Any() == true)
            {
                // Keeps records whose UretimId appears in the list. It is skipped when the list is
                // empty, so an empty list matches everything rather than nothing.
                query = query.Where(x => this.UretimIdler.Contains(x.UretimId));
            }

            // Rota Id.
            if (this.RotaId.HasValue == true)
            {
                query = query.Where(x => x.RotaId == this.RotaId);
            }
            // RotaNo.
            if (this.RotaNo.HasValue == true)
            {
                query = query.Where(x => x.RotaNo == this.RotaNo);
            }
            // RotaAdi.
            if (String.IsNullOrWhiteSpace( this.RotaAdi) == false)
            {
                query = query.Where(x => x.RotaAdi == this.RotaAdi);
            }

            // Operasyon Id.
            if (this.OperasyonId.HasValue == true)
            {
                query = query.Where(x => x.OperasyonId == this.OperasyonId);
            }
            if(this.OperasyonIdler.Any() == true)
            {
                // Same rule as UretimIdler: this is applied together with a set OperasyonId.
                query = query.Where(x => this.OperasyonIdler.Contains(x.OperasyonId));
            }
            // OperasyonNo.
            if (this.OperasyonNo.HasValue == true)
            {
                query = query.Where(x => x.OperasyonNo == this.OperasyonNo);
            }
            // OperasyonAdi.
            if (String.IsNullOrWhiteSpace( this.OperasyonAdi) == false)
            {
                query = query.Where(x => x.OperasyonAdi == this.OperasyonAdi);
            }

            // İstasyon Id.
            if (this.IstasyonId.HasValue == true)
            {
                query = query.Where(x => x.IstasyonId == this.IstasyonId);
            }
            if (this.IstasyonIdler.Any() == true)
            {
                // Same rule as UretimIdler: this is applied together with a set IstasyonId.
                query = query.Where(x => this.IstasyonIdler.Contains(x.IstasyonId) );
            }
            // IstasyonNo.
            if (this.IstasyonNo.HasValue == true)
            {
                query = query.Where(x => x.IstasyonNo == this.IstasyonNo);
            }
            // IstasyonAdi.
            if (String.IsNullOrWhiteSpace( this.IstasyonAdi) == false)
            {
                query = query.Where(x => x.IstasyonAdi == this.IstasyonAdi);
            }

            // İşlem yapan kullanıcı Id.
            if (this.KullaniciId.HasValue == true)
            {
                query = query.Where(x => x.KullaniciId == this.KullaniciId);
            }

            // Operatör Ref.
            if (this.OperatorRef.HasValue == true)
            {
                // The filter's OperatorRef is compared with the record's OPRTREF value.
                query = query.Where(x => x.OPRTREF == this.OperatorRef);
            }

            // Vardiya.
            if (String.IsNullOrWhiteSpace( this.GirilenVardiya) == false)
            {
                // The filter's GirilenVardiya is compared with the record's GVARDIYA value, and
                // only when it is not blank.
                query = query.Where(x => x.GVARDIYA == this.GirilenVardiya);
            }

            // Süre Ctrl.
            if (this.GecenZamanTuru.HasValue == true)
            {
                query = query.Where(x => x.GecenZamanTuru == this.GecenZamanTuru);
            }

            // İşEmriİşlemTürü.
            if (this.IsEmriIslemTur.HasValue == true)
            {
                query = query.Where(x => x.IsEmriIslemTur == this.IsEmriIslemTur);
            }

            // İşEmriNo.
            if (this.IsEmriId.HasValue == true)
            {
                query = query.Where(x => x.IsEmriId == this.IsEmriId);
            }

            // Operasyon Durumu.
            if (this.Islem.HasValue == true)
            {
                // This is ANDed with the Islemler list. With Islemler = {A, B} and Islem = C, the
                // result is empty.
                query = query.Where(x => x.Islem == this.Islem);
            }

            // If no criterion is set, the original query comes back unchanged.
            return query;
        }
    }
}
