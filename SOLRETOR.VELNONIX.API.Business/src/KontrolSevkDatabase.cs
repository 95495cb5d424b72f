/*
 * Reads and writes control-shipment records and builds unsaved shipment rows for an order or a
 * production. The rows come from the production's raw-material lines (URETIMDETAY) and
 * finished-product lines (URETIMMAMUL). SiparisIleSevkBilgileriAl and UretimIleSevkBilgileriAl run
 * the same two-branch query and differ only in the filter column and in the Modul and ReferansId
 * values they write. Both pass their rows through BarkodlariYukle, which attaches material
 * barcodes grouped by firm number before the list is returned. Ekle inserts records one by one and
 * stops at the first failed insert.
 */
using SOLRETOR.VELNONIX.API.Core.Entity;
using SOLRETOR.VELNONIX.API.Core.Models;
using SOLRETOR.VELNONIX.API.Core.MsSQL;
using SOLRETOR.VELNONIX.API.DataAccess;

namespace SOLRETOR.VELNONIX.API.Business;

public class KontrolSevkDatabase : DatabaseBaseUretim
{
    /// <summary>
    /// Passes the database name to the base class, which supplies the Database object used by every
    /// method here.
    /// </summary>
    public KontrolSevkDatabase(string database) : base(database)
    {
    }

    /// <summary>
    /// Reads the rows whose ID matches and returns the first, or null when none match.
    /// </summary>
    public KontrolSevk FirstOrDefault(int id)
    {
        return Database.GetTable<KontrolSevk>()
                       .Select()
                       .Where("ID = @id", new DbParameter("@id", id))
                       .ToList()
                       .FirstOrDefault();
    }


    /// <summary>
    /// Filters on MODUL, FORMTANIMREF and UREF together; returns an empty list when nothing
    /// matches.
    /// </summary>
    public List<KontrolSevk> ToList(KontrolFormModul modul, int formTanimId, int referansId)
    {
        return Database.GetTable<KontrolSevk>()
                       .Select()
                       .Where("MODUL = @modul", new DbParameter("@modul", modul))
                       .Where("FORMTANIMREF = @formTanimId", new DbParameter("@formTanimId", formTanimId))
                       .Where("UREF = @referansId", new DbParameter("@referansId", referansId))
                       .ToList();
    }

