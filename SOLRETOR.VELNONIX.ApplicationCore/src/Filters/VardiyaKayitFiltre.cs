/*
 * Narrows a query of VardiyaKayit rows by optional record ids, station ids and exact shift start
 * and end dates. Each criterion adds its own Where clause, so all the given criteria must hold
 * together.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.ApplicationCore.Filters
{
	public class VardiyaKayitFiltre
	{
		public int? Id { get; set; }
		public List<int> Idler { get; set; }
		public int? IstasyonId { get; set; }
		public List<int> IstasyonIdler { get; set; }
		public System.DateTime? VardiyaBaslamaTarih { get; set; }
		public System.DateTime? VardiyaBitisTarih { get; set; }

		/// <summary>
		/// The lists start empty so Uygula can call Any() on them without a null check. Setting
		/// either list to null would make Uygula throw.
		/// </summary>
		public VardiyaKayitFiltre()
		{
			Idler = new List<int>();
			IstasyonIdler = new List<int>();
		}

		public IQueryable<VardiyaKayit> Uygula(IQueryable<VardiyaKayit> query)
		{
			// A null, zero or negative Id skips this filter, because the lifted comparison is
			// false for each of those.
			if (Id > 0)
				query = query.Where(x => x.Id == Id);
			if (Idler.Any())
				query = query.Where(x => Idler.Contains(x.Id));
			if (IstasyonId > 0)
				query = query.Where(x => x.IstasyonId == IstasyonId);
			if (IstasyonIdler.Any())
				query = query.Where(x => IstasyonIdler.Contains(x.IstasyonId));
			// Only the date part of the filter value is used, and the match is by equality, so a
			// stored value with a time other than midnight will not match.
			if (VardiyaBaslamaTarih.HasValue)
				query = query.Where(x => x.VardiyaBaslamaTarih == VardiyaBaslamaTarih.Value.Date);
			if (VardiyaBitisTarih.HasValue)
				query = query.Where(x => x.VardiyaBitisTarih == VardiyaBitisTarih.Value.Date);
			return query;
		}
	}

}
