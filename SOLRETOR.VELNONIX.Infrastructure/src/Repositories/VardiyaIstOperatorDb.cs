namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    using Microsoft.Extensions.Logging;

    using ApplicationCore.Interfaces;
    using DataAccess;
    using ApplicationCore.Models;

    /// <summary>
    /// Class VardiyaIstOperatorDb.
    /// Implements the <see cref="Repository{VARDIYAISTOPERATOR}" />
    /// Handles CRUD operations on VARDIYAISTOPERATOR table in database
    /// </summary>
    /// <seealso cref="Repository{VARDIYAISTOPERATOR}" />
    public class VardiyaIstOperatorDb : Repository<VARDIYAISTOPERATOR>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VardiyaIstOperatorDb"/> class.
        /// Initiates DbContext and Logger
        /// </summary>
        /// <param name="dbContext">The database context.</param>
        /// <param name="loggerFactory">The logger factory.</param>
        public VardiyaIstOperatorDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory)
            : base(dbContext, loggerFactory)
        {
        }
    }
}
