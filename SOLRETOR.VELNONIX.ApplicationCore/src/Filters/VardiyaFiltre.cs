/*
 * Narrows a query of Vardiya rows by optional ranges on the start and end dates and by the active
 * flag. Each property that is set adds one Where clause, so the clauses combine with AND and any
 * unset property leaves the query unchanged.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;
using System.Linq;

namespace SOLRETOR.VELNONIX.ApplicationCore.Filters
{
	public class VardiyaFiltre
	{
		public DateTime? BaslangicTarihiIlk { get; set; }
		public DateTime? BaslangicTarihiSon { get; set; }
		public DateTime? BitisTarihiIlk { get; set; }
		public DateTime? BitisTarihiSon { get; set; }
		public bool? Aktif { get; set; }
        /// <summary>
        /// Both bounds of each range are inclusive. If no property is set, the query passed in is
        /// returned as it was.
        /// </summary>
        public IQueryable<Vardiya> Uygula(IQueryable<Vardiya> query)
        {
            if (BaslangicTarihiIlk.HasValue)
                query = query.Where(x => x.Baslangic >= BaslangicTarihiIlk);
            if (BaslangicTarihiSon.HasValue)
                query = query.Where(x => x.Baslangic <= BaslangicTarihiSon);
            if (BitisTarihiIlk.HasValue)
                query = query.Where(x => x.Bitis >= BitisTarihiIlk);
            if (BitisTarihiSon.HasValue)
                query = query.Where(x => x.Bitis <= BitisTarihiSon);
            if (Aktif.HasValue)
                query = query.Where(x => x.Aktif == Aktif);
            return query;
        }
    }
}
