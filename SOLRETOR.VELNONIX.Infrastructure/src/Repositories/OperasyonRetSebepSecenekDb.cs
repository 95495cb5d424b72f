namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    using Microsoft.Extensions.Logging;

    using ApplicationCore.Interfaces;
    using DataAccess;
    using ApplicationCore.Models;

    /// <summary>
    /// Class OperasyonRetSebepSecenekDb.
    /// Implements the <see cref="Repositories.Repository{OPERASYONRETSEBEPSECENEK}" />
    /// Handles CRUD operations on OPERASYONRETSEBEPSECENEK table in database
    /// </summary>
    /// <seealso cref="Repositories.Repository{OPERASYONRETSEBEPSECENEK}" />
    public class OperasyonRetSebepSecenekDb : Repository<OPERASYONRETSEBEPSECENEK>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OperasyonRetSebepSecenekDb"/> class.
        /// Initiates DbContext and Logger
        /// </summary>
        /// <param name="dbContext">The database context.</param>
        /// <param name="loggerFactory">The logger factory.</param>
        public OperasyonRetSebepSecenekDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory)
            : base(dbContext, loggerFactory)
        {
        }
    }
}
