/*
 * Narrows a query of ReceteSarf rows by whichever criteria are set on this object and returns the
 * narrowed query without running it. Callers set the public properties, then pass an IQueryable to
 * Uygula. Each set criterion appends one Where, so all criteria combine with AND. An empty filter
 * returns the query unchanged, and no ordering is applied.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.ApplicationCore.Filters
{
    public class ReceteSarfFiltre
    {
        //------------------------------------
        public int? ReceteId { get; set; }
        public List<int> ReceteIdleri { get; set; }
        //------------------------------------
        public SarfTuru? Tur { get; set; }
        //------------------------------------
        public int? MalzemeId { get; set; }
        public List<int> MalzemeIdleri { get; set; }
        //------------------------------------
        public short? AmbarNo { get; set; }//Ambar Grup bazlı bakılacak 
        //------------------------------------
        public bool? SevkiyatBilesenKontrol { get; set; }
        //------------------------------------

        public ReceteSarfFiltre()
        {
            // Both lists start empty so Uygula can call Any() on them without a null check; an
            // empty list adds no condition.
            ReceteIdleri = new List<int>();
            MalzemeIdleri = new List<int>();
        }

        public IQueryable<ReceteSarf> Uygula(IQueryable<ReceteSarf> query)
        {
            //-------------   ReceteId    ------------------------------------
            if (ReceteId > 0)
            {
                // ReceteId > 0 is false for null, zero and negative values, so those skip this
                // step. When both ReceteId and ReceteIdleri are set, a row must satisfy both.
                query = query.Where(x => x.ReceteId == ReceteId);
            }
            if (this.ReceteIdleri.Any())
            {
                query = query.Where(x => this.ReceteIdleri.Contains(x.ReceteId));
            }
            //-------------   Tür   ---------------------------------------------------
            if (this.Tur != null)
            {
                query = query.Where(x => x.Tur == this.Tur);
            }
            //-------------   Malzeme ------------------------------------
            if (MalzemeId > 0)
            {
                // This also requires Tur to be Malzeme, so a set Tur of any other value combined
                // with MalzemeId matches no rows.
                query = query.Where(x => x.Tur == SarfTuru.Malzeme && x.SarfERPId == MalzemeId);
            }
            if (this.MalzemeIdleri.Any())
            {
                query = query.Where(x => x.Tur == SarfTuru.Malzeme && this.MalzemeIdleri.Contains(x.SarfERPId));
            }
            //-------------   Ambar    ------------------------------------
            if (AmbarNo > 0)
            {
                // ToString("000") pads to at least three digits before the prefix match: AmbarNo 7
                // gives "007" and matches an Ambar starting "007" but not "07", while 1234 stays
                // "1234".
                query = query.Where(x => x.Ambar.StartsWith(AmbarNo.Value.ToString("000")));
            }
            //-------------   Sevkiyat Reçetesi'ne dahil olacak mı?    ------------------------------------
            if (SevkiyatBilesenKontrol != null)
            {
                query = query.Where(x => x.SevkiyatBilesenKontrol == SevkiyatBilesenKontrol.Value);
            }
            return query;
        }
    }
}
