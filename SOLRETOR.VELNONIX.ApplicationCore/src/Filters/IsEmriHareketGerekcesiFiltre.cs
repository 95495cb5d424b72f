/*
 * Filters movement-reason records by operation flag and active state, skipping each criterion left
 * null.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;
using System.Linq;

namespace SOLRETOR.VELNONIX.ApplicationCore.Filters
{
    public class IsEmriHareketGerekcesiFiltre
    {
        public Nullable<Models.IsEmriHareketGerekceIslemi> Islem { get; set; }
        public Nullable<bool> Aktif { get; set; }
        public IQueryable<IsEmriHareketGerekcesi> Uygula(IQueryable<IsEmriHareketGerekcesi> query)
        {
            // HasFlag keeps a record only when every bit of the requested value is set in its
            // Islem. A combined value therefore requires all of its flags.
            if (Islem.HasValue)
            {
                query = query.Where(x => x.Islem.HasFlag(Islem.Value));
            }
            if (Aktif.HasValue)
            {
                query = query.Where(x => x.Aktif == Aktif.Value);
            }
            return query;
        }
    }
}
