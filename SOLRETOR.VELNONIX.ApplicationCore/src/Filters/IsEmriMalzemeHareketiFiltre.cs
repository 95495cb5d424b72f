/*
 * Narrows a query of work-order material movements, adding one Where clause for each criterion
 * that is set so that all set criteria combine with AND. Unset nullable values are skipped. The
 * fis-line id list is created empty so that an untouched filter adds no clause for it.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.ApplicationCore.Filters
{
    public class IsEmriMalzemeHareketiFiltre
    {
        public Nullable<int> IsEmriId { get; set; }
        public Nullable<Models.ParcaliUretimTur> Tur { get; set; }
        public Nullable<int> KayitId { get; set; }
        public Nullable<int> UretimId { get; set; }
        public Nullable<Models.ParcaliUretimRetTuru> RetTuru { get; set; }
        public Nullable<int> UretimFisSatirId { get; set; }
        public List<int> UretimFisSatirIdleri { get; set; }
        public Nullable<bool> MiktarSifirdenBuyuk { get; set; }
        /// <summary>
        /// The list starts empty because Uygula calls Any() on it.
        /// </summary>
        public IsEmriMalzemeHareketiFiltre()
        {
            UretimFisSatirIdleri = new List<int>();
        }
        public IQueryable<IsEmriMalzemeHareketi> Uygula(IQueryable<IsEmriMalzemeHareketi> query)
        {
            if (IsEmriId.HasValue)
            {
                query = query.Where(x => x.IsEmriId == IsEmriId.Value);
            }
            if (Tur.HasValue)
            {
                // Mamul and EkMamul form one group: asking for either type returns records of both
                // types. Any other type must match exactly.
                if (Tur.Value == ParcaliUretimTur.Mamul || Tur.Value == ParcaliUretimTur.EkMamul)
                    query = query.Where(x => x.Tur == ParcaliUretimTur.Mamul || x.Tur == ParcaliUretimTur.EkMamul);
                else
                    query = query.Where(x => x.Tur == Tur.Value);
            }
            if (UretimId.HasValue)
            {
                query = query.Where(x => x.UretimId == UretimId.Value);
            }
            if (KayitId.HasValue)
            {
                query = query.Where(x => x.KayitId == KayitId.Value);
            }
            if (RetTuru.HasValue)
            {
                query = query.Where(x => x.RetTuru == RetTuru.Value);
            }
            // The lifted comparison is false when UretimFisSatirId is null, so a null or
            // non-positive id adds no clause.
            if (UretimFisSatirId > 0)
                query = query.Where(x => x.UretimFisSatirReferansi == UretimFisSatirId.Value);
            if (UretimFisSatirIdleri.Any())
                query = query.Where(x => UretimFisSatirIdleri.Contains(x.UretimFisSatirReferansi.Value));
            // Only an explicit true adds the clause. Null and false both leave the quantity
            // unfiltered.
            if (MiktarSifirdenBuyuk == true)
                query = query.Where(x => x.Miktar>0);

            return query;
        }
    }
    
}
