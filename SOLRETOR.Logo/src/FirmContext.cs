/*
 * Gives access to one firm's tables. Each property builds a fresh repository bound to this firm's
 * database helper, the parent LogoContext and this context. TableName turns a type name holding
 * the LG_FFF or LV_FFF placeholder into that firm's real table name. Instances come only through
 * the internal constructor, which LogoContext.GetFirmContext calls after choosing the database
 * helper. GetPeriodContext passes the same helper and firm number down to a PeriodContext.
 */
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Repositories;
using SOLRETOR.Logo.Services;
using System;

namespace SOLRETOR.Logo
{
    public class FirmContext
    {
        /// <summary>
        /// May be the LogoContext's own helper or a helper for the firm's separate database, as
        /// chosen in LogoContext.GetFirmContext; every repository and PeriodContext created here
        /// uses it.
        /// </summary>
        public readonly IDbHelper Database;
        public readonly LogoContext LogoContext;
        /// <summary>
        /// Kept within 1 to 999 by the constructor check, so it always fits the three-digit table
        /// prefix.
        /// </summary>
        public readonly short FirmNumber;


        /// <summary>
        /// Expression-bodied, so each read creates a new repository; keep a reference when making
        /// several calls on the same one.
        /// </summary>
        public LG_FFF_BNCARDRepository BNCARD => new LG_FFF_BNCARDRepository(this.Database, this.LogoContext, this);
        public LG_FFF_BANKACCRepository BANKACC => new LG_FFF_BANKACCRepository(this.Database, this.LogoContext, this);
        public LG_FFF_CHARASGNRepository CHARASGN => new LG_FFF_CHARASGNRepository(this.Database, this.LogoContext, this);
        public LG_FFF_CHARSETRepository CHARSET => new LG_FFF_CHARSETRepository(this.Database, this.LogoContext, this);
        public LG_FFF_CLCARDRepository CLCARD => new LG_FFF_CLCARDRepository(this.Database, this.LogoContext, this);
        public LG_FFF_CRDACREFRepository CRDACREF => new LG_FFF_CRDACREFRepository(this.Database, this.LogoContext, this);
        public LG_FFF_DECARDSRepository DECARDS => new LG_FFF_DECARDSRepository(this.Database, this.LogoContext, this);
        public LG_FFF_DEFNFLDSCARDVRepository DEFNFLDSCARDV => new LG_FFF_DEFNFLDSCARDVRepository(this.Database, this.LogoContext, this);
        public LG_FFF_EMCENTERRepository EMCENTER => new LG_FFF_EMCENTERRepository(this.Database, this.LogoContext, this);
        public LG_FFF_EMUHACCRepository EMUHACC => new LG_FFF_EMUHACCRepository(this.Database, this.LogoContext, this);
        public LG_FFF_ITEMSRepository ITEMS => new LG_FFF_ITEMSRepository(this.Database, this.LogoContext, this);
        public LG_FFF_ITEMSUBSRepository ITEMSUBS => new LG_FFF_ITEMSUBSRepository(this.Database, this.LogoContext, this);
        public LG_FFF_ITMUNITARepository ITMUNITA => new LG_FFF_ITMUNITARepository(this.Database, this.LogoContext, this);
        public LG_FFF_INVDEFRepository INVDEF => new LG_FFF_INVDEFRepository(this.Database, this.LogoContext, this);
        public LG_FFF_KSCARDRepository KSCARD => new LG_FFF_KSCARDRepository(this.Database, this.LogoContext, this);
        public LG_FFF_LOCATIONRepository LOCATION => new LG_FFF_LOCATIONRepository(this.Database, this.LogoContext, this);
        public LG_FFF_MARKRepository MARK => new LG_FFF_MARKRepository(this.Database, this.LogoContext, this);
        public LG_FFF_PAYLINESRepository PAYLINES => new LG_FFF_PAYLINESRepository(this.Database, this.LogoContext, this);
        public LG_FFF_PAYPLANSRepository PAYPLANS => new LG_FFF_PAYPLANSRepository(this.Database, this.LogoContext, this);
        public LG_FFF_SECTORMAINRepository SECTORMAIN => new LG_FFF_SECTORMAINRepository(this.Database, this.LogoContext, this);
        public LG_FFF_SECTORSUBRepository SECTORSUB => new LG_FFF_SECTORSUBRepository(this.Database, this.LogoContext, this);
        public LG_FFF_SHIPINFORepository SHIPINFO => new LG_FFF_SHIPINFORepository(this.Database, this.LogoContext, this);
        public LG_FFF_SLSCLRELRepository SLSCLREL => new LG_FFF_SLSCLRELRepository(this.Database, this.LogoContext, this);
        public LG_FFF_SRVCARDRepository SRVCARD => new LG_FFF_SRVCARDRepository(this.Database, this.LogoContext, this);
        public LG_FFF_STCOMPLNRepository STCOMPLN => new LG_FFF_STCOMPLNRepository(this.Database, this.LogoContext, this);
        public LG_FFF_UNITBARCODERepository UNITBARCODE => new LG_FFF_UNITBARCODERepository(this.Database, this.LogoContext, this);
        public LG_FFF_UNITSETFRepository UNITSETF => new LG_FFF_UNITSETFRepository(this.Database, this.LogoContext, this);
        public LG_FFF_UNITSETLRepository UNITSETL => new LG_FFF_UNITSETLRepository(this.Database, this.LogoContext, this);
        public LG_FFF_PRCLISTRepository PRCLIST => new LG_FFF_PRCLISTRepository(this.Database, this.LogoContext, this);
        public LG_FFF_PROJECTRepository PROJECT => new LG_FFF_PROJECTRepository(this.Database, this.LogoContext, this);
        public LG_FFF_SPECODESRepository SPECODES => new LG_FFF_SPECODESRepository(this.Database, this.LogoContext, this);
        public LG_FFF_VARIANTRepository VARIANT => new LG_FFF_VARIANTRepository(this.Database, this.LogoContext, this);
        public LG_XT1001_FFFRepository XT1001 => new LG_XT1001_FFFRepository(this.Database, this.LogoContext, this);
        public LG_XT1015_FFFRepository XT1015 => new LG_XT1015_FFFRepository(this.Database, this.LogoContext, this);


