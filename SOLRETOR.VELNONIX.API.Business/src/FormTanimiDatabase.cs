/*
 * Loads active form definitions and attaches each one's form type. The types are read through a
 * separate FormTuruDatabase opened on the same working database.
 */
using SOLRETOR.VELNONIX.API.Core.Entity;
using SOLRETOR.VELNONIX.API.Core.MsSQL;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.API.Business;

public class FormTanimiDatabase : DatabaseBaseUretim
{
    public FormTanimiDatabase(string database) : base(database)
    {
    }

    public List<FormTanimi> ToList()
    {
        FormTuruDatabase database = new(UretimCalismaVeritabani);
        List<FormTuru> formTurleri = database.ToList();

        List<FormTanimi> liste = Database.GetTable<FormTanimi>().Select().Where("AKTIF = @aktif", new DbParameter("@aktif", true)).ToList();
        // Types are matched in memory by Id == TurId. A form whose type is missing or inactive
        // gets null here and is dropped by the filter below.
        liste.ForEach(x => x.FormTuru = formTurleri.FirstOrDefault(y => y.Id == x.TurId));

        return liste.Where(x => x.FormTuru != null).ToList();
    }

    public List<FormTanimi> Where(int formTuruId)
    {
        FormTuruDatabase database = new(UretimCalismaVeritabani);
        List<FormTuru> formTurleri = database.ToList();

        // Narrows the list to one type via TURREF, yet still loads every active type for the
        // match.
        List<FormTanimi> liste = Database.GetTable<FormTanimi>().Select().Where("TURREF = @turId", new DbParameter("@turId", formTuruId)).Where("AKTIF = @aktif", new DbParameter("@aktif", true)).ToList();
        liste.ForEach(x => x.FormTuru = formTurleri.FirstOrDefault(y => y.Id == x.TurId));

        return liste.Where(x => x.FormTuru != null).ToList();
    }
}
