/*
 * Narrows an IQueryable of AuditLog rows by whichever criteria are set on the object and, when a
 * record limit is given, pages the result newest-first by Id. Callers fill the properties, then
 * pass a query to Uygula. Uygula appends one Where for each criterion that is set, so every set
 * criterion must hold at once. Unset criteria (null, empty list, blank string, false) add nothing,
 * and the query is only composed here, not executed.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.ApplicationCore.Filters
{
    public class AuditLogFiltre
    {
        /// <summary>
        /// Birden çok kayıt id'sine göre filtre uygulanır.
        /// </summary>
        public List<Int32> KayitIdleri { get; set; }

        public Int32? KayitId { get; set; }

        public LogKayitModulTur? Modul { get; set; }

        public String Aciklama { get; set; }

        public Int32? KullaniciId { get; set; }

        public DateTime? BaslangicTarihi { get; set; }

        public DateTime? BitisTarihi { get; set; }

        public Guid? IslemId { get; set; }

        public RevizyonKayitTuru? KayitTuru { get; set; }

        public IslemKaynagi? IslemKaynagi { get; set; }

        public String IslemTuru { get; set; }

        public Int32? UstKayitId { get; set; }

        public Int32? PlanId { get; set; }

        public Int32? IliskiliUretimId { get; set; }

        public Boolean YalnizDegisiklikDetayliOlanlar { get; set; }

        /// <summary>
        /// 0 olandların tümü dönülsün<br />
        /// pozitif değere sahip olanlar o kadar kayıt dönülsün.
        /// </summary>
        public Int32 EnFazlaKayit { get; set; }

        /// <summary>
        /// En fazla kayıtten en yeni kadar geldikten sonra atlanacak kayıt sayısı.
        /// </summary>
        public Int32 Atla { get; set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        public AuditLogFiltre()
        {
            // These empty defaults let Uygula call KayitIdleri.Any() and check the strings without
            // null checks; an empty list or a blank string means no filter.
            KayitIdleri = new List<Int32>();
            Aciklama = String.Empty;
            IslemTuru = String.Empty;
        }

        /// <summary>
        /// Verilen sorguya uygulanır.
        /// </summary>
        public IQueryable<AuditLog> Uygula(IQueryable<AuditLog> query)
        {
            if (KayitIdleri.Any())
            {
                query = query.Where(x => KayitIdleri.Contains(x.KayitId));
            }
            if (KayitId.HasValue)
            {
                query = query.Where(x => x.KayitId == KayitId);
            }
            if (Modul.HasValue)
            {
                // Both sides are cast to Int32? so the enum values are compared as integers.
                query = query.Where(x => (Int32?)x.Modul == (Int32?)Modul);
            }
            if (!String.IsNullOrWhiteSpace(Aciklama))
            {
                query = query.Where(x => x.Aciklama == Aciklama);
            }
            if (KullaniciId.HasValue)
            {
                query = query.Where(x => x.KullaniciId == KullaniciId);
            }
            if (BaslangicTarihi.HasValue)
            {
                // The start bound is inclusive and the end bound is exclusive: a range from 08:00
                // to 09:00 keeps a row stamped 08:00 but not one stamped 09:00.
                query = query.Where(x => x.Tarih >= BaslangicTarihi.Value);
            }
            if (BitisTarihi.HasValue)
            {
                query = query.Where(x => x.Tarih < BitisTarihi.Value);
            }
            if (IslemId.HasValue)
            {
                query = query.Where(x => x.IslemId == IslemId);
            }
            if (KayitTuru.HasValue)
            {
                query = query.Where(x => (Int32?)x.KayitTuru == (Int32?)KayitTuru);
            }
            if (IslemKaynagi.HasValue)
            {
                query = query.Where(x => x.IslemKaynagi == IslemKaynagi.Value);
            }
            if (!String.IsNullOrWhiteSpace(IslemTuru))
            {
                query = query.Where(x => x.TurAciklama == IslemTuru);
            }
            if (UstKayitId.HasValue)
            {
                query = query.Where(x => x.UstKayitId == UstKayitId);
            }
            if (PlanId.HasValue)
            {
                query = query.Where(x => x.PlanId == PlanId);
            }
            if (IliskiliUretimId.HasValue)
            {
                // A row matches either as the Uretim-module record whose KayitId equals
                // IliskiliUretimId, or as any record whose UstKayitId equals it, so both kinds are
                // returned together.
                query = query.Where(
                    x => (x.Modul == LogKayitModulTur.Uretim && x.KayitId == IliskiliUretimId.Value)
                        ||
                        (x.UstKayitId == IliskiliUretimId)
                    );
            }
            if (YalnizDegisiklikDetayliOlanlar)
            {
                query = query.Where(x => x.RevizyonDetaylari.Any());
            }
            if (EnFazlaKayit > 0)
            {
                // Ordering and paging happen only when EnFazlaKayit is positive, so Atla is
                // ignored otherwise and an unlimited query keeps the source order. Example:
                // EnFazlaKayit 20 and Atla 40 skip the 40 highest Ids and return the next 20.
                query = query.OrderByDescending(x => x.Id).Skip(Atla).Take(EnFazlaKayit);
            }
            return query;
        }
    }
}
