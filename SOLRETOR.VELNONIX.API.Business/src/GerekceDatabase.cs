/*
 * Loads active reasons and, for those of the Secenek kind, fills Degerler with the options whose
 * GerekceId points to them. Both overloads read every active option first, then match them in
 * memory.
 */
using SOLRETOR.VELNONIX.API.Core.Entity;
using SOLRETOR.VELNONIX.API.Core.MsSQL;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.API.Business;

public class GerekceDatabase : DatabaseBaseUretim
{
    public GerekceDatabase(string database) : base(database)
    {
    }

    public List<Gerekce> ToList()
    {
        GerekceSecenekDatabase secenekDatabase = new(UretimCalismaVeritabani);
        List<GerekceSecenek> secenekler = secenekDatabase.ToList();

        List<Gerekce> liste = Database.GetTable<Gerekce>().Select().Where("AKTIF = @aktif", new DbParameter("@aktif", true)).ToList();
        liste.ForEach(x =>
        {
            // Only Secenek reasons get options. AddRange needs Degerler to be a list
            // already, and it appends to it.
            if (x.Tur == GerekceTur.Secenek)
            {
                x.Degerler.AddRange(secenekler.Where(s => s.GerekceId == x.Id));
            }
        });

        // Unlike the form lookup, a reason is kept even if it ends up with no options.
        return liste;
    }

    /// <summary>
    /// Gerekçelerin hangi işlemlerde kullanılacağına göre liste doldurur
    /// </summary>
    /// <param name="islem">İşlem</param>
    public List<Gerekce> ToList(GerekceIslem islem)
    {
        GerekceSecenekDatabase secenekDatabase = new(UretimCalismaVeritabani);
        List<GerekceSecenek> secenekler = secenekDatabase.ToList();

        // ISLEM is tested as a bit flag set: a reason is kept when it shares at least one bit with
        // islem. For example, ISLEM 6 matches islem 2 or 4, but not 1.
        List<Gerekce> liste = Database.GetTable<Gerekce>().Select().Where("ISLEM & @islem <> 0", new DbParameter("@islem", islem)).Where("AKTIF = @aktif", new DbParameter("@aktif", true)).ToList();
        liste.ForEach(x =>
        {
            if (x.Tur == GerekceTur.Secenek)
            {
                // Same option fill as the unfiltered overload.
                x.Degerler.AddRange(secenekler.Where(s => s.GerekceId == x.Id));
            }
        });

        return liste;
    }
}
