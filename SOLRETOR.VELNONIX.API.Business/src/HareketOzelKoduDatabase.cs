/*
 * Returns every HareketOzelKodu row from the working production database. Unlike the sibling
 * lookups, it applies no AKTIF filter.
 */
using SOLRETOR.VELNONIX.API.Core.Entity;
using SOLRETOR.VELNONIX.API.Core.MsSQL;
using System.Collections.Generic;

namespace SOLRETOR.VELNONIX.API.Business;

public class HareketOzelKoduDatabase : DatabaseBaseUretim
{
    public HareketOzelKoduDatabase(string database) : base(database)
    {
    }

    public List<HareketOzelKodu> ToList()
    {
        return Database.GetTable<HareketOzelKodu>().Select().ToList();
    }
}