    /// <summary>
    /// Builds rows for every production whose RSTSIPREF equals siparisId. Each row gets Modul 0 and
    /// ReferansId set to the order reference. Id is 0 and the measurement, approval and
    /// checked-quantity columns are zero, so the rows are fresh templates, not stored records.
    /// </summary>
    public List<KontrolSevkViewModel> SiparisIleSevkBilgileriAl(int siparisId, KontrolSevkOlusturmaTuru tur)
    {
        // The first branch yields raw-material rows and the second finished-product rows. A branch
        // returns rows only when its bit in KONTROLBIRIMI is set. The IS NOT NULL checks drop the
        // LEFT JOIN rows of productions that have no lines. UNION ALL keeps duplicate rows.
        string query = @"SELECT 0 AS Id
                                   ,CONVERT(int, U.FIRMNR) AS [LOGOFirmaNumarasi]
                                   ,CAST(0 AS smallint) AS [Modul]
                                   ,0 AS [FormTanimiId]
                                   ,U.RSTSIPREF AS [ReferansId]
                                   ,U.ID AS [UretimId]
                                   ,CAST(@KB_HAMMADDE AS smallint) AS [Tur]
                                   ,UD.REF AS [MalzemeId]
                                   ,UD.KOD AS [Kod]
                                   ,UD.ACK AS [Aciklama]
                                   ,UD.BIRIM AS [Birim]
                                   ,UD.MIKTAR AS [Miktar]
                                   ,CAST(0 AS float) AS [KontrolEdilenMiktar]
                                   ,CAST(0 AS bit) AS [Onay]
                                   ,CAST(0 AS float) AS [En]
                                   ,CAST(0 AS float) AS [Boy]
                                   ,CAST(0 AS float) AS [Yukseklik]
                                   ,CAST(0 AS float) AS [Desi]
                                   ,'' AS [SatirAciklamasi]
                             FROM URETIM U
                             LEFT JOIN URETIMDETAY UD ON UD.URREF = U.ID
                             WHERE (U.KONTROLBIRIMI & @KB_HAMMADDE) <> 0 AND
                                   UD.REF IS NOT NULL AND
                                   U.RSTSIPREF = @ID

                             UNION ALL

                             SELECT 0 AS Id
                                   ,CONVERT(int, U.FIRMNR) AS [LOGOFirmaNumarasi]
                                   ,CAST(0 AS smallint) AS [Modul]
                                   ,0 AS [FormTanimiId]
                                   ,U.RSTSIPREF AS [ReferansId]
                                   ,U.ID AS [UretimId]
                                   ,CAST(@KB_MAMUL AS smallint) AS [Tur]
                                   ,UM.MREF AS [MalzemeId]
                                   ,UM.MKOD AS [Kod]
                                   ,UM.MACK AS [Aciklama]
                                   ,UM.MBIRIM AS [Birim]
                                   ,UM.MIKTAR AS [Miktar]
                                   ,CAST(0 AS float) AS [KontrolEdilenMiktar]
                                   ,CAST(0 AS bit) AS [Onay]
                                   ,CAST(0 AS float) AS [En]
                                   ,CAST(0 AS float) AS [Boy]
                                   ,CAST(0 AS float) AS [Yukseklik]
                                   ,CAST(0 AS float) AS [Desi]
                                   ,'' AS [SatirAciklamasi]
                             FROM URETIM U
                             LEFT JOIN URETIMMAMUL UM ON UM.UREF = U.ID
                             WHERE (U.KONTROLBIRIMI & @KB_MAMUL) <> 0 AND
                                   UM.MREF IS NOT NULL AND
                                   U.RSTSIPREF = @ID";

        // These parameters both filter and label the rows: Tur is cast from the same value. For
        // tur == Mamul, @KB_HAMMADDE is 0, so (KONTROLBIRIMI & 0) <> 0 is false and only
        // finished-product rows (Tur 2) return. For Hammadde, @KB_MAMUL is 0 and only raw-material
        // rows (Tur 1) return. Any other tur keeps both. With KONTROLBIRIMI 3, both branches
        // match.
        var kb_hammadde = new DbParameter("@KB_HAMMADDE", tur == KontrolSevkOlusturmaTuru.Mamul ? 0 : 1);
        var kb_mamul = new DbParameter("@KB_MAMUL", tur == KontrolSevkOlusturmaTuru.Hammadde ? 0 : 2);
        var id = new DbParameter("@ID", siparisId);

        // Read fills the view model from the column aliases, so the aliases in the query must keep
        // matching the property names.
        List<KontrolSevkViewModel> sevkler = Database.Read<KontrolSevkViewModel>(query, kb_hammadde, kb_mamul, id);
        BarkodlariYukle(sevkler);

        return sevkler;
    }