        /// <summary>
        /// Also a new instance on each read, built around this context.
        /// </summary>
        public FirmServiceContext Services => new FirmServiceContext(this);


        /// <summary>
        /// Internal, so firm contexts come from LogoContext.GetFirmContext; the checks throw before
        /// any field is set.
        /// </summary>
        internal FirmContext(IDbHelper dbHelper, LogoContext logoContext, short firmNumber) {
            Check.NotNull(dbHelper, nameof(dbHelper));
            Check.NotNull(logoContext, nameof(logoContext));
            Check.FirmNo(firmNumber, nameof(firmNumber));

            this.Database = dbHelper;
            this.LogoContext = logoContext;
            this.FirmNumber = firmNumber;
        }


        /// <summary>
        /// Validates 1 to 99 here, and the PeriodContext constructor checks it again; the period
        /// shares this firm's database helper rather than picking its own.
        /// </summary>
        public PeriodContext GetPeriodContext(short periodNumber) {
            Check.PeriodNo(periodNumber, nameof(periodNumber));

            return new PeriodContext(this.Database, this.LogoContext, this, periodNumber);
        }

        /// <summary>
        /// Pads the firm number to three digits and swaps it into the name from
        /// LogoContext.TableName: for firm 5, LG_FFF_ITEMS becomes LG_005_ITEMS and LV_FFF_X
        /// becomes LV_005_X, while names with neither placeholder come back unchanged. Period
        /// tables belong in PeriodContext.TableName, since here LG_FFF_PP_INVOICE would only become
        /// LG_005_PP_INVOICE.
        /// </summary>
        public string TableName<T>() {
            string firmText = this.FirmNumber.ToString().PadLeft(3, '0');
            return $"{this.LogoContext.TableName<T>()}".Replace("LG_FFF", $"LG_{firmText}").Replace("LV_FFF", $"LV_{firmText}");
        }
    }
}
