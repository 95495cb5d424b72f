/*
 * Narrows a Paket query by whichever criteria are set. Each criterion adds another Where, so every
 * set criterion must hold together, and the result is sorted by Id. The query stays deferred and
 * nothing runs until the caller enumerates it.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace SOLRETOR.VELNONIX.ApplicationCore.Filters
{
    public class PaketFiltre
    {
        public int? Id { get; set; }
        public List<string> MalzemeAciklamalari { get; set; }
        public string Aciklama { get; set; }
        public bool? Aktif { get; set; }
        public string Barkod { get; set; }
        public PaketFiltre()
        {
            // Starting with an empty list lets Uygula call Any without a null check, and leaving
            // the list empty adds no filter.
            MalzemeAciklamalari = new List<string>();
        }
        public IQueryable<Paket> Uygula(IQueryable<Paket> query)
        {
            if (Id.HasValue)
            {
                query = query.Where(x => x.Id == Id);
            }
            if (MalzemeAciklamalari.Any())
            {
                // The list is matched against Aciklama, so it can combine with the single Aciklama
                // criterion below and both must then match.
                query = query.Where(x => MalzemeAciklamalari.Contains(x.Aciklama));
            }
            if (Aktif.HasValue)
            {
                query = query.Where(x => x.Aktif == Aktif.Value);
            }
            if (!string.IsNullOrWhiteSpace(Aciklama))
            {
                query = query.Where(x => x.Aciklama == Aciklama);
            }
            if (!string.IsNullOrWhiteSpace(Barkod))
            {
                query = query.Where(x => x.Barkod == Barkod);
            }
            return query.OrderBy(x => x.Id);
        }
    }
}
