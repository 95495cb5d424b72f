/*
 * Stores report layouts as byte arrays, keyed by module, report number and name, and moves them
 * between the database and files. Export, import and copy all locate a design through
 * GetListWithReporNameAndType. Import and copy save through the context at once, while the list
 * and lookup methods only read. Two list variants put an unsaved blank design ahead of the stored
 * rows.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class RaporTasarimiDb : Repository<RaporTasarimi>
    {
        public RaporTasarimiDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory) { }

        public List<RaporTasarimi> Listele()
        {
            return DbContext.RaporTasarimlari.ToList();
        }

        public RaporTasarimi IdIleBul(int id)
        {
            return DbContext.RaporTasarimlari.FirstOrDefault(x => x.Id == id);
        }

        public List<RaporTasarimi> ModulIleBul(RaporModulu modul)
        {
            return DbContext.RaporTasarimlari.Where(x => x.Modul == modul).OrderBy(x => x.Ad).ToList();
        }

        public List<RaporTasarimi> ModulVeRaporNoIleBul(RaporModulu modul, int raporNo)
        {
            return DbContext.RaporTasarimlari.Where(x => x.Modul == modul && x.RaporNo == raporNo).OrderBy(x => x.Ad).ToList();
        }

        /// <summary>
        /// Returns the first design matching name, module and number, or null; no order is applied,
        /// so when several rows share that triple, which one comes first is not fixed.
        /// </summary>
        public RaporTasarimi GetListWithReporNameAndType(string reporName, RaporModulu modul, int reporTypeNO)
        {
            return DbContext.RaporTasarimlari.Where(x => x.Ad == reporName && x.Modul == modul && x.RaporNo == reporTypeNO).FirstOrDefault();
        }

        public List<RaporTasarimi> GetListWithReporType(RaporModulu modul, int reportTypeNo)
        {
            return DbContext.RaporTasarimlari.Where(x => x.Modul == modul && x.RaporNo == reportTypeNo).ToList();
        }


        public void ExportReportDesignToFile(string reportName, RaporModulu modul, string filePath, int reportTypeNo)
        {
            RaporTasarimi raporTasarimi = GetListWithReporNameAndType(reportName, modul, reportTypeNo);
            // Nothing is written when no design matches or the path is empty; otherwise a missing
            // target directory is created first, and the stored bytes then overwrite any existing
            // file at filePath.
            if (raporTasarimi != null && filePath != "")
            {
                string fileDirectory = Path.GetDirectoryName(filePath);
                if (!Directory.Exists(fileDirectory))
                    Directory.CreateDirectory(fileDirectory);

                File.WriteAllBytes(filePath, raporTasarimi.Data);

            }

        }

        public void ImportReportDesignFromFile(string reportName, RaporModulu modul, byte[] reportLayout, int reportTypeNo)
        {
            RaporTasarimi raporTasarimi = GetListWithReporNameAndType(reportName, modul, reportTypeNo);
            // Acts as an upsert on name, module and number: an existing design receives the new
            // bytes, otherwise a new design is built from the arguments, and either way the change
            // is saved at once.
            if (raporTasarimi != null)
            {
                raporTasarimi.Data = reportLayout;
                Guncelle(raporTasarimi);
                DbContext.SaveChanges();
            }
            else
            {
                RaporTasarimi yeniRaporTasarimi = new RaporTasarimi
                {
                    Ad = reportName,
                    Modul = modul,
                    Data = reportLayout,
                    RaporNo = reportTypeNo
                };
                Ekle(yeniRaporTasarimi);
                DbContext.SaveChanges();
            }
        }

        /// <summary>
        /// A new default RaporTasarimi sits at index 0 ahead of every stored design, so three
        /// stored rows give four entries; the blank item is never added to the context.
        /// </summary>
        public List<RaporTasarimi> ToListWithEmptyRow()
        {
            var list = DbContext.RaporTasarimlari.ToList();
            list.Insert(0, new RaporTasarimi());
            return list;
        }

        /// <summary>
        /// Same as the overload above, but limited to one module and sorted by Ad behind the blank
        /// entry.
        /// </summary>
        public List<RaporTasarimi> ToListWithEmptyRow(RaporModulu modul)
        {
            var list = ModulIleBul(modul);
            list.Insert(0, new RaporTasarimi());
            return list;
        }

        public void DesignCopyFromDateBase(string reportName, RaporModulu modul, byte[] reportLayout, string newRaporName, int reportTypeNo)
        {
            RaporTasarimi raporTasarimi = GetListWithReporNameAndType(reportName, modul, reportTypeNo);
            // The new design takes newRaporName, the given module and number, and the reportLayout
            // bytes passed in, and it is saved immediately.
            RaporTasarimi yeniRaporTasarimi = new RaporTasarimi
            {
                Ad = newRaporName,
                Modul = modul,
                Data = reportLayout,
                RaporNo = reportTypeNo
            };
            if (yeniRaporTasarimi != null)
            {
                Ekle(yeniRaporTasarimi);
                DbContext.SaveChanges();
            }
        }

    }
}
