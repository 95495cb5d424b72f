/*
 * Reads and saves work calendar days: Listele returns the stored rows ordered by Gun,
 * TamHaftayiListele pads them so every weekday appears, and TopluKaydet passes rows with Id 0 to
 * Ekle and all others to Guncelle.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class CalismaTakvimiGunuDb : Repository<CalismaTakvimiGunu>
    {
        public CalismaTakvimiGunuDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext,
            loggerFactory)
        {
        }

        public List<CalismaTakvimiGunu> Listele()
        {
            return DbContext
                .CalismaTakvimiGunleri
                .OrderBy(x => x.Gun)
                .ToList();
        }

        private static readonly Gun[] HaftaninGunleri =
        {
            Gun.Pazartesi,
            Gun.Sali,
            Gun.Carsamba,
            Gun.Persembe,
            Gun.Cuma,
            Gun.Cumartesi,
            Gun.Pazar
        };

        /// <summary>
        /// Missing days are added as new objects built with true and are not attached to the
        /// context. If only Pazartesi and Cuma are stored, five objects are added and seven rows
        /// come back, ordered by Gun. A day stored twice stays in the list twice.
        /// </summary>
        public List<CalismaTakvimiGunu> TamHaftayiListele()
        {
            var liste = Listele();

            foreach (var gun in HaftaninGunleri)
            {
                if (liste.Any(x => x.Gun == gun))
                {
                    continue;
                }

                liste.Add(new CalismaTakvimiGunu(gun, true));
            }

            return liste.OrderBy(x => x.Gun).ToList();
        }

        public void TopluKaydet(List<CalismaTakvimiGunu> gunler)
        {
            // A null list is treated as empty, so nothing is saved.
            foreach (var gun in gunler ?? new List<CalismaTakvimiGunu>())
            {
                if (gun.Id == 0)
                {
                    Ekle(gun);
                }
                else
                {
                    Guncelle(gun);
                }
            }
        }
    }
}
