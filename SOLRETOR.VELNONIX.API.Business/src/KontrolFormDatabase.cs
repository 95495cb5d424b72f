/*
 * Loads and inserts control forms in the production database. Both FirstOrDefault overloads fetch
 * one KontrolForm row and return null when there is none. When a row is found, they append to
 * SevkListesi the KontrolSevk rows that match the form's module, form definition id and reference
 * id. Ekle inserts the form, throws SqlOperationException when the insert reports failure, and
 * then saves either SevkListesi or the Paketler quantities, depending on the module.
 */
using SOLRETOR.VELNONIX.API.Core.Entity;
using SOLRETOR.VELNONIX.API.Core.MsSQL;

namespace SOLRETOR.VELNONIX.API.Business;

public class KontrolFormDatabase : DatabaseBaseUretim 
{
    public KontrolFormDatabase(string database) : base(database)
    {
    }

    public KontrolForm FirstOrDefault(int id)
    {
        KontrolForm? entity = Database.GetTable<KontrolForm>().Select().Where("ID = @id", new DbParameter("@id", id)).ToList().FirstOrDefault();
        if (entity == null)
        {
            return null;
        }

        KontrolSevkDatabase kontrolSevkDatabase = new KontrolSevkDatabase(UretimCalismaVeritabani);

        // The shipment rows are matched by the form's own Modul, FormTanimId and ReferansId. This
        // is the same triple the other overload filters on, so both overloads return forms filled
        // the same way.
        List<KontrolSevk> kontrolSevks = kontrolSevkDatabase.ToList(entity.Modul, entity.FormTanimId, entity.ReferansId);
        entity.SevkListesi.AddRange(kontrolSevks);
        
        return entity;
    }
    /// <summary>
    /// Filters on the TUR, FORMTANIMREF and UREF columns. If several rows match, only the first
    /// returned is used.
    /// </summary>
    public KontrolForm FirstOrDefault(KontrolFormModul modul, int formTanimId, int referansId)
    {
        KontrolForm? entity = Database.GetTable<KontrolForm>()
             .Select()
             .Where("TUR = @modul", new DbParameter("@modul", modul))
             .Where("FORMTANIMREF = @formTanimId", new DbParameter("@formTanimId", formTanimId))
             .Where("UREF = @referansId", new DbParameter("@referansId", referansId))
             .ToList()
             .FirstOrDefault();

        if (entity == null)
        {
            return null;
        }

        KontrolSevkDatabase kontrolSevkDatabase = new KontrolSevkDatabase(UretimCalismaVeritabani);

        List<KontrolSevk> kontrolSevks = kontrolSevkDatabase.ToList(entity.Modul, entity.FormTanimId, entity.ReferansId);
        entity.SevkListesi.AddRange(kontrolSevks);

        return entity;
    }

    public void Ekle(KontrolForm kontrolForm)
    {
        // A null description is replaced with an empty string, so the insert never sends null for
        // it.
        kontrolForm.Aciklama = kontrolForm.Aciklama ?? string.Empty;
        bool insert = Database.Insert<KontrolForm>(kontrolForm);
        // The exception is raised before any shipment or package write, so neither list is saved
        // when the form row was not inserted.
        if (!insert)
        {
            throw new SqlOperationException("Kontrol formu ekleme işlemi sonrası etkilenen satır adedi 1 olmadı.", kontrolForm);
        }

        KontrolSevkDatabase kontrolSevkDatabase = new KontrolSevkDatabase(UretimCalismaVeritabani);
        PaketlemeDatabase paketlemeDatabase = new PaketlemeDatabase(UretimCalismaVeritabani);

        // The order and production modules save SevkListesi. The packaging modules only update
        // the control quantities of Paketler.
        if (kontrolForm.Modul == KontrolFormModul.Siparis || kontrolForm.Modul == KontrolFormModul.Uretim)
        {
            kontrolSevkDatabase.Ekle(kontrolForm.SevkListesi);
        }
        else
        {
            // Any module value other than Siparis or Uretim takes this branch, and SevkListesi is
            // not saved for it.
            paketlemeDatabase.KontrolMiktarlariniGuncelle(kontrolForm.Paketler);
        }
    }
}
