namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    using Microsoft.Extensions.Logging;

    using ApplicationCore.Interfaces;
    using DataAccess;
    using ApplicationCore.Models;

    /// <summary>
    /// Class OperasyonRetSebepDb.
    /// Implements the <see cref="Repositories.Repository{OPERASYONRETSEBEP}" />
    /// Handles CRUD operations on OPERASYONRETSEBEP table in database
    /// </summary>
    /// <seealso cref="Repositories.Repository{OPERASYONRETSEBEP}" />
    public class OperasyonRetSebepDb : Repository<OPERASYONRETSEBEP>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OperasyonRetSebepDb"/> class.
        /// Initiates DbContext and Logger
        /// </summary>
        /// <param name="dbContext">The database context.</param>
        /// <param name="loggerFactory">The logger factory.</param>
        public OperasyonRetSebepDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory)
            : base(dbContext, loggerFactory)
        {
        }
    }
}
