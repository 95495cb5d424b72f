namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    using Microsoft.Extensions.Logging;

    using ApplicationCore.Interfaces;
    using DataAccess;
    using ApplicationCore.Models;

    /// <summary>
    /// Class TatilGunleriDb.
    /// Implements the <see cref="Repositories.Repository{TATILGUNLERI}" />
    /// Handles CRUD operations on TATILGUNLERI table in database
    /// </summary>
    /// <seealso cref="Repositories.Repository{TATILGUNLERI}" />
    public class TatilGunleriDb : Repository<TATILGUNLERI>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TatilGunleriDb"/> class.
        /// Initiates DbContext and Logger
        /// </summary>
        /// <param name="dbContext">The database context.</param>
        /// <param name="loggerFactory">The logger factory.</param>
        public TatilGunleriDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory)
            : base(dbContext, loggerFactory)
        {
        }
    }
}
