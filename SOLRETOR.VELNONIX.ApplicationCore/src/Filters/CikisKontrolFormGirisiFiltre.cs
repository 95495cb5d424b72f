/*
 * Narrows an IQueryable of CikisKontrolFormGirisi rows by form group, by form, by entry type and
 * by KayitId, each applied only when set, and returns the rows in the source order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.Filters
{
    public class CikisKontrolFormGirisiFiltre
    {
        public Int32? KontrolFormGrubuId { get; set; }

        public Int32? CikisKontrolFormuId { get; set; }

        public List<CikisKontrolFormGirisiTuru> Turler { get; set; }

        public Int32? KayitId { get; set; }

        public CikisKontrolFormGirisiFiltre()
        {
            Turler = new List<CikisKontrolFormGirisiTuru>();
        }

        public IQueryable<CikisKontrolFormGirisi> Uygula(IQueryable<CikisKontrolFormGirisi> query)
        {
            if (KontrolFormGrubuId.HasValue)
            {
                // The group is matched through the KontrolFormGrubuId of the related
                // CikisKontrolFormu.
                query = query.Where(x => x.CikisKontrolFormu.KontrolFormGrubuId == KontrolFormGrubuId.Value);
            }
            if (CikisKontrolFormuId.HasValue)
            {
                query = query.Where(x => x.CikisKontrolFormuId == CikisKontrolFormuId.Value);
            }
            // Turler acts as an any-of list: an empty list keeps all types, and otherwise a row
            // passes if its Tur is one of the listed values.
            if (Turler.Any())
            {
                query = query.Where(x => Turler.Contains(x.Tur));
            }
            if (KayitId.HasValue)
            {
                query = query.Where(x => x.KayitId == KayitId.Value);
            }

            return query;
        }
    }
}
