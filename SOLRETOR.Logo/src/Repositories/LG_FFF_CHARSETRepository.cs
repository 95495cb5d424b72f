/*
 * Loads every characteristic set together with its assigned characteristics and their values as
 * one object graph. It reads four whole tables and links them in memory.
 */
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Repositories
{
    public class LG_FFF_CHARSETRepository : FirmRepositoryBase
    {
        public LG_FFF_CHARSETRepository(IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext) : base(dbHelper, logoContext, firmContext)
        {
        }

        public List<LG_FFF_CHARSET> Bul()
        {
            var ozellikSetleri = Select()
                .From<LG_FFF_CHARSET>()
                .ToList<LG_FFF_CHARSET>();

            var ozellikSetiOzellikleri = Select()
                .From<LG_FFF_CHARSETASGN>()
                .ToList<LG_FFF_CHARSETASGN>();

            var ozellikler = Select()
                .From<LG_FFF_CHARCODE>()
                .ToList<LG_FFF_CHARCODE>();

            var ozellikDegerleri = Select()
                .From<LG_FFF_CHARVAL>()
                .ToList<LG_FFF_CHARVAL>();

            // Each set gets the assignment rows whose CHARSETREF equals its LOGICALREF. Each
            // assignment then gets its characteristic by CHARCODEREF, and that characteristic gets
            // the values sharing its LOGICALREF. For example, a set with assignments to codes 12
            // and 14 ends with two Ozellikler, each carrying its own Degerler.
            foreach (var ozellikSeti in ozellikSetleri)
            {
                ozellikSeti.Ozellikler = ozellikSetiOzellikleri.Where(x => x.CHARSETREF == ozellikSeti.LOGICALREF).ToList();

                foreach (var ozellikSetiOzellik in ozellikSeti.Ozellikler)
                {
                    ozellikSetiOzellik.Ozellik = ozellikler.FirstOrDefault(x => x.LOGICALREF == ozellikSetiOzellik.CHARCODEREF);

                    // An assignment that points at a missing characteristic keeps Ozellik null,
                    // and no values are attached to it.
                    if (ozellikSetiOzellik.Ozellik != null)
                    {
                        ozellikSetiOzellik.Ozellik.Degerler = ozellikDegerleri.Where(x => x.CHARCODEREF == ozellikSetiOzellik.Ozellik.LOGICALREF).ToList();
                    }
                }
            }
            return ozellikSetleri;
        }
    }
}
