/*
 * Reads, adds, updates, numbers and deletes invoice header rows of the period-scoped
 * LG_FFF_PP_INVOICE table, using a fluent select builder and raw SQL inherited from
 * PeriodRepositoryBase. The lookups build on one another: IdIleBul goes through Bul, and Ekle and
 * KullanilabilirFaturaNumarasiUret rely on FisNumarasiIleBul to keep a fiche number unique per
 * invoice type. Sil is the heaviest path. It validates inside an open transaction, gathers the
 * invoice's account lines, stock lines and stock fiches, then passes them to one of two private
 * routines. One routine removes the fiches along with the invoice and the other detaches and keeps
 * them. Writes to related tables go through the sibling repositories on PeriodContext and
 * LogoContext.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using SOLRETOR.Logo.Core.Text;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Repositories
{

    /// <summary>
    /// LG_FFF_PP_INVOICE repository
    /// </summary>
    public class LG_FFF_PP_INVOICERepository : PeriodRepositoryBase
    {
        /// <summary>
        /// LG_FFF_PP_INVOICERepository constructor
        /// </summary>
        public LG_FFF_PP_INVOICERepository(SOLRETOR.Logo.Core.Data.IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext, PeriodContext periodContext) : base(dbHelper, logoContext, firmContext, periodContext) { }        

        /// <summary>
        /// LG_FFF_PP_INVOICE listesi döner
        /// </summary>
        public List<LG_FFF_PP_INVOICE> Bul(Filters.FaturaFiltre filtre)
        {
            Check.NotNull(filtre, nameof(filtre));

            // Rows are ordered by DATE_, so callers get the filtered invoices in date order.
            return CreateSelectQueryBuilder()
                .From<LG_FFF_PP_INVOICE>("INVOICE")
                .Where(filtre)
                .OrderBy("INVOICE.DATE_")
                .ToList<LG_FFF_PP_INVOICE>();
        }

        /// <summary>
        /// Sayfalı fatura görünüm listesi döner
        /// </summary>
        public Models.SayfaListe<Views.Fatura> ViewBul(Filters.FaturaSayfaFiltre filtre)
        {
            Check.NotNull(filtre, nameof(filtre));

            // Only the listed columns are projected onto Views.Fatura. The four CLCARD and PROJECT
            // columns carry an extra string.Empty argument and come from left joins, so an invoice
            // without a customer or project still appears. Because STFICHE is joined on
            // INVOICEREF, an invoice referenced by two stock fiches yields two rows, each with its
            // own IrsaliyeId. Paging follows LOGICALREF order, unlike Bul, which orders by date.
            return CreateSelectQueryBuilder()
                .Select("INVOICE", "LOGICALREF", "Id")
                .Select("INVOICE", "TRCODE", "Tur")
                .Select("INVOICE", "FICHENO", "FisNo")
                .Select("INVOICE", "DATE_", "Tarih")
                .Select("INVOICE", "TIME_", "Zaman")
                .Select("INVOICE", "DOCODE", "BelgeNo")
                .Select("INVOICE", "SPECODE", "OzelKod")
                .Select("INVOICE", "CLIENTREF", "CariId")
                .Select("STFICHE", "LOGICALREF", "IrsaliyeId")
                .Select("CLCARD", "CODE", "CariKod", string.Empty)
                .Select("CLCARD", "DEFINITION_", "CariUnvan", string.Empty)
                .Select("PROJECT", "CODE", "ProjeKodu", string.Empty)
                .Select("PROJECT", "NAME", "ProjeAciklamasi", string.Empty)
                .Select("INVOICE", "NETTOTAL", "NetTutar")
                .From<LG_FFF_PP_INVOICE>("INVOICE")
                .LeftJoin<LG_FFF_CLCARD>("CLCARD", "CLCARD.LOGICALREF = INVOICE.CLIENTREF")
                .LeftJoin<LG_FFF_PROJECT>("PROJECT", "PROJECT.LOGICALREF = INVOICE.PROJECTREF")
                .LeftJoin<LG_FFF_PP_STFICHE>("STFICHE", "STFICHE.INVOICEREF = INVOICE.LOGICALREF")
                .Where(filtre)
                .OrderBy("INVOICE.LOGICALREF")
                .ToPaginatedList<Views.Fatura>(filtre);
        }

        /// <summary>
        /// ID ile LG_FFF_PP_INVOICE döner
        /// </summary>
        public LG_FFF_PP_INVOICE IdIleBul(int id)
        {
            Check.Reference(id, "id");

            // Builds a filter holding just this id in Idler and returns the first match, or null
            // when no invoice has that LOGICALREF.
            return Bul(new Filters.FaturaFiltre { Idler = new List<int> { id } }).FirstOrDefault();
        }

        /// <summary>
        /// Fiş numarası ile LG_FFF_PP_INVOICE döner
        /// </summary>
        public LG_FFF_PP_INVOICE FisNumarasiIleBul(string ficheNo, INVOICE_TRCODE? trcode = null)
        {
            Check.NotNull(ficheNo, nameof(ficheNo));

            // Besides the null check, empty or whitespace-only numbers such as "" or "   " are
            // refused, so the lookup never matches on a blank FICHENO.
            if (string.IsNullOrWhiteSpace(ficheNo))
            {
                throw new InvalidOperationException("Fiş numarası parametresi boş olamaz");
            }

            // Ekle passes the invoice's own TRCODE here, so a number is looked up per invoice type
            // as well as per FICHENO.
            return Select()
                .From<LG_FFF_PP_INVOICE>()
                .Where(x =>
                {
                    x.AddEqual("FICHENO", ficheNo);
                })
                .Where(x =>
                {
                    x.AddEqual("TRCODE", (Enum)trcode);
                })
                .FirstOrDefault<LG_FFF_PP_INVOICE>();
        }

        /// <summary>
        /// Son eklenen kağıt faturayı döner
        /// </summary>
        /// <param name="trcode">Fatura tipi</param>
        public LG_FFF_PP_INVOICE SonEklenenKagitFaturayiAl(INVOICE_TRCODE trcode)
        {
            Check.EnumDefined(trcode, nameof(trcode));

            // Picks the EINVOICE = 0 row of the given type with the greatest FICHENO. The ordering
            // is on text, so it matches numeric order only when numbers share prefix and length:
            // "A0010" beats "A0009", but "A9" beats "A10".
            return Select()
                .From<LG_FFF_PP_INVOICE>()
                .Where("EINVOICE = 0")
                .Where(x =>
                {
                    x.AddEqual("TRCODE", trcode);
                })
                .OrderByDescending("FICHENO")
                .FirstOrDefault<LG_FFF_PP_INVOICE>();
        }

        /// <summary>
        /// Son eklenen e-faturayı döner
        /// </summary>
        public LG_FFF_PP_INVOICE SonEklenenEFaturayiAl()
        {
            // Unlike the lookup above, the EINVOICE = 1, 2 and 3 variants take the row with the
            // largest LOGICALREF rather than the highest fiche number, and return null when none
            // exists.
            return Select()
                .From<LG_FFF_PP_INVOICE>()
                .Where("EINVOICE = 1")
                .OrderByDescending("LOGICALREF")
                .FirstOrDefault<LG_FFF_PP_INVOICE>();
        }

        /// <summary>
        /// Son eklenen e-arşivi döner
        /// </summary>
        public LG_FFF_PP_INVOICE SonEklenenEArsiviAl()
        {
            return Select()
                .From<LG_FFF_PP_INVOICE>()
                .Where("EINVOICE = 2")
                .OrderByDescending("LOGICALREF")
                .FirstOrDefault<LG_FFF_PP_INVOICE>();
        }

        /// <summary>
        /// Son eklenen e-arşiv internetini döner
        /// </summary>
        public LG_FFF_PP_INVOICE SonEklenenEArsivInternetiAl()
        {
            return Select()
                .From<LG_FFF_PP_INVOICE>()
                .Where("EINVOICE = 3")
                .OrderByDescending("LOGICALREF")
                .FirstOrDefault<LG_FFF_PP_INVOICE>();
        }

        /// <summary>
        /// LG_FFF_PP_INVOICE tablosuna yeni veri ekler
        /// </summary>
        /// <param name="invoice">Fatura</param>
        /// <param name="ldocnumRef">Numara ID: girilirse belirtilen numaranın son değeri güncellenir</param>
        public void Ekle(LG_FFF_PP_INVOICE invoice, int? ldocnumRef = null)
        {
            Check.NotNull(invoice, nameof(invoice));

            // A number is required before any query, because the duplicate check below matches on
            // FICHENO and FisNumarasiIleBul throws on a blank value anyway.
            if (string.IsNullOrWhiteSpace(invoice.FICHENO))
            {
                throw new InvalidOperationException("Fiş numarası olmadan fatura eklenemez");
            }

            // Uniqueness is checked on the pair of FICHENO and TRCODE, so the same number may
            // exist under another invoice type. The check and Insert are separate statements, so
            // the number is known to be free only as of this query.
            LG_FFF_PP_INVOICE kontrol = FisNumarasiIleBul(invoice.FICHENO, invoice.TRCODE);

            if (kontrol != null)
            {
                throw new InvalidOperationException(string.Format("Aynı fatura türü ve numarası ile kayıtlı başka bir fatura var. Fatura Türü: {0}. Fatura No: {1}. Fatura Id: {2}", invoice.TRCODE, invoice.FICHENO, kontrol.LOGICALREF));
            }

            Insert(invoice);

            // The document number counter moves only after Insert returns and only for a positive
            // id. Null or 0 leaves the counter alone, and a throwing Insert stops before it.
            if (ldocnumRef.HasValue && ldocnumRef.Value > 0)
            {
                LogoContext.LDOCNUM.SonNumarayiGuncelle(ldocnumRef.Value, invoice.FICHENO);
            }
        }

        /// <summary>
        /// LG_FFF_PP_INVOICE tablosundaki veriyi günceller
        /// </summary>
        /// <param name="invoice">Fatura</param>
        /// <param name="ldocnumRef">Numara ID: girilirse belirtilen numaranın son değeri güncellenir</param>
        public int Guncelle(LG_FFF_PP_INVOICE invoice, int? ldocnumRef = null)
        {
            Check.NotNull(invoice, nameof(invoice));

            // Unlike Ekle, there is no duplicate-number check here. Update's row count is returned
            // as is, and the counter follows the same positive-id rule, using the invoice's
            // FICHENO.
            int count = Update(invoice);

            if (ldocnumRef.HasValue && ldocnumRef.Value > 0)
            {
                LogoContext.LDOCNUM.SonNumarayiGuncelle(ldocnumRef.Value, invoice.FICHENO);
            }

            return count;
        }

        /// <summary>
        /// Eklenebilir yeni bir fatura numarası üretir
        /// </summary>
        public string KullanilabilirFaturaNumarasiUret(string ficheno, INVOICE_TRCODE? trcode = null)
        {
            Check.NotNull(ficheno, nameof(ficheno));

            TextHelper th = new TextHelper();

            // Each pass costs one lookup with the same number-and-type match Ekle uses. While the
            // candidate is taken, it is replaced by TextHelper.IncrementText's result. The result
            // is free only at this moment, and Ekle checks it again before inserting.
            while (FisNumarasiIleBul(ficheno, trcode) != null)
            {
                ficheno = th.IncrementText(ficheno);
            }

            return ficheno;
        }

        /// <summary>
        /// E-Fatura/E-Arşiv numarasının kurallara uygun olup olmadığını kontrol eder
        /// </summary>
        public bool EFaturaNumarasiKontrolEt(string ficheno)
        {
            Check.NotNull(ficheno, nameof(ficheno));

            // Requires exactly three uppercase ASCII letters followed by thirteen digits, sixteen
            // characters in all. "ABC0000000000001" passes, while "abc0000000000001" or a
            // fifteen-character value fails. In .NET, \d also accepts non-ASCII Unicode decimal
            // digits.
            string pattern = @"^[A-Z]{3}\d{13}$";

            return Regex.IsMatch(ficheno, pattern);
        }

        /// <summary>
        /// LG_FFF_PP_INVOICE tablosundaki veriyi siler
        /// </summary>
        public void Sil(int logicalref, bool irsaliyeleriSil = true)
        {
            Check.Reference(logicalref, "logicalref");

            // Deletion spans several tables through separate statements, so an open transaction on
            // the period database is demanded before anything is read or changed.
            if (!PeriodContext.Database.HasTransaction)
            {
                throw new InvalidOperationException("Transaction olmadan kayıt silinemez");
            }

            LG_FFF_PP_INVOICE invoice = IdIleBul(logicalref);

            if (invoice == null)
            {
                throw new InvalidOperationException(string.Format("Id ile fatura bulunamadı. Id: {0}", logicalref));
            }

            // Account lines are fetched by module and invoice id. Zero lines is accepted, and one
            // line is deleted later. Two or more lines stop the delete before any change.
            List<LG_FFF_PP_CLFLINE> clflines = PeriodContext.CLFLINE.FisIdIleBul(MODULENR.Fatura, invoice.LOGICALREF);

            if (clflines.Count > 1)
            {
                throw new InvalidOperationException(string.Format("{0} numaralı faturaya ait birden fazla cari hareketi bulundu. Id: {1}", invoice.FICHENO, logicalref));
            }

            List<LG_FFF_PP_STLINE> stlines = PeriodContext.STLINE.FaturaReferansiIleBul(invoice.LOGICALREF);
            List<LG_FFF_PP_STFICHE> stfiches = FaturaStokFisleriniBul(invoice.LOGICALREF, stlines);
            HashSet<int> stficheIdleri = new HashSet<int>(stfiches.Select(x => x.LOGICALREF));
            // Every stock line (StokSatiriMi) must belong to a fiche found above. The first one
            // whose STFICHEREF is missing from the set aborts the delete while nothing has changed
            // yet. Non-stock lines are exempt from this check.
            LG_FFF_PP_STLINE eksik = stlines.FirstOrDefault(x => x.StokSatiriMi() && !stficheIdleri.Contains(x.STFICHEREF));

            if (eksik != null)
            {
                throw new InvalidOperationException(string.Format("Fatura referansı ile stok fişi bulunamadı. Fatura Id: {0}, Satır Id: {1}", logicalref, eksik.LOGICALREF));
            }

            // Both routines receive the same lists gathered above; irsaliyeleriSil only decides
            // whether the fiches are removed or kept detached.
            if (irsaliyeleriSil)
            {
                FaturayiIrsaliyeleriyleSil(invoice, clflines, stlines, stfiches);
            }
            else
            {
                FaturayiIrsaliyesizSil(invoice, clflines, stlines, stfiches);
            }
        }

        /// <summary>
        /// Combines fiches pointing at the invoice through INVOICEREF with fiches the invoice's
        /// lines point at through STFICHEREF, without duplicates. For example, with fiches by
        /// INVOICEREF {10} and line refs {10, 12, 12}, the distinct refs are 10 and 12, and only 12
        /// is fetched by id. A referenced fiche that cannot be found is skipped, and Sil reports it
        /// if a stock line needs it.
        /// </summary>
        private List<LG_FFF_PP_STFICHE> FaturaStokFisleriniBul(int invoiceref, List<LG_FFF_PP_STLINE> stlines)
        {
            List<LG_FFF_PP_STFICHE> stfiches = Select()
                .From<LG_FFF_PP_STFICHE>()
                .Where(string.Format("INVOICEREF = {0}", invoiceref))
                .ToList<LG_FFF_PP_STFICHE>();

            foreach (int stficheId in stlines.Where(x => x.STFICHEREF > 0).Select(x => x.STFICHEREF).Distinct())
            {
                if (!stfiches.Any(x => x.LOGICALREF == stficheId))
                {
                    LG_FFF_PP_STFICHE stfiche = PeriodContext.STFICHE.IdIleBul(stficheId);

                    if (stfiche != null)
                    {
                        stfiches.Add(stfiche);
                    }
                }
            }

            return stfiches;
        }

        /// <summary>
        /// Deletes the invoice together with its fiches. First, each fiche is checked for
        /// serial/lot rows on other fiches whose INTRANSREF points at one of its lines, meaning its
        /// lots were used elsewhere. Any count above zero throws before a single row is deleted.
        /// After that check, the routine deletes the e-archive and e-invoice details, all lines and
        /// SLTRANS rows, the account lines and the invoice row. The fiche headers are deleted last,
        /// after everything referencing them.
        /// </summary>
        private void FaturayiIrsaliyeleriyleSil(LG_FFF_PP_INVOICE invoice, List<LG_FFF_PP_CLFLINE> clflines, List<LG_FFF_PP_STLINE> stlines, List<LG_FFF_PP_STFICHE> stfiches)
        {
            foreach (LG_FFF_PP_STFICHE stfiche in stfiches)
            {
                string sqlCount = string.Format(@"
SELECT COUNT(1)
FROM {0}
WHERE STFICHEREF <> {1} AND
      INTRANSREF IN (
          SELECT LOGICALREF
          FROM {2}
          WHERE STFICHEREF = {3}
      )", TableName<LG_FFF_PP_SLTRANS>(), stfiche.LOGICALREF, TableName<LG_FFF_PP_STLINE>(), stfiche.LOGICALREF);

                if (Convert.ToInt32(Database.ExecuteScalar(sqlCount)) > 0)
                {
                    throw new InvalidOperationException(invoice.FICHENO + " numaralı faturaya ait seri/lotlar kullanılmış olduğu için fiş silinemez. Stok Fişi: " + stfiche.FICHENO);
                }
            }

            string sql = string.Format(@"
DELETE FROM {0} WHERE INVOICEREF = {1};
DELETE FROM {2} WHERE INVOICEREF = {3};",
                TableName<LG_FFF_PP_EARCHIVEDET>(),
                invoice.LOGICALREF,
                TableName<LG_FFF_PP_EINVOICEDET>(),
                invoice.LOGICALREF);

            Database.ExecuteNonQuery(sql);

            foreach (LG_FFF_PP_STLINE stline in stlines)
            {
                PeriodContext.STLINE.Sil(stline.LOGICALREF);
            }

            foreach (LG_FFF_PP_STFICHE stfiche in stfiches)
            {
                // Lines are re-read per fiche after the invoice's own lines are gone. This also
                // removes fiche lines that the invoice-reference lookup did not return.
                foreach (LG_FFF_PP_STLINE stline in PeriodContext.STLINE.StokFisiReferansiIleBul(stfiche.LOGICALREF))
                {
                    PeriodContext.STLINE.Sil(stline.LOGICALREF);
                }

                foreach (LG_FFF_PP_SLTRANS sltrans in PeriodContext.SLTRANS.StokFisiIdIleBul(stfiche.LOGICALREF))
                {
                    PeriodContext.SLTRANS.Sil(sltrans.LOGICALREF);
                }
            }

            foreach (LG_FFF_PP_CLFLINE clfline in clflines)
            {
                PeriodContext.CLFLINE.Sil(clfline.LOGICALREF);
            }

            Database.ExecuteNonQuery(string.Format("DELETE FROM {0} WHERE LOGICALREF = {1}", TableName<LG_FFF_PP_INVOICE>(), invoice.LOGICALREF));

            foreach (LG_FFF_PP_STFICHE stfiche in stfiches)
            {
                Database.ExecuteNonQuery(string.Format("DELETE FROM {0} WHERE LOGICALREF = {1}", TableName<LG_FFF_PP_STFICHE>(), stfiche.LOGICALREF));
            }
        }

        /// <summary>
        /// Deletes the invoice but keeps its fiches. It refuses when any fiche-linked line is not a
        /// stock line, or when such a line carries a distributed discount, expense, promotion or
        /// additional expense above 0.000001 in absolute value, since those amounts come from the
        /// invoice. For example, DISTDISC 0.0000005 passes but DISTEXP -0.01 fails.
        /// </summary>
        private void FaturayiIrsaliyesizSil(LG_FFF_PP_INVOICE invoice, List<LG_FFF_PP_CLFLINE> clflines, List<LG_FFF_PP_STLINE> stlines, List<LG_FFF_PP_STFICHE> stfiches)
        {
            List<LG_FFF_PP_STLINE> iliskili = stlines.Where(x => x.STFICHEREF > 0).ToList();

            LG_FFF_PP_STLINE stokDisi = iliskili.FirstOrDefault(x => !x.StokSatiriMi());

            if (stokDisi != null)
            {
                throw new InvalidOperationException(string.Format("{0} numaralı faturanın irsaliyesinde faturayla birlikte yazılmış stok dışı satır (indirim / masraf / hizmet) var; irsaliye bırakılarak silinemez, irsaliyesiyle birlikte silinmelidir. Satır Id: {1}", invoice.FICHENO, stokDisi.LOGICALREF));
            }

            LG_FFF_PP_STLINE dagitilmis = iliskili.FirstOrDefault(x => Math.Abs(x.DISTDISC) > 0.000001 || Math.Abs(x.DISTEXP) > 0.000001 || Math.Abs(x.DISTPROM) > 0.000001 || Math.Abs(x.DISTADDEXP) > 0.000001);

            if (dagitilmis != null)
            {
                throw new InvalidOperationException(string.Format("{0} numaralı faturanın indirimi / masrafı / promosyonu irsaliye satırlarına dağıtılmış; irsaliye bırakılarak silinemez, irsaliyesiyle birlikte silinmelidir. Satır Id: {1}", invoice.FICHENO, dagitilmis.LOGICALREF));
            }

            string sql = string.Format(@"
DELETE FROM {0} WHERE INVOICEREF = {1};
DELETE FROM {2} WHERE INVOICEREF = {3};",
                TableName<LG_FFF_PP_EARCHIVEDET>(),
                invoice.LOGICALREF,
                TableName<LG_FFF_PP_EINVOICEDET>(),
                invoice.LOGICALREF);

            Database.ExecuteNonQuery(sql);

            // Lines on a fiche lose their invoice link, line number and billed flag and are kept.
            // Lines with no fiche exist only on the invoice and are deleted.
            foreach (LG_FFF_PP_STLINE stline in stlines)
            {
                if (stline.STFICHEREF > 0)
                {
                    stline.INVOICEREF = 0;
                    stline.INVOICELNNO = 0;
                    stline.BILLED = 0;
                    PeriodContext.STLINE.Guncelle(stline);
                }
                else
                {
                    PeriodContext.STLINE.Sil(stline.LOGICALREF);
                }
            }

            // Only fiches whose INVOICEREF is this invoice are reset; fiches found solely through
            // line references keep their header fields. Serial/lot rows are not touched on this
            // path.
            foreach (LG_FFF_PP_STFICHE stfiche in stfiches.Where(x => x.INVOICEREF == invoice.LOGICALREF))
            {
                stfiche.INVOICEREF = 0;
                stfiche.BILLED = 0;
                stfiche.INVNO = string.Empty;
                PeriodContext.STFICHE.Guncelle(stfiche);
            }

            foreach (LG_FFF_PP_CLFLINE clfline in clflines)
            {
                PeriodContext.CLFLINE.Sil(clfline.LOGICALREF);
            }

            // The invoice row goes last, after every line and fiche that referenced it has been
            // deleted or detached.
            Database.ExecuteNonQuery(string.Format("DELETE FROM {0} WHERE LOGICALREF = {1}", TableName<LG_FFF_PP_INVOICE>(), invoice.LOGICALREF));
        }
    }
}
