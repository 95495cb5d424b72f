/*
 * Reads and edits URETIMDETAY rows belonging to one production, which are keyed by URREF, through
 * the Database object inherited from DatabaseBaseUretim. The per-production list is filled in
 * memory with code and description from the HareketOzelKoduDatabase list. The material writes pull
 * material and unit data from LOGOMalzemeDatabase and LOGOBirimDatabase in the Logo company given
 * by the production's LOGOFirmaNumarasi, parsed as an int. MalzemeEkle, Sil, MiktarGuncelle and
 * FireMiktariGuncelle finish by calling UretimDegistirKaydetYapilacakOlarakIsaretle with the
 * production id, while MalzemeGuncelle and KontrolDurumGuncelle don't.
 */
using SOLRETOR.VELNONIX.API.Core.Entity;
using SOLRETOR.VELNONIX.API.Core.MsSQL;
using SOLRETOR.VELNONIX.API.Core.Models;

namespace SOLRETOR.VELNONIX.API.Business;

public class UretimDetayDatabase : DatabaseBaseUretim
{
    public UretimDetayDatabase(string database) : base(database)
    {
        // Bos
    }

    /// <summary>
    /// Runs the query and takes the first match, so a missing id yields the type's default value
    /// rather than an exception.
    /// </summary>
    public UretimDetay IdIleBul(int id)
    {
        var uretimDetaylar = Database
            .GetTable<UretimDetay>()
            .Select()
            .Where($"ID = {id}")
            .ToList();

        var uretimDetay = uretimDetaylar.FirstOrDefault();

        return uretimDetay;
    }

    /// <summary>
    /// Returns every row, unfiltered and in no set order.
    /// </summary>
    public List<UretimDetay> ToList()
    {
        return Database
            .GetTable<UretimDetay>()
            .Select()
            .ToList();
    }

    /// <summary>
    /// The whole HareketOzelKodu list is loaded once before the query, so each row is matched in
    /// memory rather than by its own lookup.
    /// </summary>
    public List<UretimDetay> ToList(int uretimId)
    {
        var hareketOzelKoduDatabase = new HareketOzelKoduDatabase(UretimCalismaVeritabani);
        var hareketOzelKodlar = hareketOzelKoduDatabase.ToList();

        return Database
            .GetTable<UretimDetay>()
            .Select()
            .Where("URREF = @uretimId", new DbParameter("@uretimId", uretimId))
            .AddString("ORDER BY HAREKETOZELKODID")
            .ToList()
            .Select(uretimDetay =>
            {
                // Rows with no code id, or an id of zero or less, are returned as read, with their
                // HareketOzelKod fields untouched.
                if (!uretimDetay.HareketOzelKodId.HasValue || uretimDetay.HareketOzelKodId.Value <= 0)
                    return uretimDetay;

                var hareketOzelKod = hareketOzelKodlar
                    .FirstOrDefault(x => x.Id == uretimDetay.HareketOzelKodId.Value);

                // When no list entry has a matching Id, both fields become null; for example
                // HareketOzelKodId 7 with no entry of Id 7 leaves HareketOzelKod and
                // HareketOzelKodAciklama null.
                uretimDetay.HareketOzelKod = hareketOzelKod?.Kod;
                uretimDetay.HareketOzelKodAciklama = hareketOzelKod?.Aciklama;
                
                return uretimDetay;
            })
            .ToList();
    }

