namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    using Microsoft.Extensions.Logging;

    using ApplicationCore.Interfaces;
    using DataAccess;
    using ApplicationCore.Models;

    /// <summary>
    /// Class CalismaSaatleriDb.
    /// Implements the <see cref="Repositories.Repository{CALISMASAATLERI}" />
    /// Handles CRUD operations on CALISMASAATLERI table in database
    /// </summary>
    /// <seealso cref="Repositories.Repository{CALISMASAATLERI}" />
    public class CalismaSaatleriDb : Repository<CALISMASAATLERI>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CalismaSaatleriDb"/> class.
        /// Initiates DbContext and Logger
        /// </summary>
        /// <param name="dbContext">The database context.</param>
        /// <param name="loggerFactory">The logger factory.</param>
        public CalismaSaatleriDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory)
            : base(dbContext, loggerFactory)
        {
        }
    }
}