    /// <summary>
    /// Same query as the order variant, filtered on the production ID instead. It writes Modul 1
    /// and uses the production ID as both ReferansId and UretimId.
    /// </summary>
    public List<KontrolSevkViewModel> UretimIleSevkBilgileriAl(int uretimId, KontrolSevkOlusturmaTuru tur)
    {
        string query = @"SELECT 0 AS Id
                                   ,CONVERT(int, U.FIRMNR) AS [LOGOFirmaNumarasi]
                                   ,CAST(1 AS smallint) AS [Modul]
                                   ,0 AS [FormTanimiId]
                                   ,U.ID AS [ReferansId]
                                   ,U.ID AS [UretimId]
                                   ,CAST(@KB_HAMMADDE AS smallint) AS [Tur]
                                   ,UD.REF AS [MalzemeId]
                                   ,UD.KOD AS [Kod]
                                   ,UD.ACK AS [Aciklama]
                                   ,UD.BIRIM AS [Birim]
                                   ,UD.MIKTAR AS [Miktar]
                                   ,CAST(0 AS float) AS [KontrolEdilenMiktar]
                                   ,CAST(0 AS bit) AS [Onay]
                                   ,CAST(0 AS float) AS [En]
                                   ,CAST(0 AS float) AS [Boy]
                                   ,CAST(0 AS float) AS [Yukseklik]
                                   ,CAST(0 AS float) AS [Desi]
                                   ,'' AS [SatirAciklamasi]
                             FROM URETIM U
                             LEFT JOIN URETIMDETAY UD ON UD.URREF = U.ID
                             WHERE (U.KONTROLBIRIMI & @KB_HAMMADDE) <> 0 AND
                                   UD.REF IS NOT NULL AND
                                   U.ID = @ID

                             UNION ALL

                             SELECT 0 AS Id
                                   ,CONVERT(int, U.FIRMNR) AS [LOGOFirmaNumarasi]
                                   ,CAST(1 AS smallint) AS [Modul]
                                   ,0 AS [FormTanimiId]
                                   ,U.ID AS [ReferansId]
                                   ,U.ID AS [UretimId]
                                   ,CAST(@KB_MAMUL AS smallint) AS [Tur]
                                   ,UM.MREF AS [MalzemeId]
                                   ,UM.MKOD AS [Kod]
                                   ,UM.MACK AS [Aciklama]
                                   ,UM.MBIRIM AS [Birim]
                                   ,UM.MIKTAR AS [Miktar]
                                   ,CAST(0 AS float) AS [KontrolEdilenMiktar]
                                   ,CAST(0 AS bit) AS [Onay]
                                   ,CAST(0 AS float) AS [En]
                                   ,CAST(0 AS float) AS [Boy]
                                   ,CAST(0 AS float) AS [Yukseklik]
                                   ,CAST(0 AS float) AS [Desi]
                                   ,'' AS [SatirAciklamasi]
                             FROM URETIM U
                             LEFT JOIN URETIMMAMUL UM ON UM.UREF = U.ID
                             WHERE (U.KONTROLBIRIMI & @KB_MAMUL) <> 0 AND
                                   UM.MREF IS NOT NULL AND
                                   U.ID = @ID";

        // The tur-to-bit mapping is the same as in SiparisIleSevkBilgileriAl: 1 for raw materials,
        // 2 for finished products, 0 to switch a branch off.
        var kb_hammadde = new DbParameter("@KB_HAMMADDE", tur == KontrolSevkOlusturmaTuru.Mamul ? 0 : 1);
        var kb_mamul = new DbParameter("@KB_MAMUL", tur == KontrolSevkOlusturmaTuru.Hammadde ? 0 : 2);
        var id = new DbParameter("@ID", uretimId);

        List<KontrolSevkViewModel> sevkler = Database.Read<KontrolSevkViewModel>(query, kb_hammadde, kb_mamul, id);
        BarkodlariYukle(sevkler);

        return sevkler;
    }

    private void BarkodlariYukle(List<KontrolSevkViewModel> liste)
    {
        // Returns early on an empty list, so no barcode lookup or LOGOMalzemeDatabase is created.
        if (liste.Count == 0)
            return;

        LOGOMalzemeDatabase malzemeDatabase = new();

        // Rows are grouped by firm number because the barcode lookup takes one firm number per
        // call.
        var gruplar = liste.GroupBy(x => x.LOGOFirmaNumarasi);

        foreach (var grup in gruplar)
        {
            int firmaNumarasi = grup.Key;

            // One lookup per firm, with the MalzemeId of every row in that group; the same
            // material can appear more than once.
            var malzemeBarkodlari = malzemeDatabase.MalzemeBarkodlariniAl(firmaNumarasi, grup.Select(x => x.MalzemeId));

            // Each row gets every barcode whose Id equals its MalzemeId, so rows sharing a
            // material receive the same barcodes. Rows with no match are left unchanged. AddRange
            // appends to what the row already holds.
            foreach (var sevk in grup)
                sevk.Barkodlar.AddRange(malzemeBarkodlari.Where(x => x.Id == sevk.MalzemeId).Select(x => x.Barkod));
        }
    }

    /// <summary>
    /// Inserts each record in list order.
    /// </summary>
    public void Ekle(List<KontrolSevk> liste)
    {
        foreach (KontrolSevk sevk in liste)
        {
            // A null ACK is replaced by an empty string before the insert; other null fields are
            // passed through as they are.
            sevk.ACK ??= string.Empty;
            bool insertResult = Database.Insert(sevk);
            if (!insertResult)
            {
                // Throws on the first failed insert and carries the failing record. Records
                // earlier in the list are already inserted and this method does not remove them;
                // later records are not attempted.
                throw new SqlOperationException("Kontrol sevk ekleme sırasında bir sorun oluştu.", sevk);
            }
        }
    }
}
