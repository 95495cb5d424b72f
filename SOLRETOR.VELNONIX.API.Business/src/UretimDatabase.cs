/*
 * Reads production orders from the URETIM table, attaches their detail lines, product lines and
 * operations from companion database classes, and updates an order's status and its start and end
 * timestamps. Read methods first fetch header rows through the typed table query with
 * parameterized WHERE clauses, then fill each order's Detaylar, Mamuller and Operasyonlar lists.
 * Some fill them by loading every child row once and matching in memory, others by querying per
 * order id. Every companion class is created on UretimCalismaVeritabani from the base class. The
 * two timestamp methods re-read an order's operations and write a date only when the matching
 * AYAR2 setting is '1'.
 */
using SOLRETOR.VELNONIX.API.Core;
using SOLRETOR.VELNONIX.API.Core.Entity;
using SOLRETOR.VELNONIX.API.Core.Models;
using SOLRETOR.VELNONIX.API.Core.MsSQL;
using SOLRETOR.VELNONIX.API.DataAccess;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace SOLRETOR.VELNONIX.API.Business
{
    /// <summary>
    /// Database and UretimCalismaVeritabani, used by every method here, come from
    /// DatabaseBaseUretim.
    /// </summary>
    public class UretimDatabase : DatabaseBaseUretim
    {
        public UretimDatabase(string database) : base(database)
        {
        }

        /// <summary>
        /// Returns all orders, or only those whose FIRMNR equals firmaNo when it is given. Details
        /// and products are always attached; operations are attached only when operasyonlariDahilEt
        /// is true.
        /// </summary>
        public List<Uretim> Uretimler(int? firmaNo, bool operasyonlariDahilEt = false)
        {
            var query = Database
                .GetTable<Uretim>()
                .Select();

            if (firmaNo.HasValue)
            {
                query = query.Where("FIRMNR = @firmaNo", new DbParameter("@firmaNo", firmaNo.Value));
            }

            var uretimler = query.ToList();

            // Each companion call loads its whole table without an order filter, so the cost
            // follows the table size and not the number of orders returned.
            var uretimDetayDatabase = new UretimDetayDatabase(UretimCalismaVeritabani);
            var uretimMamulDatabase = new UretimMamulDatabase(UretimCalismaVeritabani);
            var uretimDetaylari = uretimDetayDatabase.ToList();
            var uretimMamulleri = uretimMamulDatabase.ToList();

            // Children are matched by UretimId in memory, so the order with Id 5 gets every detail
            // row whose UretimId is 5. Rows that match no returned order are dropped.
            uretimler.ForEach(u => u.Detaylar.AddRange(uretimDetaylari.Where(d => d.UretimId == u.Id)));
            uretimler.ForEach(u => u.Mamuller.AddRange(uretimMamulleri.Where(m => m.UretimId == u.Id)));

            if (operasyonlariDahilEt)
            {
                var uretimOperasyonDb = new UretimOperasyonDatabase(UretimCalismaVeritabani);
                var operasyonlar = uretimOperasyonDb.UretimOperasyonlari();

                foreach (var uretim in uretimler)
                {
                    // Operations link to their order through UretimReferansi, not UretimId.
                    var items = operasyonlar.Where(x => x.UretimReferansi == uretim.Id);
                    uretim.Operasyonlar.AddRange(items);
                }
            }

            return uretimler;
        }

        /// <summary>
        /// Because this is an iterator, nothing runs until it is enumerated. The header query runs
        /// on the first MoveNext, and each order then issues three queries, for details, products
        /// and operations, just before it is yielded.
        /// </summary>
        public IEnumerable<Uretim> ProjeUretimleri(int siparisId)
        {
            var uretimler = Database
                   .GetTable<Uretim>()
                   .Select()
                   .Where("RSTSIPREF = @p1", new DbParameter("@p1", siparisId))
                   .ToList();

            var uretimDetayDatabase = new UretimDetayDatabase(UretimCalismaVeritabani);
            var uretimMamulDatabase = new UretimMamulDatabase(UretimCalismaVeritabani);
            var uretimOperasyonDb = new UretimOperasyonDatabase(UretimCalismaVeritabani);

            foreach (var uretim in uretimler)
            {
                var detaylar = uretimDetayDatabase.ToList(uretim.Id);
                var mamuller = uretimMamulDatabase.ToList(uretim.Id);
                var operasyonlar = uretimOperasyonDb.UretimOperasyonlari(uretim.Id);

                uretim.Detaylar.AddRange(detaylar);
                uretim.Mamuller.AddRange(mamuller);
                uretim.Operasyonlar.AddRange(operasyonlar);

                yield return uretim;
            }
        }

        /// <summary>
        /// Filtered search that returns header rows only; no details, products or operations are
        /// attached.
        /// </summary>
        public List<Uretim> Uretimler(DateTime baslangicTarihi, DateTime bitisTarihi, int? firmaNo, string uretimNo, UretimKontrolBirimi? kontrolBirimi, string belgeNo, string ozelKod, string cariKod, string siparisNo, string projeKodu, string dokumanIzlemeNo, UretimDurumFlag? uretimDurumlari)
        {
            // The two date conditions may be met by different columns. An order whose TARIH is
            // before the range but whose TTARIH is after its start still matches, because TARIH
            // satisfies the upper bound and TTARIH the lower one.
            var query = Database
                .GetTable<Uretim>()
                .Select()
                .Where("(TARIH >= @baslangicTarihi OR BTARIH >= @baslangicTarihi OR ETARIH >= @baslangicTarihi OR TTARIH >= @baslangicTarihi)", new DbParameter("@baslangicTarihi", baslangicTarihi))
                .Where("(TARIH <= @bitisTarihi OR BTARIH <= @bitisTarihi OR ETARIH <= @bitisTarihi OR TTARIH <= @bitisTarihi)", new DbParameter("@bitisTarihi", bitisTarihi));

            if (firmaNo.HasValue)
            {
                query = query.Where("FIRMNR = @firmaNo", new DbParameter("@firmaNo", firmaNo.Value));
            }

            // The lambda reassigns the captured query, so each call adds one more AND condition. A
            // null or whitespace value adds nothing. For example, "UNO" with "123" adds "UNO LIKE
            // @UNO" with the value "%123%", which is a substring match. A blank column name throws
            // ArgumentNullException.
            var addWhereLike = new Action<string, string>((kolonAdi, deger) =>
            {
                if (string.IsNullOrWhiteSpace(kolonAdi))
                    throw new ArgumentNullException(nameof(kolonAdi));

                if (!string.IsNullOrWhiteSpace(deger))
                {
                    var parametreAdi = "@" + kolonAdi;
                    query = query.Where(kolonAdi + " LIKE " + parametreAdi, new DbParameter(parametreAdi, "%" + deger + "%"));
                }
            });

            addWhereLike("UNO", uretimNo);
            addWhereLike("BNO", belgeNo);
            addWhereLike("OZKOD1", ozelKod);
            addWhereLike("CRKOD", cariKod);
            addWhereLike("SIPNO", siparisNo);
            addWhereLike("PRJ", projeKodu);
            addWhereLike("DIZNO", dokumanIzlemeNo);

            if (kontrolBirimi.HasValue)
            {
                // The bitwise AND matches orders whose stored KONTROLBIRIMI shares at least one
                // bit with the requested flags.
                query = query.Where("KONTROLBIRIMI & @kontrolBirimi <> 0", new DbParameter("@kontrolBirimi", kontrolBirimi.Value));
            }

            if (uretimDurumlari.HasValue)
            {
                var conditions = new List<string>();
                if (uretimDurumlari.Value.HasFlag(UretimDurumFlag.Olusturulmus)) conditions.Add("DRM = 0");
                if (uretimDurumlari.Value.HasFlag(UretimDurumFlag.Acilmis)) conditions.Add("DRM = 1");
                if (uretimDurumlari.Value.HasFlag(UretimDurumFlag.Kapatilmis)) conditions.Add("DRM = 2");
                if (uretimDurumlari.Value.HasFlag(UretimDurumFlag.Iptal)) conditions.Add("DRM = 3");

                if (conditions.Count > 0)
                {
                    query = query.Where("(" + string.Join(" OR ", conditions) + ")");
                }
            }

            return query.ToList();
        }

        /// <summary>
        /// Loads one order by ID with its details, products and operations, and resolves each
        /// operation's recipe. Returns null when no row has that ID.
        /// </summary>
        public Uretim Uretim(int uretimId)
        {
            var uretim = Database
                .GetTable<Uretim>()
                .Select()
                .Where("ID = @p1", new DbParameter("@p1", uretimId))
                .ToList()
                .FirstOrDefault();

            if (uretim == null)
                return null;

            var uretimDetayDatabase = new UretimDetayDatabase(UretimCalismaVeritabani);
            var uretimMamulDatabase = new UretimMamulDatabase(UretimCalismaVeritabani);
            var uretimOperasyonDb = new UretimOperasyonDatabase(UretimCalismaVeritabani);
            var tarifDatabase = new TarifDatabase(UretimCalismaVeritabani);
            var detaylar = uretimDetayDatabase.ToList(uretim.Id);
            var mamuller = uretimMamulDatabase.ToList(uretim.Id);
            var operasyonlar = uretimOperasyonDb.UretimOperasyonlari(uretim.Id);
            // All recipes are loaded once and then matched per operation.
            var tarifler = tarifDatabase.ToList();
            uretim.Detaylar.AddRange(detaylar);
            uretim.Mamuller.AddRange(mamuller);
            uretim.Operasyonlar.AddRange(operasyonlar);

            uretim.Operasyonlar.ForEach(operasyon =>
            {
                // An operation with no TarifId, or with a zero or negative one, keeps its
                // TarifTanim unchanged. A positive id that matches no recipe sets TarifTanim to
                // null.
                if (!operasyon.TarifId.HasValue || operasyon.TarifId <= 0)
                    return;

                operasyon.TarifTanim = tarifler.FirstOrDefault(tarif => tarif.Id == operasyon.TarifId);
            });

            return uretim;
        }

        /// <summary>
        /// Writes the new DRM value and then logs the change in URTTIME, storing the status as TIP.
        /// </summary>
        public bool DurumGuncelle(int uretimId, UretimDurumu durum)
        {
            var uretimIdParam = new DbParameter("@UretimId", uretimId);
            var durumParam = new DbParameter("@Durum", (short)durum);
            var rowAffected = Database.ExecuteNonQuery("UPDATE URETIM SET DRM = @Durum WHERE ID = @UretimId", uretimIdParam, durumParam);

            // If the update does not hit exactly one row, the exception stops the method before
            // the URTTIME history row is written.
            if (rowAffected != 1)
            {
                throw new CriticalSqlResultException($"Üretim durumu güncellenemedi. Üretim Id: {uretimId}. Durum: {durum}.");
            }

            // The date part and the "HH:mm:ss" time string come from two separate reads of the
            // local clock. The method returns true only if the history insert affected one row.
            var tarihParam = new DbParameter("@Tarih", DateTime.Now.Date);
            var saatParam = new DbParameter("@Saat", DateTime.Now.ToString("HH:mm:ss"));
            rowAffected = Database.ExecuteNonQuery($"INSERT INTO URTTIME (UREF, TIP, TARIH, SAAT) VALUES ({uretimId}, {(short)durum}, @Tarih, @Saat)", tarihParam, saatParam);
            return rowAffected == 1;
        }

        /// <summary>
        /// Stamps the order's start date when its first operation has just started.
        /// </summary>
        public void IlkOperasyonBaslangicindaBaslamaTarihiGuncelle(int uretimId)
        {
            var uretimOperasyonDatabase = new UretimOperasyonDatabase(UretimCalismaVeritabani);
            var uretim = Uretim(uretimId);
            var operasyonlar = uretimOperasyonDatabase.UretimOperasyonlari(uretimId);

            if (operasyonlar.Count == 0)
                return;

            // Counts operations in state Baslatildi.
            var baslamisOperasyonSayisi = operasyonlar.Where(x => x.Durum == OperasyonDurumu.Baslatildi).Count();
            // DRM 0 (IptalEdildi) is an operation that has not started, or whose start was cancelled.
            var tamamlanmamisOperasyonSayisi = operasyonlar.Where(x => x.Durum == OperasyonDurumu.IptalEdildi).Count();

            // The date is set only when exactly one operation has started and every other one is
            // IptalEdildi. With 4 operations, 1 started and 3 IptalEdildi gives 3 == 4 - 1, so the
            // update runs. If any other operation is Tamamlandi, nothing is written.
            if (baslamisOperasyonSayisi == 1 && tamamlanmamisOperasyonSayisi == operasyonlar.Count - 1)
            {
                // The SQL reads the AYAR2 row by its PAD key and sets BTARIH and BSAAT (style 108,
                // hh:mi:ss) from the server clock only when DEGER is '1'. With no setting row,
                // @PARAM keeps '0'. A T-SQL nvarchar declared without a length holds one
                // character, so only the first character of DEGER is compared.
                Database.ExecuteNonQuery($@"
DECLARE @PARAM nvarchar = '0'

SELECT @PARAM = DEGER FROM AYAR2 WHERE PAD = 'IlkOperasyonBaslatildigindeUretimEmriBaslamaTarihiniGuncelle'

IF @PARAM = '1'
BEGIN
    UPDATE URETIM SET BTARIH = GETDATE(), BSAAT = CONVERT(varchar, GETDATE(), 108) WHERE ID = {uretimId}
END");
            }
        }

        /// <summary>
        /// Stamps the order's end date once every operation is Tamamlandi, under the AYAR2 setting
        /// named in the SQL.
        /// </summary>
        public void TumOperasyonlarTamamlandiIseBitisTarihiniGuncelle(int uretimId)
        {
            var uretimOperasyonDatabase = new UretimOperasyonDatabase(UretimCalismaVeritabani);
            var uretim = Uretim(uretimId);
            var operasyonlar = uretimOperasyonDatabase.UretimOperasyonlari(uretimId);

            // The early return matters because All on an empty list is true, which would otherwise
            // stamp an order that has no operations.
            if (operasyonlar.Count == 0)
                return;

            var tumTamamlandi = operasyonlar.All(x => x.Durum == OperasyonDurumu.Tamamlandi);

            if (tumTamamlandi)
            {
                Database.ExecuteNonQuery($@"
DECLARE @PARAM nvarchar = '0'

SELECT @PARAM = DEGER FROM AYAR2 WHERE PAD = 'SonOperasyonTamamlandigindaUretimEmriBitisTarihiniGuncelle'

IF @PARAM = '1'
BEGIN
    UPDATE URETIM SET ETARIH = GETDATE(), ESAAT = CONVERT(varchar, GETDATE(), 108) WHERE ID = {uretimId}
END");
            }
        }

        /// <summary>
        /// Sets the DEGISTIR_KAYDET_ZORLA flag to 1 for the order; nothing in this class sets it
        /// back to 0.
        /// </summary>
        public void UretimDegistirKaydetYapilacakOlarakIsaretle(int id)
        {
            Database.ExecuteNonQuery("UPDATE URETIM SET DEGISTIR_KAYDET_ZORLA = 1 WHERE ID = " + id.ToString());
        }

        /// <summary>
        /// Returns orders that have a non-null, non-empty CRKOD. When sadeceIslenmemisUretimler is
        /// true, only rows with LFIS = 0 are kept.
        /// </summary>
        public List<Uretim> CariTanimliUretimleriBul(bool sadeceIslenmemisUretimler)
        {
            var wherePart = sadeceIslenmemisUretimler ? " AND LFIS = 0" : string.Empty;

            return Database
                .GetTable<Uretim>()
                .Select()
                .Where("CRKOD IS NOT NULL AND CRKOD <> ''" + wherePart)
                .ToList();
        }

        /// <summary>
        /// Returns each distinct CariKod once, grouped in memory from the orders found by
        /// CariTanimliUretimleriBul.
        /// </summary>
        public List<string> UretimeTanimliCariKodlariAl(bool sadeceIslenmemisUretimler)
        {
            return CariTanimliUretimleriBul(sadeceIslenmemisUretimler)
                .GroupBy(x => x.CariKod)
                .Select(x => x.Key)
                .ToList();
        }

        /// <summary>
        /// Returns the order's FIRMNR, or null when no row has that ID. A zero or negative id
        /// throws before any query runs.
        /// </summary>
        public int? UretimFirmaNumarasiAl(int uretimId)
        {
            if (uretimId <= 0)
                throw new ArgumentOutOfRangeException(nameof(uretimId));

            var query = "SELECT FIRMNR FROM URETIM WHERE ID = " + uretimId.ToString();
            var dataTable = Database.ExecuteDataTable(query);
            if (dataTable.Rows.Count == 0)
                return null;

            // The cell is cast to string and then parsed, so FIRMNR must come back as text holding
            // an integer.
            return int.Parse((string)dataTable.Rows[0][0]);
        }

        /// <summary>
        /// Runs the same filtered search as Uretimler and maps each order to a view model with
        /// header fields, children and a count of saved quality-control forms. A null formId is
        /// accepted, while a given formId must be positive.
        /// </summary>
        public List<ProsesKaliteKontrolFormUretimViewModel> ProsesKaliteKontrolFormUretimAra(int? formId, DateTime baslangicTarihi, DateTime bitisTarihi, int? firmaNo, string uretimNo, UretimKontrolBirimi? kontrolBirimi, string belgeNo, string ozelKod, string cariKod, string siparisNo, string projeKodu, string dokumanIzlemeNo, UretimDurumFlag? uretimDurumlari)
        {
            if ((formId.HasValue && formId.Value <= 0))
                throw new ArgumentOutOfRangeException(nameof(formId));

            var uretimler = Uretimler(baslangicTarihi, bitisTarihi, firmaNo, uretimNo, kontrolBirimi, belgeNo, ozelKod, cariKod, siparisNo, projeKodu, dokumanIzlemeNo, uretimDurumlari);
            var uretimIdler = uretimler.Select(x => x.Id).ToArray();

            var prosesKaliteKontrolFormDatabase = new ProsesKaliteKontrolFormDatabase(UretimCalismaVeritabani);
            var uretimDetayDatabase = new UretimDetayDatabase(UretimCalismaVeritabani);
            var uretimMamulDatabase = new UretimMamulDatabase(UretimCalismaVeritabani);
            var uretimOperasyonDb = new UretimOperasyonDatabase(UretimCalismaVeritabani);

            // Each order costs four more queries (details, products, operations and form records),
            // so the work grows linearly with the number of matches.
            return uretimler
                .Select(x =>
                {
                    var model = new ProsesKaliteKontrolFormUretimViewModel
                    {
                        Id = x.Id,
                        LOGOFirmaNumarasi = x.LOGOFirmaNumarasi,
                        Aciklama = x.Aciklama,
                        UretimNumarasi = x.UretimNumarasi,
                        BelgeNumarasi = x.BelgeNumarasi,
                        Durum = x.Durum,
                        Miktar = x.Miktar,
                        KayitTarihi = x.KayitTarihi,
                        BaslangicTarihi = x.BaslangicTarihi,
                        BitisTarihi = x.BitisTarihi,
                        TerminTarihi = x.TerminTarihi,
                        BaslangicSaati = x.BaslangicSaati,
                        BitisSaati = x.BitisSaati,
                        LOGOIsyeri = x.LOGOIsyeri,
                        LOGOAmbar = x.LOGOAmbar,
                        LOGOUretimAmbari = x.LOGOUretimAmbari,
                        LOGOFabrika = x.LOGOFabrika,
                        OzelKod1 = x.OzelKod1,
                        OzelKod2 = x.OzelKod2,
                        OzelKod3 = x.OzelKod3
                    };

                    model.Detaylar.AddRange(uretimDetayDatabase.ToList(x.Id));
                    model.Mamuller.AddRange(uretimMamulDatabase.ToList(x.Id));
                    model.Operasyonlar.AddRange(uretimOperasyonDb.UretimOperasyonlari(x.Id));
                    // The count is the number of records Kayitlar returns for this form id and
                    // order.
                    model.KayitliProsesKaliteKontrolFormAdedi = prosesKaliteKontrolFormDatabase.Kayitlar(formId, x.Id).Count;

                    return model;
                })
                .ToList();
        }
    }
}
