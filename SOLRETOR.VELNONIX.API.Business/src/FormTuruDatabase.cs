/*
 * Returns the active form types from the working production database. FormTanimiDatabase uses this
 * list to attach a type to each form.
 */
using SOLRETOR.VELNONIX.API.Core.Entity;
using SOLRETOR.VELNONIX.API.Core.MsSQL;
using System.Collections.Generic;

namespace SOLRETOR.VELNONIX.API.Business;

public class FormTuruDatabase : DatabaseBaseUretim
{
    public FormTuruDatabase(string database) : base(database)
    {
    }

    public List<FormTuru> ToList()
    {
        return Database.GetTable<FormTuru>().Select().Where("AKTIF = @aktif", new DbParameter("@aktif", true)).ToList();
    }
}