    /// <summary>
    /// Adds one material line to production uretimId: it finds the production, then the material by
    /// MalzemeId and the unit by BirimId in that production's Logo company, then inserts the row
    /// and marks the production.
    /// </summary>
    public void MalzemeEkle(int uretimId, DetayMalzemeEkleDto detayMalzemeEkleDto)
    {
        var uretimDatabase = new UretimDatabase(UretimCalismaVeritabani);
        var logoMalzemeDatabase = new LOGOMalzemeDatabase();
        var logoBirimDatabase = new LOGOBirimDatabase();

        // LOGOFirmaNumarasi is a string, and int.Parse throws FormatException if it isn't numeric,
        // before anything is written.
        var uretim = uretimDatabase.Uretim(uretimId);
        var logoMalzeme = logoMalzemeDatabase
            .MalzemeBul(int.Parse(uretim.LOGOFirmaNumarasi), new LogoMalzemeBulFilterModel
            {
                Id = detayMalzemeEkleDto.MalzemeId
            })
            .FirstOrDefault();

        var logoBirim = logoBirimDatabase
            .BirimleriAl(int.Parse(uretim.LOGOFirmaNumarasi), new[] { detayMalzemeEkleDto.BirimId })
            .FirstOrDefault();

        // REF, KOD, the ACK columns, IZLEME and MALZEME_TURU come from the Logo material; UREF,
        // BREF, BIRIM and the CARPAN columns come from the Logo unit; AMBAR comes from the
        // production and MIKTAR from the dto; the price, amount and waste columns start at 0 and
        // HAREKETOZELKODID at NULL.
        const string sql = @"
INSERT INTO URETIMDETAY (
       TUR, KOD, ACK ,MIKTAR ,BIRIM ,FIYAT ,TUTAR ,FIRE ,FIREM ,AMBAR ,REF ,UREF ,BREF ,URREF ,FYT ,DFIYAT
      ,DTUR ,DTUTAR ,DTARIH ,DKUR ,EXACK ,MRKP ,MRKPORAN ,CARPAN1 ,CARPAN2 ,IZLEME ,ACK2 ,ACK3 ,PAKETMIKTARI
      ,MIKTARDEPOKONTROL ,MALZEME_TURU ,HAREKETOZELKODID)
VALUES (1, @KOD, @ACK, @MIKTAR, @BIRIM, 0, 0, 0, 0, @AMBAR, @REF, @UREF, @BREF , @URREF , 0, 0
      , 0, 0, '1900-01-01', 0, '', 0, 0, @CARPAN1, @CARPAN2, @IZLEME, @ACK2, @ACK3, 0
      , 0, @MALZEME_TURU, NULL)";

        Database.ExecuteNonQuery(sql,
            new DbParameter("@REF", logoMalzeme.Id),
            new DbParameter("@KOD", logoMalzeme.Kod),
            new DbParameter("@ACK", logoMalzeme.Aciklama),
            new DbParameter("@ACK2", logoMalzeme.Aciklama2),
            new DbParameter("@ACK3", logoMalzeme.Aciklama3),
            new DbParameter("@IZLEME", logoMalzeme.Izleme),
            new DbParameter("@MALZEME_TURU", logoMalzeme.Tur),
            new DbParameter("@MIKTAR", detayMalzemeEkleDto.Miktar),
            new DbParameter("@UREF", logoBirim.UNITSETREF),
            new DbParameter("@BREF", logoBirim.LOGICALREF),
            new DbParameter("@BIRIM", logoBirim.CODE),
            new DbParameter("@CARPAN1", logoBirim.CONVFACT1),
            new DbParameter("@CARPAN2", logoBirim.CONVFACT2),
            new DbParameter("@AMBAR", uretim.LOGOAmbar),
            new DbParameter("@URREF", uretimId)
        );

        // Runs only after the insert returns, so a failing insert leaves the production unmarked.
        uretimDatabase.UretimDegistirKaydetYapilacakOlarakIsaretle(uretimId);
    }

    /// <summary>
    /// The URREF condition means a detayId that belongs to another production deletes nothing, yet
    /// the production is still marked afterwards.
    /// </summary>
    public void Sil(int uretimId, int detayId)
    {
        var sql = $@"DELETE FROM URETIMDETAY WHERE URREF = {uretimId} AND ID = {detayId}";
        Database.ExecuteNonQuery(sql);

        var uretimDatabase = new UretimDatabase(UretimCalismaVeritabani);
        uretimDatabase.UretimDegistirKaydetYapilacakOlarakIsaretle(uretimId);
    }

    /// <summary>
    /// TUTAR and DTUTAR are recomputed from the row's stored FIYAT and DFIYAT in the same
    /// statement; for example, FIYAT 2.5 with yeniMiktar 4 gives TUTAR 10.
    /// </summary>
    public void MiktarGuncelle(int id, double yeniMiktar)
    {
        var sql = @"UPDATE URETIMDETAY
SET MIKTAR = @MIKTAR
   ,TUTAR = FIYAT * @MIKTAR
   ,DTUTAR = DFIYAT * @MIKTAR
WHERE ID = @ID";

        Database.ExecuteNonQuery(sql,
            new DbParameter("@MIKTAR", yeniMiktar),
            new DbParameter("@ID", id));

        // The row is read back only to learn its UretimId; if id matched no row, IdIleBul gives no
        // entity and reading UretimId throws after the update has already run.
        var uretimDetay = IdIleBul(id);
        var uretimDatabase = new UretimDatabase(UretimCalismaVeritabani);
        uretimDatabase.UretimDegistirKaydetYapilacakOlarakIsaretle(uretimDetay.UretimId);
    }

