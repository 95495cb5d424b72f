/*
 * Stores and queries AuditLog rows. Searches hand all filtering to an AuditLogFiltre, and inserts
 * make sure each log carries a type description before it reaches the base repository.
 */
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class AuditLogDb : Repository<AuditLog>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dbContext"></param>
        /// <param name="loggerFactory"></param>
        public AuditLogDb(VELNONIXDbContext dbContext, Microsoft.Extensions.Logging.ILoggerFactory loggerFactory) : base(dbContext, loggerFactory) {

        }

        /// <summary>
        /// AuditLog bulma
        /// </summary>
        /// <param name="filtre"></param>
        public List<AuditLog> Bul(AuditLogFiltre filtre)
        {
            // Uygula composes the filter onto the AuditLogs set and ToList runs it, so each call
            // returns a fresh list.
            return filtre.Uygula(DbContext.AuditLogs).ToList();
        }

        /// <summary>
        /// AuditLog Ekleme
        /// </summary>
        /// <param name="log"></param>
        public override void Ekle(AuditLog log)
        {
            // A missing, empty or whitespace-only description is replaced with the display string
            // of Tur; a description the caller supplied is kept.
            if (string.IsNullOrWhiteSpace(log.TurAciklama))
            {
                log.TurAciklama = log.Tur.ToDisplayString();
            }
            base.Ekle(log);
        }
    }
}
