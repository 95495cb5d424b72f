/*
 * Reads document-number templates and advances their last assigned number. Every lookup by firm
 * also returns rows whose FIRMID is 0, and it selects templates by their DOCIDEN and APPMODULE
 * codes. SonNumarayiGuncelle loads a template by LOGICALREF. It writes a new number back only when
 * that number is the direct successor of the stored one, as computed by TextHelper.
 */
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Core.Text;
using SOLRETOR.Logo.Models;
using System.Collections.Generic;

namespace SOLRETOR.Logo.Repositories
{
    public class L_LDOCNUMRepository : LogoRepositoryBase
    {
        public L_LDOCNUMRepository(IDbHelper dbHelper, LogoContext logoContext) : base(dbHelper, logoContext)
        {
        }

        public L_LDOCNUM ReferansIleBul(int logicalref)
        {
            Check.Reference(logicalref, nameof(logicalref));

            return Select()
                .From<L_LDOCNUM>()
                .Where($"LOGICALREF = {logicalref}")
                .FirstOrDefault<L_LDOCNUM>();
        }

        public List<L_LDOCNUM> EFaturaEArsivSablonlariniBul(short firmNo)
        {
            //   DOCIDEN -> 1 = E-Fatura, 2 = E-Arşiv, 3 = E-Arşiv Internet
            //   APPMODULE -> 35 = E-Fatura, 44 = E-Arşiv, 45 = E-Arşiv Internet
            Check.FirmNo(firmNo, nameof(firmNo));

            // One query covers the three pairs that EFaturaSablonBul, EArsivSablonBul and
            // EArsivInternetSablonBul fetch separately. Each DOCIDEN matches only together with
            // its own APPMODULE.
            var sql =
                $@"FIRMID IN (0, {firmNo}) AND
                  (
                      (DOCIDEN = 1 AND APPMODULE = 35) OR
                      (DOCIDEN = 2 AND APPMODULE = 44) OR
                      (DOCIDEN = 3 AND APPMODULE = 45)
                  )";

            return Select()
                .From<L_LDOCNUM>()
                .Where(sql)
                .ToList<L_LDOCNUM>();
        }

        public List<L_LDOCNUM> FaturaSablonlariniBul(short firmNo)
        {
            Check.FirmNo(firmNo, nameof(firmNo));

            // The APPMODULE set 4 and 7 is reused by FaturaTuruIleBul, which narrows it further by
            // DOCIDEN.
            return Select()
                .From<L_LDOCNUM>()
                .Where($"FIRMID IN (0, {firmNo}) AND APPMODULE IN (4, 7)")
                .ToList<L_LDOCNUM>();
        }

        public List<L_LDOCNUM> IrsaliyeSablonlariniBul(short firmNo)
        {
            Check.FirmNo(firmNo, nameof(firmNo));

            return Select()
                .From<L_LDOCNUM>()
                .Where($"FIRMID IN (0, {firmNo}) AND APPMODULE IN (3, 6)")
                .ToList<L_LDOCNUM>();
        }

        public List<L_LDOCNUM> FaturaTuruIleBul(short firmNo, INVOICE_TRCODE trcode)
        {
            Check.FirmNo(firmNo, nameof(firmNo));

            // The short value of the transaction code is matched against DOCIDEN, within the
            // APPMODULE set of FaturaSablonlariniBul.
            return Select()
                .From<L_LDOCNUM>()
                .Where($"FIRMID IN (0, {firmNo}) AND DOCIDEN = {(short)trcode} AND APPMODULE IN (4, 7)")
                .ToList<L_LDOCNUM>();
        }

        public List<L_LDOCNUM> IrsaliyeTuruIleBul(short firmNo, STFICHE_TRCODE trcode)
        {
            Check.FirmNo(firmNo, nameof(firmNo));

            // Has the same shape as FaturaTuruIleBul, but uses the APPMODULE set 3 and 6 and takes
            // an STFICHE_TRCODE value as DOCIDEN.
            return Select()
                .From<L_LDOCNUM>()
                .Where($"FIRMID IN (0, {firmNo}) AND DOCIDEN = {(short)trcode} AND APPMODULE IN (3, 6)")
                .ToList<L_LDOCNUM>();
        }

        public List<L_LDOCNUM> EFaturaSablonBul(short firmNo)
        {
            Check.FirmNo(firmNo, nameof(firmNo));

            return Select()
                .From<L_LDOCNUM>()
                .Where($"FIRMID IN (0, {firmNo}) AND DOCIDEN = 1 AND APPMODULE = 35")
                .ToList<L_LDOCNUM>();
        }

        public List<L_LDOCNUM> EArsivSablonBul(short firmNo)
        {
            Check.FirmNo(firmNo, nameof(firmNo));

            return Select()
                .From<L_LDOCNUM>()
                .Where($"FIRMID IN (0, {firmNo}) AND DOCIDEN = 2 AND APPMODULE = 44")
                .ToList<L_LDOCNUM>();
        }

        public List<L_LDOCNUM> EArsivInternetSablonBul(short firmNo)
        {
            Check.FirmNo(firmNo, nameof(firmNo));

            return Select()
                .From<L_LDOCNUM>()
                .Where($"FIRMID IN (0, {firmNo}) AND DOCIDEN = 3 AND APPMODULE = 45")
                .ToList<L_LDOCNUM>();
        }

        public List<L_LDOCNUM> EIrsaliyeSablonBul(short firmNo)
        {
            Check.FirmNo(firmNo, nameof(firmNo));

            // Uses DOCIDEN 1 like EFaturaSablonBul but APPMODULE 46, so the two never return the
            // same rows.
            return Select()
                .From<L_LDOCNUM>()
                .Where($"FIRMID IN (0, {firmNo}) AND DOCIDEN = 1 AND APPMODULE = 46")
                .ToList<L_LDOCNUM>();
        }

        public void SonNumarayiGuncelle(int logicalref, string fisNo)
        {
            Check.Reference(logicalref, nameof(logicalref));
            Check.NotNull(fisNo, nameof(fisNo));

            // An unknown reference raises InvalidOperationException instead of being ignored.
            var sablon = ReferansIleBul(logicalref);
            if (sablon is null)
                throw new System.InvalidOperationException($"Referans ile fiş numara şablonu bulunamadı. Id: {logicalref}");

            var textHelper = new TextHelper();
            // The number advances only by exactly one step: fisNo must equal IncrementText applied
            // to LASTASGND. A blank stored value, a skipped number or a repeated number leaves the
            // template unchanged without raising an error.
            if (!string.IsNullOrWhiteSpace(sablon.LASTASGND) && fisNo == textHelper.IncrementText(sablon.LASTASGND))
            {
                sablon.LASTASGND = fisNo;
                // The loaded template is passed to Update with only LASTASGND changed.
                Update(sablon);
            }
        }
    }
}
