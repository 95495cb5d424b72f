/*
 * Applies the set criteria to a ReceteMamul query as successive Where clauses. It returns the
 * query ordered by ReceteId and then Id, so rows of the same Recete stay grouped. MalzemeId and
 * MalzemeIdleri are matched against MamulERPId, and MalzemeKodu is matched against MamulKodu.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace SOLRETOR.VELNONIX.ApplicationCore.Filters
{
    public class ReceteMamulFiltre
    {
        public int? ReceteId { get; set; }
        public int? MalzemeId { get; set; }
        public List<int> ReceteIdleri { get; set; }
        public List<int> MalzemeIdleri { get; set; }
        public string MalzemeKodu { get; set; }
        public short? AmbarNo { get; set; }
        public MamulTuru? Tur { get; set; }
        public ReceteMamulFiltre()
        {
            ReceteIdleri = new List<int>();
            MalzemeIdleri = new List<int>();
        }
        public IQueryable<ReceteMamul> Uygula(IQueryable<ReceteMamul> query)
        {
            // With a null ReceteId the lifted comparison is false, so a null or non-positive value
            // adds no filter. The same holds for MalzemeId and AmbarNo.
            if (ReceteId > 0)
            {
                query = query.Where(x => x.ReceteId == ReceteId);
            }
            if (ReceteIdleri.Any())
            {
                query = query.Where(x => ReceteIdleri.Contains(x.ReceteId));
            }
            if (MalzemeId > 0)
            {
                query = query.Where(x => x.MamulERPId == MalzemeId);
            }
            if (MalzemeIdleri.Any())
            {
                query = query.Where(x => MalzemeIdleri.Contains(x.MamulERPId));
            }
            if (!string.IsNullOrWhiteSpace(MalzemeKodu))
            {
                query = query.Where(x => x.MamulKodu == MalzemeKodu);
            }
            if (AmbarNo > 0)
            {
                // The number is padded to three digits and matched as a prefix, so AmbarNo 5
                // becomes "005" and keeps Ambar values starting with "005". Values above 999 get
                // no padding.
                query = query.Where(x => x.Ambar.StartsWith(AmbarNo.Value.ToString("000")));
            }
            if (Tur.HasValue)
            {
                query = query.Where(x => x.Tur == Tur.Value);
            }
            return query.OrderBy(x => x.ReceteId).ThenBy(x => x.Id);
        }
    }
}
