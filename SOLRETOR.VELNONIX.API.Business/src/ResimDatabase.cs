/*
 * Reads image and document rows from the Resim table by data reference, with optional type and
 * material filters. For a production order with no images of its own, it falls back to the images
 * of the linked offer and then of the recipe.
 */
using SOLRETOR.VELNONIX.API.Core.Entity;
using SOLRETOR.VELNONIX.API.Core.MsSQL;

namespace SOLRETOR.VELNONIX.API.Business
{
    public partial class ResimDatabase : DatabaseBaseUretim
    {
        public ResimDatabase(string database) : base(database) { }



        /// <summary>
        /// Resimleri Resim tablosundan sorgular.
        /// </summary>
        public List<Resim> ToList(string databaseName, int referans, DosyaTuru[] turler, int? malzemeReferansi)
        {
            // An empty or blank databaseName uses this instance's own connection. Any other name
            // opens a connection to that database.
            var db = string.IsNullOrWhiteSpace(databaseName) ? Database : GetNewDatabase(databaseName);
            var qb = db.GetTable<Resim>().Select().Where("DATAREF = @referans", new DbParameter("@referans", referans));
            if (turler != null && turler.Length > 0)
            {
                // Each type is written as its short value, and the values are joined for an IN
                // list. For example, two types with values 1 and 3 give "TIP IN (1,3)". A null or
                // empty array adds no type filter.
                string turlerText = string.Join(",", turler.Select(x => (short)x));
                qb = qb.Where("TIP IN (" + turlerText + ")");
            }
            if (malzemeReferansi.HasValue)
            {
                qb = qb.Where("MREF = @malzemeReferansi", new DbParameter("@malzemeReferansi", malzemeReferansi.Value));
            }
            return qb.ToList();
        }

        /// <summary>
        /// Delegates to the two-argument ToList with the MalzemeDokuman type.
        /// </summary>
        public List<Resim> MalzemeToList(int malzemeId) => ToList(malzemeId, DosyaTuru.MalzemeDokuman);

        /// <summary>
        /// Tries the sources in order: the order's own images, then the offer's if TeklifId is
        /// above 0, then the recipe's if ReceteId is not blank. The first non-empty result is
        /// returned. An exception in the offer or recipe lookup is caught, and the next source is
        /// tried.
        /// </summary>
        public List<Resim> UretimToListTumModuller(int uretimId)
        {
            var resimler = UretimToList(uretimId);
            if (resimler.Count > 0) return resimler;
            else
            {
                var uretimDb = new UretimDatabase(UretimCalismaVeritabani);
                var uretim = uretimDb.Uretim(uretimId);
                if (uretim.TeklifId > 0)
                {
                    try
                    {
                        resimler = TeklifToList(uretim.TeklifId);
                        if (resimler.Count > 0) return resimler;
                    }
                    catch
                    {

                    }
                }

                if (!string.IsNullOrWhiteSpace(uretim.ReceteId))
                {
                    try
                    {
                        // ReceteId is a string. A value that is not numeric makes int.Parse throw,
                        // which the catch absorbs, so the recipe step is skipped.
                        resimler = ReceteToList(int.Parse(uretim.ReceteId));
                        if (resimler.Count > 0) return resimler;
                    }
                    catch
                    {

                    }
                }
                
                // Reaching this line means no source produced any images.
                return resimler;
            }
            
        }


    }
}
