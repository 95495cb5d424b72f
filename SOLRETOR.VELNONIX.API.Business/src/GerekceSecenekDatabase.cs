/*
 * Returns the active reason options from the working production database. GerekceDatabase loads
 * this whole list and hands options to reasons by GerekceId.
 */
using SOLRETOR.VELNONIX.API.Core.Entity;
using SOLRETOR.VELNONIX.API.Core.MsSQL;
using System.Collections.Generic;

namespace SOLRETOR.VELNONIX.API.Business;

public class GerekceSecenekDatabase : DatabaseBaseUretim
{
    public GerekceSecenekDatabase(string database) : base(database)
    {
    }

    public List<GerekceSecenek> ToList()
    {
        return Database.GetTable<GerekceSecenek>().Select().Where("AKTIF = @aktif", new DbParameter("@aktif", true)).ToList();
    }
}
