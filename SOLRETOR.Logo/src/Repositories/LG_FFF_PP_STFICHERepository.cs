/*
 * Manages LG_FFF_PP_STFICHE rows and coordinates with the tables that hang off them. It offers
 * lookups and a paged view joined to the invoice, CLCARD and PROJECT rows. Ekle refuses a second
 * record with the same FICHENO and TRCODE and can then advance an LDOCNUM counter.
 * KullanilabilirIrsaliyeNumarasiUret steps a number forward until no record uses it. Sil runs only
 * inside an open transaction and removes related rows through the STLINE and SLTRANS repositories
 * on PeriodContext, plus direct deletes, before deleting the header.
 */
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Views;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.Logo.Repositories
{
    public class LG_FFF_PP_STFICHERepository : PeriodRepositoryBase
    {
        public LG_FFF_PP_STFICHERepository(IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext, PeriodContext periodContext) : base(dbHelper, logoContext, firmContext, periodContext)
        {
            
        }

        public List<LG_FFF_PP_STFICHE> Bul(StokFisiFiltre filtre)
        {
            Check.NotNull(filtre, nameof(filtre));

            return Select()
                .From<LG_FFF_PP_STFICHE>("STFICHE")
                .Where(filtre)
                .ToList<LG_FFF_PP_STFICHE>();
        }

        /// <summary>
        /// LEFT JOINs keep documents that have no invoice, client or project; the text columns from
        /// those joined tables are the ones given a string.Empty fourth argument. Ordering by
        /// LOGICALREF gives the pages a fixed order.
        /// </summary>
        public SayfaListe<StokFisi> ViewBul(StokFisiSayfaFiltre filtre)
        {
            Check.NotNull(filtre, nameof(filtre));

            return CreateSelectQueryBuilder()
                .Select("STFICHE", "LOGICALREF", "Id")
                .Select("STFICHE", "TRCODE", "Tur")
                .Select("STFICHE", "FICHENO", "FisNo")
                .Select("STFICHE", "DATE_", "Tarih")
                .Select("STFICHE", "FTIME", "Zaman")
                .Select("STFICHE", "DOCODE", "BelgeNo")
                .Select("INVOICE", "LOGICALREF", "FaturaId")
                .Select("INVOICE", "DATE_", "FaturaTarihi")
                .Select("INVOICE", "TIME_", "FaturaZamani")
                .Select("INVOICE", "FICHENO", "FaturaNo", string.Empty)
                .Select("INVOICE", "DOCODE", "FaturaBelgeNo", string.Empty)
                .Select("STFICHE", "SPECODE", "OzelKod")
                .Select("STFICHE", "CLIENTREF", "CariId")
                .Select("CLCARD", "CODE", "CariKod", string.Empty)
                .Select("CLCARD", "DEFINITION_", "CariUnvan", string.Empty)
                .Select("PROJECT", "CODE", "ProjeKodu", string.Empty)
                .Select("PROJECT", "NAME", "ProjeAciklamasi", string.Empty)
                .Select("STFICHE", "NETTOTAL", "NetTutar")
                .From<LG_FFF_PP_STFICHE>("STFICHE")
                .LeftJoin<LG_FFF_PP_INVOICE>("INVOICE", "INVOICE.LOGICALREF = STFICHE.INVOICEREF")
                .LeftJoin<LG_FFF_CLCARD>("CLCARD", "CLCARD.LOGICALREF = STFICHE.CLIENTREF")
                .LeftJoin<LG_FFF_PROJECT>("PROJECT", "PROJECT.LOGICALREF = STFICHE.PROJECTREF")
                .Where(filtre)
                .OrderBy("STFICHE.LOGICALREF")
                .ToPaginatedList<StokFisi>(filtre);
        }

        public LG_FFF_PP_STFICHE IdIleBul(int id)
        {
            Check.Reference(id, nameof(id));

            return Select()
                .From<LG_FFF_PP_STFICHE>()
                .Where($"LOGICALREF = {id}")
                .FirstOrDefault<LG_FFF_PP_STFICHE>();
        }

        /// <summary>
        /// A null ficheNo fails Check.NotNull; an empty or whitespace-only one is rejected
        /// separately with InvalidOperationException. The two Where calls add a FICHENO condition
        /// and a TRCODE condition to the same query.
        /// </summary>
        public LG_FFF_PP_STFICHE FisNumarasiIleBul(string ficheNo, STFICHE_TRCODE? trcode = null)
        {
            Check.NotNull(ficheNo, nameof(ficheNo));

            if(string.IsNullOrWhiteSpace(ficheNo))
            {
                throw new InvalidOperationException("Fiş numarası parametresi boş olamaz");
            }

            return Select()
                .From<LG_FFF_PP_STFICHE>()
                .Where(x => x.AddEqual("FICHENO", ficheNo))
                .Where(x => x.AddEqual("TRCODE", trcode))
                .FirstOrDefault<LG_FFF_PP_STFICHE>();
        }

        public LG_FFF_PP_STFICHE FaturaReferansiIleBul(int logicalref)
        {
            Check.Reference(logicalref, nameof(logicalref));

            return Select()
                .From<LG_FFF_PP_STFICHE>()
                .Where($"INVOICEREF = {logicalref}")
                .FirstOrDefault<LG_FFF_PP_STFICHE>();
        }

        /// <summary>
        /// Sorting by LOGICALREF DESC makes the first row the one with the highest LOGICALREF,
        /// optionally narrowed to one TRCODE.
        /// </summary>
        public LG_FFF_PP_STFICHE SonEklenenStokFisiniAl(STFICHE_TRCODE? trcode = null)
        {
            return Select()
                .From<LG_FFF_PP_STFICHE>()
                .Where(x => x.AddEqual("TRCODE", trcode))
                .OrderBy("LOGICALREF DESC")
                .FirstOrDefault<LG_FFF_PP_STFICHE>();
        }

        /// <summary>
        /// Steps run in order: require a FICHENO, reject an existing FICHENO and TRCODE pair,
        /// insert, and only then update LDOCNUM. That last step runs only when ldocnumRef is above
        /// 0, so null or 0 skips it.
        /// </summary>
        public void Ekle(LG_FFF_PP_STFICHE stfiche, int? ldocnumRef = default)
        {
            Check.NotNull(stfiche, nameof(stfiche));

            if(string.IsNullOrWhiteSpace(stfiche.FICHENO))
            {
                throw new InvalidOperationException("Fiş numarası olmadan kayıt eklenemez");
            }

            var kayit = FisNumarasiIleBul(stfiche.FICHENO, stfiche.TRCODE);
            if(kayit != null)
            {
                throw new InvalidOperationException($"Aynı fiş türü ve numarası ile kayıtlı başka bir fiş var. Fiş Türü: {stfiche.TRCODE}. Fiş No: {stfiche.FICHENO}. Fiş Id: {kayit.LOGICALREF}");
            }

            Insert(stfiche);

            if(ldocnumRef.HasValue && ldocnumRef.Value > 0)
            {
                LogoContext.LDOCNUM.SonNumarayiGuncelle(ldocnumRef.Value, stfiche.FICHENO);
            }
        }

        /// <summary>
        /// Each pass runs a FisNumarasiIleBul query and, while a match exists, replaces the number
        /// with TextHelper.IncrementText's result. The returned number is not reserved; Ekle checks
        /// it again on insert.
        /// </summary>
        public string KullanilabilirIrsaliyeNumarasiUret(string ficheno, STFICHE_TRCODE? trcode = null)
        {
            Check.NotNull(ficheno, nameof(ficheno));

            var textHelper = new Core.Text.TextHelper();

            while(FisNumarasiIleBul(ficheno, trcode) != null)
            {
                ficheno = textHelper.IncrementText(ficheno);
            }

            return ficheno;
        }

        public int Guncelle(LG_FFF_PP_STFICHE stfiche)
        {
            Check.NotNull(stfiche, nameof(stfiche));
            Check.Reference(stfiche.LOGICALREF, nameof(stfiche.LOGICALREF));

            return Update(stfiche);
        }

        /// <summary>
        /// Everything runs on the caller's transaction, so the caller can roll back a failure
        /// midway through the deletes. Documents with INVOICEREF above 0 are refused here.
        /// </summary>
        public void Sil(int logicalref)
        {
            Check.Reference(logicalref, nameof(logicalref));

            if(!PeriodContext.Database.HasTransaction)
            {
                throw new InvalidOperationException("Transaction olmadan kayıt silinemez");
            }

            var fisi = IdIleBul(logicalref);
            if(fisi == null)
            {
                throw new InvalidOperationException($"Id ile stok fişi bulunamadı. Id: {logicalref}");
            }

            if(fisi.INVOICEREF > 0)
            {
                throw new InvalidOperationException("Stok fişinin faturası olduğu için fatura sil işlemi yapılmalıdır");
            }

            // Counts LG_FFF_PP_SLTRANS rows on other documents whose INTRANSREF points at an
            // LG_FFF_PP_STLINE row of this document; any such row blocks the delete.
            string checkQuery = $@"
SELECT COUNT(1)
FROM {TableName<LG_FFF_PP_SLTRANS>()}
WHERE STFICHEREF <> {logicalref} AND
      INTRANSREF IN (
          SELECT LOGICALREF
          FROM {TableName<LG_FFF_PP_STLINE>()}
          WHERE STFICHEREF = {logicalref}
      )";

            var adet = Convert.ToInt32(Database.ExecuteScalar(checkQuery, null));
            if(adet > 0)
            {
                throw new InvalidOperationException($"{fisi.FICHENO} numaralı fişe ait seri/lotlar kullanılmış olduğu için fiş silinemez");
            }

            // The line rows are read first, then the rows in both detail tables whose STFREF is
            // this document are deleted in one two-statement batch.
            var sthareketleri = PeriodContext.STLINE.StokFisiReferansiIleBul(logicalref);
            string deleteIrsaliyeQuery = $@"
DELETE FROM {TableName<LG_FFF_PP_EARCHIVEDET>()} WHERE STFREF = {logicalref};
DELETE FROM {TableName<LG_FFF_PP_EINVOICEDET>()} WHERE STFREF = {logicalref};";
            
            Database.ExecuteNonQuery(deleteIrsaliyeQuery, null);

            foreach(var sthareketi in sthareketleri)
            {
                PeriodContext.STLINE.Sil(sthareketi.LOGICALREF);
            }

            // Rows are removed in ascending IOCODE order, one LG_FFF_PP_SLTRANS Sil call each, and
            // the header is deleted last.
            foreach(var sltrans in PeriodContext.SLTRANS.StokFisiIdIleBul(logicalref).OrderBy(x => x.IOCODE))
            {
                PeriodContext.SLTRANS.Sil(sltrans.LOGICALREF);
            }

            string query = $"DELETE FROM {TableName<LG_FFF_PP_STFICHE>()} WHERE LOGICALREF = {logicalref}";
            Database.ExecuteNonQuery(query, null);
        }
    }
}
