/*
 * Holds the database context that each derived repository uses for its queries and state changes.
 */
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
    public abstract class Repository<TEntity> where TEntity : class, new()
    {
        protected readonly SELNOTIADbContext DbContext;

        public Repository(SELNOTIADbContext dbContext)
        {
            DbContext = dbContext;
        }
    }
}