    /// <summary>
    /// FIRE is stored as the percentage of MIKTAR that FIREM represents; for example, MIKTAR 50
    /// with FIREM 10 gives FIRE = 100 / 50 * 10 = 20.
    /// </summary>
    public void FireMiktariGuncelle(int id, double fireMiktari)
    {
        var sql = @"UPDATE URETIMDETAY
SET FIREM = @FIREM
   ,FIRE = 100 / MIKTAR * @FIREM
WHERE ID = @ID";

        Database.ExecuteNonQuery(sql,
            new DbParameter("@FIREM", fireMiktari),
            new DbParameter("@ID", id));

        // Same read-back as in MiktarGuncelle, so an unknown id throws here after the update.
        var uretimDetay = IdIleBul(id);
        var uretimDatabase = new UretimDatabase(UretimCalismaVeritabani);
        uretimDatabase.UretimDegistirKaydetYapilacakOlarakIsaretle(uretimDetay.UretimId);
    }

    /// <summary>
    /// Replaces the material and unit of a detail row; birimId must be the LOGICALREF of one of the
    /// found material's units, or First throws InvalidOperationException and nothing is updated.
    /// Null ACK2 and ACK3 are stored as empty strings, MIKTAR, prices and CARPAN columns stay as
    /// they were, and the production is not marked.
    /// </summary>
    public void MalzemeGuncelle(int id, int malzemeId, int birimId)
    {
        var uretimDatabase = new UretimDatabase(UretimCalismaVeritabani);
        var logoMalzemeDatabase = new LOGOMalzemeDatabase();
        var logoBirimDatabase = new LOGOBirimDatabase();

        var uretimDetay = IdIleBul(id);
        var uretim = uretimDatabase.Uretim(uretimDetay.UretimId);
        var logoMalzeme = logoMalzemeDatabase
            .MalzemeBul(int.Parse(uretim.LOGOFirmaNumarasi), new LogoMalzemeBulFilterModel
            {
                Id = malzemeId
            })
            .FirstOrDefault();

        // The units are searched by the Id of the material that was found, not by the malzemeId
        // argument.
        var logoBirimler = logoBirimDatabase.MalzemeIdIleBul(int.Parse(uretim.LOGOFirmaNumarasi), logoMalzeme.Id);
        var logoBirim = logoBirimler.First(x => x.LOGICALREF == birimId);

        var sql = $@"UPDATE URETIMDETAY
SET REF = @MREF
   ,KOD = @MKOD
   ,ACK = @MACK
   ,ACK2 = @MACK2
   ,ACK3 = @MACK3
   ,UREF = @UREF
   ,BREF = @BREF
   ,BIRIM = @BIRIM
WHERE ID = {id}";

        Database.ExecuteNonQuery(sql,
            new DbParameter("@MREF", logoMalzeme.Id),
            new DbParameter("@MKOD", logoMalzeme.Kod),
            new DbParameter("@MACK", logoMalzeme.Aciklama),
            new DbParameter("@MACK2", logoMalzeme.Aciklama2 ?? string.Empty),
            new DbParameter("@MACK3", logoMalzeme.Aciklama3 ?? string.Empty),
            new DbParameter("@UREF", logoBirim.UNITSETREF),
            new DbParameter("@BREF", logoBirim.LOGICALREF),
            new DbParameter("@BIRIM", logoBirim.CODE));
    }

    /// <summary>
    /// Writes only KONTROL and does not mark the production.
    /// </summary>
    public void KontrolDurumGuncelle(int id, short kontrol)
    {
        var sql = $@"UPDATE URETIMDETAY SET KONTROL = {kontrol} WHERE ID = {id}";
        Database.ExecuteNonQuery(sql);
    }
}
