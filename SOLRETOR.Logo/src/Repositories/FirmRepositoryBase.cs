/*
 * Specialises the shared repository base for one firm. Every select builder it creates is bound to
 * the database engine, the database helper and the firm number from the stored FirmContext.
 */
using SOLRETOR.Logo.Core.Sql.QueryBuilder;

namespace SOLRETOR.Logo.Repositories
{
    public abstract class FirmRepositoryBase : LogoRepositoryBase
    {
        protected readonly FirmContext FirmContext;

        public FirmRepositoryBase(Core.Data.IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext) : base(dbHelper, logoContext)
        {
            Check.NotNull(firmContext, nameof(firmContext));

            FirmContext = firmContext;
        }

        protected override SelectQueryBuilder CreateSelectQueryBuilder()
        {
            return new SelectQueryBuilder(Database.DatabaseEngine)
                .UseDbHelper(Database)
                .UseFirmNumber(FirmContext.FirmNumber);
        }

        /// <summary>
        /// Table names for T are resolved by the firm context instead of the base resolution.
        /// </summary>
        protected override string TableName<T>()
        {
            return FirmContext.TableName<T>();
        }
    }
}
