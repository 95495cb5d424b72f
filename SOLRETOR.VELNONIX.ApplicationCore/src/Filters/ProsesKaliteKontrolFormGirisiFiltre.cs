/*
 * Builds up a query over ProsesKaliteKontrolFormGirisi rows by adding one Where for each criterion
 * that has a value, so null criteria are ignored and the set ones combine with AND.
 * KontrolFormGrubuId is matched through the related ProsesKaliteKontrolFormu rather than through a
 * column on the entry itself. No ordering is applied, so the caller decides the sort.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System.Linq;
using System.Linq.Expressions;

namespace SOLRETOR.VELNONIX.ApplicationCore.Filters
{
    public class ProsesKaliteKontrolFormGirisiFiltre
    {
        public int? KontrolFormGrubuId { get; set; }
        public int? UretimId { get; set; }
        public int? FormId { get; set; }
        public int? IsEmriId{ get; set; }
        public int? OperasyonId { get; set; }
        public int? MakineEkipmanId { get; set; }
        public int? FisNo { get; set; }
        public bool? UretimKontrolleri { get; set; }
        public ProsesKaliteKontrolFormGirisiSonuc? Sonuc { get; set; }
        public ProsesKaliteKontrolTuru? Tur { get; set; }
        public IQueryable<ProsesKaliteKontrolFormGirisi> Uygula(IQueryable<ProsesKaliteKontrolFormGirisi> query)
        {
            if (KontrolFormGrubuId.HasValue)
            {
                query = query.Where(x => x.ProsesKaliteKontrolFormu.KontrolFormGrubuId == KontrolFormGrubuId);
            }
            if (UretimId.HasValue)
            {
                query = query.Where(x => x.UretimId == UretimId);
            }
            if (FormId.HasValue)
            {
                query = query.Where(x => x.ProsesKaliteKontrolFormuId == FormId);
            }
            if (IsEmriId.HasValue)
            {
                query = query.Where(x => x.IsEmriId == IsEmriId);
            }
            if (OperasyonId.HasValue)
            {
                query = query.Where(x => x.OperasyonId == OperasyonId);
            }
            if (MakineEkipmanId.HasValue)
            {
                // MakineEkipmanId is compared with MakineYadaEkipmanId, and FisNo below is
                // compared with FISNO.
                query = query.Where(x => x.MakineYadaEkipmanId == MakineEkipmanId);
            }
            if (FisNo.HasValue)
            {
                query = query.Where(x => x.FISNO == FisNo);
            }
            if (Tur.HasValue)
            {
                // Both sides are compared as nullable ints, so the enum criterion matches by its
                // underlying numeric value.
                query = query.Where(x => (int?)x.Tur == (int?)Tur);
            }
            if (Sonuc.HasValue)
            {
                query = query.Where(x => x.Sonuc == Sonuc.Value);
            }
            // Only true adds a filter, keeping entries whose OperasyonId and IsEmriId are both 0.
            // False behaves like null and leaves the query unchanged.
            if(UretimKontrolleri.HasValue)
            {
                if (UretimKontrolleri.Value == true)
                {
                    query = query.Where(x => x.OperasyonId == 0 && x.IsEmriId == 0);
                }
            }
            return query;
        }
    }
}
