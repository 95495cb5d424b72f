/*
 * Gives access to one firm period's tables, like FirmContext one level down. Each property builds
 * a fresh repository bound to the database helper, the LogoContext, the parent FirmContext and
 * this context. When made by FirmContext.GetPeriodContext, the helper is the firm's own, so period
 * and firm tables use the same one. TableName fills both the period and firm placeholders in a
 * type name to get the real table name.
 */
using SOLRETOR.Logo.Repositories;
using SOLRETOR.Logo.Services;
using SOLRETOR.Logo.Core.Data;

namespace SOLRETOR.Logo
{
    public class PeriodContext
    {
        public readonly IDbHelper Database;
        public readonly LogoContext LogoContext;
        public readonly FirmContext FirmContext;
        /// <summary>
        /// Copied from the parent FirmContext in the constructor, so it always matches
        /// FirmContext.FirmNumber.
        /// </summary>
        public readonly short FirmNumber;
        /// <summary>
        /// Checked to lie within 1 to 99, so it fits the two-digit part of table names.
        /// </summary>
        public readonly short PeriodNumber;

        /// <summary>
        /// Each read returns a new repository, as in FirmContext.
        /// </summary>
        public LG_FFF_PP_BNFICHERepository BNFICHE => new LG_FFF_PP_BNFICHERepository(this.Database, this.LogoContext, this.FirmContext, this);
        public LG_FFF_PP_BNFLINERepository BNFLINE => new LG_FFF_PP_BNFLINERepository(this.Database, this.LogoContext, this.FirmContext, this);
        public LG_FFF_PP_CLFICHERepository CLFICHE => new LG_FFF_PP_CLFICHERepository(this.Database, this.LogoContext, this.FirmContext, this);
        public LG_FFF_PP_CLFLINERepository CLFLINE => new LG_FFF_PP_CLFLINERepository(this.Database, this.LogoContext, this.FirmContext, this);
        public LG_FFF_PP_CLRNUMSRepository CLRNUMS => new LG_FFF_PP_CLRNUMSRepository(this.Database, this.LogoContext, this.FirmContext, this);
        public LG_FFF_PP_DEFNFLDSTRANVRepository DEFNFLDSTRANV => new LG_FFF_PP_DEFNFLDSTRANVRepository(this.Database, this.LogoContext, this.FirmContext, this);
        public LG_FFF_PP_EARCHIVEDETRepository EARCHIVEDET => new LG_FFF_PP_EARCHIVEDETRepository(this.Database, this.LogoContext, this.FirmContext, this);
        public LG_FFF_PP_EINVOICEDETRepository EINVOICEDET => new LG_FFF_PP_EINVOICEDETRepository(this.Database, this.LogoContext, this.FirmContext, this);
        public LG_FFF_PP_EMFICHERepository EMFICHE => new LG_FFF_PP_EMFICHERepository(this.Database, this.LogoContext, this.FirmContext, this);
        public LG_FFF_PP_EMFLINERepository EMFLINE => new LG_FFF_PP_EMFLINERepository(this.Database, this.LogoContext, this.FirmContext, this);
        public LG_FFF_PP_INVOICERepository INVOICE => new LG_FFF_PP_INVOICERepository(this.Database, this.LogoContext, this.FirmContext, this);
        public LG_FFF_PP_KSLINESRepository KSLINES => new LG_FFF_PP_KSLINESRepository(this.Database, this.LogoContext, this.FirmContext, this);
        public LG_FFF_PP_ORFICHERepository ORFICHE => new LG_FFF_PP_ORFICHERepository(this.Database, this.LogoContext, this.FirmContext, this);
        public LG_FFF_PP_ORFLINERepository ORFLINE => new LG_FFF_PP_ORFLINERepository(this.Database, this.LogoContext, this.FirmContext, this);
        public LG_FFF_PP_PAYTRANSRepository PAYTRANS => new LG_FFF_PP_PAYTRANSRepository(this.Database, this.LogoContext, this.FirmContext, this);
        public LG_FFF_PP_PERDOCRepository PERDOC => new LG_FFF_PP_PERDOCRepository(this.Database, this.LogoContext, this.FirmContext, this);
        public LG_FFF_PP_SERILOTNRepository SERILOTN => new LG_FFF_PP_SERILOTNRepository(this.Database, this.LogoContext, this.FirmContext, this);
        public LG_FFF_PP_SLTRANSRepository SLTRANS => new LG_FFF_PP_SLTRANSRepository(this.Database, this.LogoContext, this.FirmContext, this);
        public LG_FFF_PP_STFICHERepository STFICHE => new LG_FFF_PP_STFICHERepository(this.Database, this.LogoContext, this.FirmContext, this);
        public LG_FFF_PP_STLINERepository STLINE => new LG_FFF_PP_STLINERepository(this.Database, this.LogoContext, this.FirmContext, this);
        public LG_FFF_PP_DEMANDFICHERepository DEMANDFICHE => new LG_FFF_PP_DEMANDFICHERepository(this.Database, this.LogoContext, this.FirmContext, this);
        public LG_FFF_PP_DEMANDLINERepository DEMANDLINE => new LG_FFF_PP_DEMANDLINERepository(this.Database, this.LogoContext, this.FirmContext, this);
        /// <summary>
        /// The LV_ view name goes through the same TableName logic, which handles LV_FFF_PP names
        /// as well as LG_FFF_PP.
        /// </summary>
        public LV_FFF_PP_GNTOTSTRepository GNTOTST => new LV_FFF_PP_GNTOTSTRepository(this.Database, this.LogoContext, this.FirmContext, this);


        /// <summary>
        /// A new service context on every read.
        /// </summary>
        public PeriodServiceContext Services => new PeriodServiceContext(this);


        /// <summary>
        /// Internal, so outside this assembly period contexts come from
        /// FirmContext.GetPeriodContext; the firm number is taken from firmContext, not passed
        /// separately.
        /// </summary>
        internal PeriodContext(IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext, short periodNumber) {
            Check.NotNull(dbHelper, nameof(dbHelper));
            Check.NotNull(logoContext, nameof(logoContext));
            Check.NotNull(firmContext, nameof(firmContext));
            Check.PeriodNo(periodNumber, nameof(periodNumber));

            this.Database = dbHelper;
            this.LogoContext = logoContext;
            this.FirmContext = firmContext;
            this.FirmNumber = firmContext.FirmNumber;
            this.PeriodNumber = periodNumber;
        }


        /// <summary>
        /// The _PP forms must be replaced before the plain _FFF forms, or LG_FFF would match the
        /// start of LG_FFF_PP_STLINE and leave LG_007_PP_STLINE. For firm 7, period 3:
        /// LG_FFF_PP_STLINE becomes LG_FFF_03_STLINE, then LG_007_03_STLINE. Unlike
        /// FirmContext.TableName, this reads typeof(T).Name directly instead of calling
        /// LogoContext.TableName.
        /// </summary>
        public string TableName<T>() { // NOTE --> LG_285_01_INVOICE | LV_285_01_GNTOTST
            return typeof(T).Name.Replace("LG_FFF_PP", $"LG_FFF_{this.PeriodNumber.ToString().PadLeft(2, '0')}")
                                 .Replace("LG_FFF", $"LG_{this.FirmNumber.ToString().PadLeft(3, '0')}")
                                 .Replace("LV_FFF_PP", $"LV_FFF_{this.PeriodNumber.ToString().PadLeft(2, '0')}")
                                 .Replace("LV_FFF", $"LV_{this.FirmNumber.ToString().PadLeft(3, '0')}");
        }
    }
}
