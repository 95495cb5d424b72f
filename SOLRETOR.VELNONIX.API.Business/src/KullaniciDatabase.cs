/*
 * Reads users from the master production database and looks a user up by id or by user name and
 * password. On a matched login it decrypts the user's Yetki value and loads the user's production,
 * product, consumption and order column permissions from the working production database.
 */
using SOLRETOR.VELNONIX.API.Core.Cryptography;
using SOLRETOR.VELNONIX.API.Core.Entity;
using SOLRETOR.VELNONIX.API.Core.MsSQL;
using SOLRETOR.VELNONIX.API.DataAccess;

namespace SOLRETOR.VELNONIX.API.Business;

public class KullaniciDatabase : DatabaseBaseUretim
{
    /// <summary>
    /// Always binds to the master production database rather than taking a database name.
    /// </summary>
    public KullaniciDatabase()
        : base(MasterUretimVeritabani)
    {
    }

    public List<Kullanici> Kullanicilar()
    {
        return Database.GetTable<Kullanici>()
                       .Select()
                       .ToList();
    }

    /// <summary>
    /// Id'sine göre kullanıcı bilgilerini getirir.
    /// </summary>
    public Kullanici Kullanici(int id)
    {
        // Ids of zero or below are rejected before any query; a valid id with no NO match returns
        // null.
        if (id <= 0) throw new ArgumentOutOfRangeException(nameof(id));

        return Database.GetTable<Kullanici>()
                       .Select()
                       .Where("NO = @id", new DbParameter("@id", id))
                       .ToList()
                       .FirstOrDefault();
    }

    /// <summary>
    /// Kullanıcı adı ve şifresine göre kullanıcı bilgilerini getirir.
    /// </summary>
    public Kullanici KullaniciBul(string kullaniciAdi, string sifre)
    {
        if (kullaniciAdi == null) throw new ArgumentNullException(nameof(kullaniciAdi));
        if (sifre == null) throw new ArgumentNullException(nameof(sifre));

        PasswordManager pm = new();
        // Every row with this user name is fetched, and the password is checked in memory
        // afterwards.
        List<Kullanici> kullanicilar = Database.GetTable<Kullanici>()
                                         .Select()
                                         .Where("KULLANICI = @kullaniciAdi", new DbParameter("@kullaniciAdi", kullaniciAdi))
                                         .ToList();

        // The key is the candidate's Id joined to a fixed suffix, so the password is encrypted
        // separately for each candidate. The first candidate whose stored Sifre equals the result
        // is chosen; if none match, null is returned.
        Kullanici kullanici = kullanicilar.FirstOrDefault(x => x.Sifre == pm.Encrypt(sifre, x.Id + "<SIFRE_ANAHTARI>"));

        if (kullanici != null)
        {
            // Yetki is decrypted with the same per-user key and the decrypted value replaces the
            // stored one on the returned object.
            kullanici.Yetki = pm.Decrypt(kullanici.Yetki, kullanici.Id + "<SIFRE_ANAHTARI>");
            // Column permissions come from the working production database, not the master one the
            // user was read from.
            ColumnPermissionDatabase cpd = new(UretimCalismaVeritabani);

            kullanici.UretimKolonYetkiler = cpd.KullaniciUretimKolonYetkileri(kullanici.Id);
            kullanici.MamulKolonYetkiler = cpd.KullaniciMamulKolonYetkileri(kullanici.Id);
            kullanici.SarfKolonYetkiler = cpd.KullaniciSarfKolonYetkileri(kullanici.Id);
            kullanici.SiparisKolonYetkiler = cpd.KullaniciSiparisKolonYetkileri(kullanici.Id);
        }
        return kullanici;
    }
}
