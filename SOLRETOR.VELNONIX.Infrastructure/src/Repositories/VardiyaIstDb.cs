namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    using Microsoft.Extensions.Logging;

    using ApplicationCore.Interfaces;
    using DataAccess;
    using ApplicationCore.Models;

    /// <summary>
    /// Class VardiyaIstDb.
    /// Implements the <see cref="Repositories.Repository{VARDIYAIST}" />
    /// Handles CRUD operations on VARDIYAIST table in database
    /// </summary>
    /// <seealso cref="Repositories.Repository{VARDIYAIST}" />
    public class VardiyaIstDb : Repository<VARDIYAIST>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VardiyaIstDb"/> class.
        /// Initiates DbContext and Logger
        /// </summary>
        /// <param name="dbContext">The database context.</param>
        /// <param name="loggerFactory">The logger factory.</param>
        public VardiyaIstDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory)
            : base(dbContext, loggerFactory)
        {
        }
    }
}
