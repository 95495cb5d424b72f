/*
 * Reads MaliyetDagitimUretimMamulMasraf rows together with their MaliyetDagitimFisi,
 * MasrafFisSatiri with its MasrafFisi, UretimMamul and Masraf, selected either by
 * MaliyetDagitimFisiId or by the UretimId of the linked UretimMamul. The two entity methods
 * eager-load these related records so callers can walk the navigations after the query has run.
 * The view method instead flattens each row into a UretimMaliyetDagitimMasraf inside the query
 * itself. All three build on DbContext from the Repository base and run at once with ToList, so
 * each call returns a new list, which is empty when nothing matches.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Views;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;
using System.Resources;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class MaliyetDagitimUretimMamulMasrafDb : Repository<MaliyetDagitimUretimMamulMasraf>
    {
        public MaliyetDagitimUretimMamulMasrafDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        /// <summary>
        /// Also loads UretimMamul.Uretim, which UretimIdIleBul does not, and the chained Include on
        /// MasrafFisSatiri.MasrafFisi loads both the line and its voucher.
        /// </summary>
        public List<MaliyetDagitimUretimMamulMasraf> MaliyetDagitimFisiIdIleBul(int maliyetDagitimFisiId)
        {
            return DbContext.MaliyetDagitimUretimMamulMasraflar
                            .Include(x => x.MaliyetDagitimFisi)
                            .Include(x => x.MasrafFisSatiri.MasrafFisi)
                            .Include(x => x.UretimMamul.Uretim)
                            .Include(x => x.Masraf)
                            .Where(x => x.MaliyetDagitimFisiId == maliyetDagitimFisiId)
                            .ToList();
        }

        /// <summary>
        /// The filter goes through the UretimMamul navigation, so EF Core joins that table in SQL,
        /// and rows without a linked UretimMamul cannot match.
        /// </summary>
        public List<MaliyetDagitimUretimMamulMasraf> UretimIdIleBul(int uretimId)
        {
            return DbContext.MaliyetDagitimUretimMamulMasraflar
                            .Include(x => x.MaliyetDagitimFisi)
                            .Include(x => x.MasrafFisSatiri.MasrafFisi)
                            .Include(x => x.UretimMamul)
                            .Include(x => x.Masraf)
                            .Where(x => x.UretimMamul.UretimId == uretimId)
                            .ToList();
        }

        public List<UretimMaliyetDagitimMasraf> UretimIdIleBulView(int uretimId)
        {
            // Projects in SQL, so only the listed columns are read and the result holds no tracked
            // entities. MasrafKartiTutari takes the row's Maliyet, and the Yansitma fields come
            // from the Masraf card's MMYansitma columns.
            return DbContext.MaliyetDagitimUretimMamulMasraflar
                            .Include(x => x.MaliyetDagitimFisi)
                            .Include(x => x.MasrafFisSatiri.MasrafFisi)
                            .Include(x => x.UretimMamul)
                            .Include(x => x.Masraf)
                            .Where(x => x.UretimMamul.UretimId == uretimId)
                            .Select(x => new UretimMaliyetDagitimMasraf
                            {
                                MaliyetDagitimFisiId = x.MaliyetDagitimFisiId,
                                MaliyetDagitimFisKodu = x.MaliyetDagitimFisi.Kod,
                                MaliyetDagitimFisAciklama = x.MaliyetDagitimFisi.Aciklama,
                                MamulId = x.UretimMamulId,
                                MamulKodu = x.UretimMamul.MamulKodu,
                                MasrafFisiId = x.MasrafFisSatiri.MasrafFisiId,
                                MasrafFisiKodu = x.MasrafFisSatiri.MasrafFisi.Kod,
                                MasrafFisiAciklama = x.MasrafFisSatiri.MasrafFisi.Aciklama,
                                MasrafFisiTarih = x.MasrafFisSatiri.MasrafFisi.Tarih,
                                MasrafFisiProjeKodu = x.MasrafFisSatiri.MasrafFisi.ProjeKodu,
                                MasrafKartId = x.Masraf.Id,
                                MasrafKartKodu = x.Masraf.Kod,
                                MasrafKartAciklama = x.Masraf.Aciklama,
                                YansitmaMuhasebeHesapId = x.Masraf.MMYansitmaMuhasebeHesabiId,
                                YansitmaMuhasebeHesapKodu = x.Masraf.MMYansitmaMuhasebeHesabiKod,
                                YansitmaMuhasebeHesapAciklama = x.Masraf.MMYansitmaMuhasebeHesabiAciklama,
                                MasrafKartiTutari = x.Maliyet
                            }).ToList();
        }
    }
}
