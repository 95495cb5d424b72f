/*
 * Reads and writes LG_FFF_SPECODES rows through the query builder inherited from
 * FirmRepositoryBase. Each listing method chains Select, From and Where, then ends in ToList or
 * FirstOrDefault. Most listing methods differ only in the fixed CODETYPE and SPECODETYPE pair they
 * put in the Where text, and the int overloads narrow that set further with a SPETYPn = 1
 * condition. Inserts and updates go through the inherited Insert and Update. Deletion builds a
 * DELETE statement as text and runs it on Database.
 */
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;
using System.Collections.Generic;

namespace SOLRETOR.Logo.Repositories
{
    public class LG_FFF_SPECODESRepository
        : FirmRepositoryBase
    {
        public LG_FFF_SPECODESRepository(IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext)
            : base(dbHelper, logoContext, firmContext)
        { }

        public LG_FFF_SPECODES IdIleBul(int Id)
        {
            Check.Reference(Id, "Id");

            return Select().From<LG_FFF_SPECODES>().Where($"LOGICALREF = '{Id}'").FirstOrDefault<LG_FFF_SPECODES>();
        }

        /// <summary>
        /// The filter object itself is handed to Where, so the conditions come from OzelKodFiltre
        /// rather than from text built here. A null filter is rejected first.
        /// </summary>
        public List<LG_FFF_SPECODES> Bul(OzelKodFiltre filtre)
        {
            Check.NotNull(filtre, "filtre");

            return Select().From<LG_FFF_SPECODES>().Where(filtre).ToList<LG_FFF_SPECODES>();
        }

        /// <summary>
        /// The CODETYPE and SPECODETYPE pair is fixed in the text, so this and the other
        /// parameterless listing methods take no input and return every matching row.
        /// </summary>
        public List<LG_FFF_SPECODES> MalzemeGrupKodlariniListele()
        {
            return Select().From<LG_FFF_SPECODES>()
                .Where("CODETYPE = 4 AND SPECODETYPE = 0")
                .ToList<LG_FFF_SPECODES>();
        }

        /// <summary>
        /// This method and SatisFaturasiHareketOzelKodlariniListele share CODETYPE 1 and differ
        /// only in SPECODETYPE, 23 here and 25 there.
        /// </summary>
        public List<LG_FFF_SPECODES> SatisFaturasiOzelKodlariniListele()
        {
            return Select().From<LG_FFF_SPECODES>()
                .Where("CODETYPE = 1 AND SPECODETYPE = 23")
                .ToList<LG_FFF_SPECODES>();
        }

        public List<LG_FFF_SPECODES> SatisFaturasiHareketOzelKodlariniListele()
        {
            return Select().From<LG_FFF_SPECODES>()
                .Where("CODETYPE = 1 AND SPECODETYPE = 25")
                .ToList<LG_FFF_SPECODES>();
        }

        public List<LG_FFF_SPECODES> MalzemeOzelKodlariniListele()
        {
            return Select().From<LG_FFF_SPECODES>()
                .Where("CODETYPE = 1 AND SPECODETYPE = 1")
                .ToList<LG_FFF_SPECODES>();
        }

        /// <summary>
        /// no must pass Check.Range with bounds 1 and 5 before it is interpolated into a column
        /// name. For no = 3 the condition becomes CODETYPE = 1 AND SPECODETYPE = 1 AND SPETYP3 = 1,
        /// a subset of what the parameterless overload returns.
        /// </summary>
        public List<LG_FFF_SPECODES> MalzemeOzelKodlariniListele(int no)
        {
            Check.Range(no, "no", 1, 5);

            return Select().From<LG_FFF_SPECODES>().Where($"CODETYPE = 1 AND SPECODETYPE = 1 AND SPETYP{no} = 1").ToList<LG_FFF_SPECODES>();
        }

        public List<LG_FFF_SPECODES> MalzemeAlisFiyatiGrupKodlariniListele()
        {
            return Select().From<LG_FFF_SPECODES>()
                .Where("CODETYPE = 10 AND SPECODETYPE = 1")
                .ToList<LG_FFF_SPECODES>();
        }

        public List<LG_FFF_SPECODES> MalzemeSatisFiyatiGrupKodlariniListele()
        {
            return Select().From<LG_FFF_SPECODES>()
                .Where("CODETYPE = 10 AND SPECODETYPE = 2")
                .ToList<LG_FFF_SPECODES>();
        }

        public List<LG_FFF_SPECODES> CariOzelKodlariniListele()
        {
            return Select().From<LG_FFF_SPECODES>().Where("CODETYPE = 1 AND SPECODETYPE = 26").ToList<LG_FFF_SPECODES>();
        }

        /// <summary>
        /// This uses the same SPETYPn narrowing as MalzemeOzelKodlariniListele(int), applied to the
        /// SPECODETYPE 26 rows.
        /// </summary>
        public List<LG_FFF_SPECODES> CariOzelKodlariniListele(int no)
        {
            Check.Range(no, "no", 1, 5);

            return Select().From<LG_FFF_SPECODES>().Where($"CODETYPE = 1 AND SPECODETYPE = 26 AND SPETYP{no} = 1").ToList<LG_FFF_SPECODES>();
        }

        /// <summary>
        /// This shares SPECODETYPE 26 with CariOzelKodlariniListele but requires CODETYPE 2, so no
        /// row can appear in both lists.
        /// </summary>
        public List<LG_FFF_SPECODES> CariYetkiKodlariniListele()
        {
            return Select().From<LG_FFF_SPECODES>()
                .Where("CODETYPE = 2 AND SPECODETYPE = 26")
                .ToList<LG_FFF_SPECODES>();
        }

        public List<LG_FFF_SPECODES> AlinanHizmetKartiOzelKodlariniListele()
        {
            return Select().From<LG_FFF_SPECODES>()
                .Where("CODETYPE = 1 AND SPECODETYPE = 4")
                .ToList<LG_FFF_SPECODES>();
        }

        /// <summary>
        /// This uses the same 1 to 5 check and SPETYPn condition as the other int overloads, over
        /// SPECODETYPE 4.
        /// </summary>
        public List<LG_FFF_SPECODES> AlinanHizmetKartiOzelKodlariniListele(int no)
        {
            Check.Range(no, "no", 1, 5);

            return Select().From<LG_FFF_SPECODES>().Where($"CODETYPE = 1 AND SPECODETYPE = 4 AND SPETYP{no} = 1").ToList<LG_FFF_SPECODES>();
        }

        public List<LG_FFF_SPECODES> VerilenHizmetKartiOzelKodlariniListele()
        {
            return Select().From<LG_FFF_SPECODES>()
                .Where("CODETYPE = 1 AND SPECODETYPE = 5")
                .ToList<LG_FFF_SPECODES>();
        }

        /// <summary>
        /// This uses the same 1 to 5 check and SPETYPn condition, over SPECODETYPE 5.
        /// </summary>
        public List<LG_FFF_SPECODES> VerilenHizmetKartiOzelKodlariniListele(int no)
        {
            Check.Range(no, "no", 1, 5);

            return Select().From<LG_FFF_SPECODES>().Where($"CODETYPE = 1 AND SPECODETYPE = 5 AND SPETYP{no} = 1").ToList<LG_FFF_SPECODES>();
        }

        public void Ekle(LG_FFF_SPECODES ozelKod)
        {
            Check.NotNull(ozelKod, "ozelKod");

            Insert(ozelKod);
        }

        public void Guncelle(LG_FFF_SPECODES ozelKod)
        {
            Check.NotNull(ozelKod, "ozelKod");

            Update(ozelKod);
        }

        public void Sil(int ozelKodId)
        {
            Check.Reference(ozelKodId, "ozelKodId");

            // The table name comes from TableName<LG_FFF_SPECODES>(), so it follows whatever name
            // the base class resolves for the model type.
            var query = $"DELETE FROM {TableName<LG_FFF_SPECODES>()} WHERE LOGICALREF = {ozelKodId}";
            // No parameter collection is passed because the id is already written into the
            // statement text.
            Database.ExecuteNonQuery(query, null);
        }
    }
}
