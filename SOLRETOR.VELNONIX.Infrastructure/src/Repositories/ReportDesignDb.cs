using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
 /// <summary>
 /// Template rows are keyed by name, type and type number; REPDATA holds the layout bytes.
 /// </summary>
 public   class ReportDesignDb : Repository<REPORTDESIGN>
    {
        public ReportDesignDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<REPORTDESIGN> Listele()
        {
            return DbContext.REPORTDESIGN.ToList();
        }
        public REPORTDESIGN IdIleBul(int id)
        {
            return DbContext.REPORTDESIGN.FirstOrDefault(x=>x.ID==id);
        }
        public List<REPORTDESIGN> TurIleBul(short type)
        {
            // Sorted by name so drop-down entries appear alphabetically.
            return DbContext.REPORTDESIGN.Where(x => x.REPTYPE == type).OrderBy(x=>x.REPNAME).ToList();
        }

        public REPORTDESIGN GetListWithReporNameAndType(string reporName, short reporType,int reporTypeNO)
        {
            // FirstOrDefault returns null when no row matches, and callers treat null as "not
            // found".
            return DbContext.REPORTDESIGN.Where(x => x.REPNAME == reporName && x.REPTYPE == reporType&&x.TYPENO==reporTypeNO).FirstOrDefault();
        }
        public List<REPORTDESIGN> GetListWithReporType(short reporType,int reportTypeNo)
        {
            return DbContext.REPORTDESIGN.Where(x => x.REPTYPE == reporType && x.TYPENO==reportTypeNo).ToList();
        }

        /// <summary>
        ///Db den verilen isimdeki raporun verilen dosya yoluna dosyasını oluşturur . Şablon üzerinde değişiklik yapmak (yada backup) için kullanılır.
        /// </summary>

        public void ExportReportDesignToFile(string reportName, short reportType, string filePath, int reportTypeNo)
        {

            REPORTDESIGN reportType1 = GetListWithReporNameAndType(reportName, reportType,reportTypeNo);
            // Nothing is written when no template matches the name, type and type number, or when
            // filePath is exactly empty; a null filePath passes this check.
            if (reportType1 != null && filePath != "")
            {

                string dirPath = Path.GetDirectoryName(filePath);

                // A bare file name gives an empty directory part, so the file goes to the current
                // directory and nothing is created.
                if (!string.IsNullOrEmpty(dirPath) && !Directory.Exists(dirPath))
                {
                    Directory.CreateDirectory(dirPath);
                }
                File.WriteAllBytes(filePath, reportType1.REPDATA);


            }
        }
        /// <summary>
        /// Dosyadan report şablonunu veritabanına ekler. Var olan şablonu ise üzerine yazar. Her rapor ile birlikte gelicek şablonlar için geliştirildi .
        /// </summary>
        public void ImportReportDesignFromFile(string reportName, short reportType, byte[] reportLayout, int reportTypeNo)
        {
            REPORTDESIGN reportType1 = GetListWithReporNameAndType(reportName, reportType,reportTypeNo);

            // Name, type and type number together identify a template; a match is overwritten in
            // place, otherwise a new row is added.
            if (reportType1 != null)
            {
                reportType1.REPDATA = reportLayout;
                Guncelle(reportType1);
                DbContext.SaveChanges();
            }
            else
            {
                REPORTDESIGN report = new REPORTDESIGN() { REPNAME = reportName, REPTYPE = reportType, REPDATA = reportLayout,TYPENO=reportTypeNo };

                Ekle(report);
                DbContext.SaveChanges();

            }
        }
        /// <summary>
        /// Rapor şablon isimlerini comboboxa doldurmak ve boş bir satır öncesinde açmak için
        /// </summary>
        public List<REPORTDESIGN> ToListWithEmptyRow()
        {
            var list = Listele();
            // The blank entry has default values in every field, so callers must skip it when
            // reading the chosen template.
            list.Insert(0,new REPORTDESIGN());
            return list;
        }
        /// <summary>
        /// Rapor şablon isimlerini comboboxa doldurmak ve boş bir satır öncesinde açmak için
        /// </summary>
        public List<REPORTDESIGN> ToListWithEmptyRow(short type) 
        {
            var list = TurIleBul(type);
            list.Insert(0, new REPORTDESIGN());
            return list;
        }

        /// <summary>
        ///Db den seçilmişolan isimdeki raporun design bilgisini al yeni isimle yeni REPORTDESIGN a kaydet.
        /// </summary>
        public void DesignCopyFromDateBase(string reportName, short reportType, byte[] reportLayout, string newRaporName, int reportTypeNo)
        {
            REPORTDESIGN report3 = GetListWithReporNameAndType(reportName, reportType, reportTypeNo);
            REPORTDESIGN report2 = new REPORTDESIGN() { REPNAME = newRaporName, REPTYPE = reportType, REPDATA = reportLayout, TYPENO = reportTypeNo };

            // report2 is built just above, so this check always passes; report3 is not consulted
            // and the saved layout is always the reportLayout argument.
            if (report2 != null)
            {
                Ekle(report2);
                DbContext.SaveChanges();

            }
        }



    }
}
