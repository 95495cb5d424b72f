/*
 * Base for the repositories. It holds the shared VELNONIXDbContext and logger factory, and records
 * add, update and delete only as EF change-tracker states. Subclasses call these state setters,
 * and the caller saves the context to write the changes. GetRepository builds sibling repositories
 * on the same context, so their changes are saved together. DurumAta sets a state after clearing
 * another tracked instance with the same id.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System;
using System.Linq;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public abstract class Repository<TModel> where TModel : class
    {
        protected readonly VELNONIXDbContext DbContext = null;

        private readonly ILoggerFactory _loggerFactory = null;

        /// <summary>
        /// Created on the first use of Logger and reused afterwards.
        /// </summary>
        private ILogger _logger = null;


        protected ILogger Logger
        {
            get
            {
                if (_logger == null)
                {
                    // GetType returns the concrete subclass, so log entries are categorized as,
                    // say, ReceteSarfDb rather than Repository.
                    _logger = _loggerFactory.CreateLogger(GetType());
                }
                return _logger;
            }
        }

        public Repository(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory)
        {
            _loggerFactory = loggerFactory;
            DbContext = dbContext;
        }

        protected TRepository GetRepository<TRepository, TRepositoryModel>() where TRepositoryModel : class, new() where TRepository : Repository<TRepositoryModel>
        {
            // The target type must have a public constructor taking (VELNONIXDbContext,
            // ILoggerFactory). Otherwise Activator throws at run time.
            return (TRepository)Activator.CreateInstance(typeof(TRepository), DbContext, _loggerFactory);
        }

        public virtual void Ekle(TModel entity)
        {
            // Entry begins tracking an entity that is not yet tracked, so setting Added is enough
            // to schedule an insert.
            DbContext.Entry<TModel>(entity).State = EntityState.Added;
        }

        public virtual void Guncelle(TModel entity)
        {
            // Modified marks every property as changed, so the whole row is written on save.
            DbContext.Entry<TModel>(entity).State = EntityState.Modified;
        }

        public virtual void Sil(TModel entity)
        {
            DbContext.Entry<TModel>(entity).State = EntityState.Deleted;
        }

        protected void DurumAta<TEntity>(TEntity entity, EntityState durum, Func<TEntity, int> idAl) where TEntity : class
        {
            int id = idAl(entity);

            // Added entities and ids of 0 or below skip the duplicate check, because a new row
            // cannot clash with a tracked key.
            if (durum != EntityState.Added && id > 0)
            {
                //Mevcut başka bir instance varsa 
                Microsoft.EntityFrameworkCore.ChangeTracking.EntityEntry<TEntity> mevcutInstance = DbContext.ChangeTracker.Entries<TEntity>().FirstOrDefault(x => x.Entity != entity && idAl(x.Entity) == id);

                if (mevcutInstance != null)
                {
                    //EF'e eklendiği ilk haliyle takip edilen instance bulunursa eski instance iptal edilir.
                    if (mevcutInstance.State == EntityState.Deleted && durum != EntityState.Deleted)
                        return;

                    // Detaching the other instance lets the given entity be tracked under the same
                    // key without EF raising a duplicate-tracking error.
                    mevcutInstance.State = EntityState.Detached;
                }
            }

            DbContext.Entry<TEntity>(entity).State = durum;
        }

    }
}
