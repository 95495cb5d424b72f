/*
 * Extends the firm-level repository base with a period context: select queries are configured with
 * both the firm and period numbers, and table names are resolved through the period context.
 */
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;

namespace SOLRETOR.Logo.Repositories
{
    public abstract class PeriodRepositoryBase : FirmRepositoryBase
    {
        protected readonly PeriodContext PeriodContext;
        public PeriodRepositoryBase(IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext, PeriodContext periodContext) : base(dbHelper, logoContext, firmContext)
        {
            // A null period context is passed to Check.NotNull here, before either override below
            // can dereference it.
            Check.NotNull(periodContext, nameof(periodContext));
            PeriodContext = periodContext;
        }

        protected override SelectQueryBuilder CreateSelectQueryBuilder()
        {
            // The query builder is chained from the database engine, the database helper, the firm
            // number and the period number, in that order.
            return new SelectQueryBuilder(Database.DatabaseEngine).UseDbHelper(Database).UseFirmNumber(FirmContext.FirmNumber).UsePeriodNumber(PeriodContext.PeriodNumber);
        }

        protected override string TableName<T>()
        {
            return PeriodContext.TableName<T>();
        }
    }
}
