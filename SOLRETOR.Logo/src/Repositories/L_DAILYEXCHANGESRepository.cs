/*
 * Reads and writes daily exchange-rate rows in a table that TabloAdi picks per firm: a
 * firm-specific exchange table or the shared one. Every read and write resolves that name first,
 * so an unknown firm raises InvalidOperationException. Ekle validates the rates, refuses a second
 * row for the same day and currency, fills the other columns from their defaults and reads the new
 * identity back into LREF. Guncelle changes only the four rate columns of an existing row.
 */
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Core.Sql;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Models;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace SOLRETOR.Logo.Repositories
{
    public class L_DAILYEXCHANGESRepository : LogoRepositoryBase
    {
        public L_DAILYEXCHANGESRepository(IDbHelper dbHelper, LogoContext logoContext) : base(dbHelper, logoContext)
        {
        }

        public List<L_DAILYEXCHANGES> Bul(short firmaNo, DateTime tarih)
        {
            Check.FirmNo(firmaNo, nameof(firmaNo));

            return Select()
                .From(TabloAdi(firmaNo))
                .Where(x =>
                {
                    // Only the date part of tarih is compared, so a time of day does not narrow
                    // the match.
                    x.AddEqual(nameof(L_DAILYEXCHANGES.EDATE), tarih.Date);
                })
                .ToList<L_DAILYEXCHANGES>();
        }

        public L_DAILYEXCHANGES Bul(short firmaNo, DateTime tarih, CURTYPE dovizTuru)
        {
            Check.FirmNo(firmaNo, nameof(firmaNo));
            // Loads every currency for that day and picks the first row of the wanted type in
            // memory, or null.
            return Bul(firmaNo, tarih).FirstOrDefault(x => x.CRTYPE == dovizTuru);
        }

        public L_DAILYEXCHANGES SonKuruBul(short firmaNo, DateTime tarih, CURTYPE dovizTuru, short kurTuru = 1)
        {
            Check.FirmNo(firmaNo, nameof(firmaNo));

            // kurTuru selects one of the columns RATES1 to RATES4, and this check keeps the column
            // name built below to those four.
            if (kurTuru < 1 || kurTuru > 4)
            {
                throw new ArgumentOutOfRangeException(nameof(kurTuru), kurTuru, "Kur türü 1–4 arasında olmalıdır (RATES1–RATES4)");
            }

            return Select()
                .From(TabloAdi(firmaNo))
                .Where(x =>
                {
                    x.AddEqual(nameof(L_DAILYEXCHANGES.CRTYPE), dovizTuru);
                })
                .Where(x =>
                {
                    x.AddMax(nameof(L_DAILYEXCHANGES.EDATE), tarih.Date);
                })
                .Where($"RATES{kurTuru} > 0")
                .OrderByDescending(nameof(L_DAILYEXCHANGES.EDATE))
                .FirstOrDefault<L_DAILYEXCHANGES>();
        }

        public void Ekle(short firmaNo, L_DAILYEXCHANGES kur)
        {
            Check.FirmNo(firmaNo, nameof(firmaNo));
            Check.NotNull(kur, nameof(kur));

            // LREF is assigned from the database identity at the end of this method, so a nonzero
            // value means the object already stands for a stored row.
            if (kur.LREF != 0) throw new ArgumentException("Eklenecek kurun LREF değeri 0 olmalıdır. LREF: " + kur.LREF, nameof(kur));

            KurlariDogrula(kur);

            // This check runs before EDATE is truncated. Bul compares by date only, so it still
            // finds the same day.
            var enAz1TaneVar = Bul(firmaNo, kur.EDATE, kur.CRTYPE);
            if (enAz1TaneVar is not null)
                throw new InvalidOperationException($"Bu tarih ve döviz için kur zaten var. Firma No: {firmaNo}, Tarih: {kur.EDATE:dd.MM.yyyy}, Döviz Türü: {(short)kur.CRTYPE}");

            var tabloAdi = TabloAdi(firmaNo);
            kur.EDATE = kur.EDATE.Date;
            // DATE_ is derived from the truncated EDATE, so both columns describe the same day.
            kur.DATE_ = TarihSayisi(kur.EDATE);

            var kolonParams = new Dictionary<string, object>
            {
                ["@DATE_"] = kur.DATE_,
                ["@CRTYPE"] = (short)kur.CRTYPE,
                ["@RATES1"] = kur.RATES1,
                ["@RATES2"] = kur.RATES2,
                ["@RATES3"] = kur.RATES3,
                ["@RATES4"] = kur.RATES4,
                ["@EDATE"] = kur.EDATE
            };

            // Column names are the parameter keys without their leading '@'. The VALUES list
            // starts as those same keys, so the first seven columns are bound as parameters.
            var kolonAdlari = kolonParams.Keys.Select(x => x.Substring(1)).ToList();
            var param = kolonParams.Keys.ToList();

            // varsayılan değerleri olan ama yazmadığımız kolonları geçiyoruz
            foreach (var column in TableInfo.GetColumnsDefaultValues(tabloAdi).Where(x => !YazilanKolonlar.Contains(x.ColumnName, StringComparer.OrdinalIgnoreCase)))
            {
                // For each default-valued column, its DefaultValue text is written inline into
                // VALUES, paired by position with the column name.
                kolonAdlari.Add(column.ColumnName);
                param.Add(column.DefaultValue);
            }

            // The identity query is appended to the INSERT, so ExecuteScalar returns the new key
            // in the same call.
            var sonIdSorgusu = Database.DatabaseEngine == DatabaseEngine.SqlServer
                            ? "SELECT SCOPE_IDENTITY();"
                            : "SELECT last_insert_rowid();"; // SQLite

            var sql = $"INSERT INTO {tabloAdi} ({string.Join(", ", kolonAdlari)}) VALUES ({string.Join(", ", param)});{sonIdSorgusu}";
            // The key is converted with the invariant culture and stored in LREF for the caller.
            kur.LREF = Convert.ToInt32(Database.ExecuteScalar(sql, kolonParams), CultureInfo.InvariantCulture);
        }

        public int Guncelle(short firmaNo, L_DAILYEXCHANGES kur)
        {
            Check.FirmNo(firmaNo, nameof(firmaNo));
            Check.NotNull(kur, nameof(kur));
            Check.Reference(kur.LREF, nameof(L_DAILYEXCHANGES.LREF));

            KurlariDogrula(kur);

            // Only the rates are set, so the row's date and currency cannot change here. The
            // method returns the count that ExecuteNonQuery reports.
            var sql = $@"UPDATE {TabloAdi(firmaNo)} SET
                        {nameof(L_DAILYEXCHANGES.RATES1)} = @{nameof(L_DAILYEXCHANGES.RATES1)}, 
                        {nameof(L_DAILYEXCHANGES.RATES2)} = @{nameof(L_DAILYEXCHANGES.RATES2)}, 
                        {nameof(L_DAILYEXCHANGES.RATES3)} = @{nameof(L_DAILYEXCHANGES.RATES3)}, 
                        {nameof(L_DAILYEXCHANGES.RATES4)} = @{nameof(L_DAILYEXCHANGES.RATES4)}
                    WHERE
                        {nameof(L_DAILYEXCHANGES.LREF)} = @{nameof(L_DAILYEXCHANGES.LREF)}";

            return Database.ExecuteNonQuery(sql, new Dictionary<string, object>
            {
                ["@" + nameof(L_DAILYEXCHANGES.RATES1)] = kur.RATES1,
                ["@" + nameof(L_DAILYEXCHANGES.RATES2)] = kur.RATES2,
                ["@" + nameof(L_DAILYEXCHANGES.RATES3)] = kur.RATES3,
                ["@" + nameof(L_DAILYEXCHANGES.RATES4)] = kur.RATES4,
                ["@" + nameof(L_DAILYEXCHANGES.LREF)] = kur.LREF
            });
        }

        /// <summary>
        /// These are the columns that Ekle writes or that the database generates, so they are
        /// excluded from the default-value fill. LREF is listed so the identity column gets no
        /// value.
        /// </summary>
        private static readonly string[] YazilanKolonlar = [nameof(L_DAILYEXCHANGES.LREF), nameof(L_DAILYEXCHANGES.DATE_), nameof(L_DAILYEXCHANGES.CRTYPE), nameof(L_DAILYEXCHANGES.RATES1), nameof(L_DAILYEXCHANGES.RATES2), nameof(L_DAILYEXCHANGES.RATES3), nameof(L_DAILYEXCHANGES.RATES4), nameof(L_DAILYEXCHANGES.EDATE)];

        /// <summary>
        /// Packs a date into one integer: year times 65536, plus month times 256, plus day. For
        /// example, month 3 and day 15 add 3*256+15 = 783 to the year part.
        /// </summary>
        public static int TarihSayisi(DateTime tarih) => tarih.Year * 65536 + tarih.Month * 256 + tarih.Day;

        private string TabloAdi(short firmaNo)
        {
            var firma = LogoContext.CAPIFIRM.FirmaNoIleBul(firmaNo) ?? throw new InvalidOperationException("Firma bulunamadı. No: " + firmaNo);
            // The firm is looked up on every call. When SEPEXCHTABLE is 1 the name is LG_EXCHANGE_
            // plus the firm number padded to three digits, so firm 7 gives LG_EXCHANGE_007;
            // otherwise it is the shared table name.
            return firma.SEPEXCHTABLE == 1 ? $"LG_EXCHANGE_{firmaNo.ToString().PadLeft(3, '0')}" : LogoContext.TableName<L_DAILYEXCHANGES>();
        }

        private static void KurlariDogrula(L_DAILYEXCHANGES kur)
        {
            // NaN, infinity and negative values in any of the four rates are rejected, but zero is
            // allowed.
            if (new[] { kur.RATES1, kur.RATES2, kur.RATES3, kur.RATES4 }.Any(x => double.IsNaN(x) || double.IsInfinity(x) || x < 0))
            {
                throw new ArgumentException("Kur değerleri negatif ya da geçersiz olamaz. Döviz Türü: " + (short)kur.CRTYPE, nameof(kur));
            }
        }
    }
}
