/*
 * Adds one Where for each criterion on a ReceteRotaPlani query, so every set criterion must match,
 * and returns the query unsorted. Each criterion is an int that counts only when it has a value
 * above zero, so null, 0 or negative values are ignored. A filter with no positive values returns
 * the query unchanged.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System.Linq;

namespace SOLRETOR.VELNONIX.ApplicationCore.Filters
{
    public class ReceteRotaPlaniFiltre
    {
        public int? ReceteId { get; set; }
        public int? RotaId { get; set; }
        public int? RotaNo { get; set; }
        public int? OperasyonId { get; set; }
        public int? IstasyonId { get; set; }
        public IQueryable<ReceteRotaPlani> Uygula(IQueryable<ReceteRotaPlani> query)
        {
            if (ReceteId.HasValue)
            {
                if (ReceteId.Value > 0)
                {
                    query = query.Where(x => x.ReceteId == ReceteId);
                }
            }
            if (RotaId.HasValue)
            {
                if (RotaId.Value > 0)
                {
                    query = query.Where(x => x.RotaId == RotaId);
                }
            }
            if (RotaNo.HasValue)
            {
                if (RotaNo.Value > 0)
                {
                    // RotaNo is matched separately from RotaId, so when both are set a row must
                    // match each of them.
                    query = query.Where(x => x.RotaNo == RotaNo);
                }
            }
            if (OperasyonId.HasValue)
            {
                if (OperasyonId.Value > 0)
                {
                    query = query.Where(x => x.OperasyonId == OperasyonId);
                }
            }
            if (IstasyonId.HasValue)
            {
                if (IstasyonId.Value > 0)
                {
                    query = query.Where(x => x.IstasyonId == IstasyonId);
                }
            }
            return query;
        }
    }
}
