/*
 * Reads LOGO order headers and their lines from tables named per company and period, with the
 * names built by the base class helpers. A header is found by its LOGICALREF. Its lines are the
 * rows whose ORDFICHEREF equals that same LOGICALREF, so both calls must use the same company and
 * period numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.VELNONIX.API.Core.Entity;

namespace SOLRETOR.VELNONIX.API.Business
{
    public class LOGOSiparisDatabase : DatabaseBaseLOGO
    {
        private readonly string _uretimCalismaVeritabani;

        public LOGOSiparisDatabase(string uretimCalismaVeritabani)
        {
            _uretimCalismaVeritabani = uretimCalismaVeritabani;
        }

        /// <summary>
        /// Only the company number is range-checked here; the period number goes straight to its
        /// helper. Returns null when no header has this LOGICALREF.
        /// </summary>
        public LOGOSiparis FirstOrDefault(int firmaNumarasi, int donemNumarasi, int logicalref)
        {
            if (firmaNumarasi < 0 || firmaNumarasi > 999)
                throw new ArgumentOutOfRangeException(nameof(firmaNumarasi));

            string ucHaneliFirmaNumarasi = UcHaneliFirmaNumarasiOlustur(firmaNumarasi);

            string ikiHaneliDonemNumarasi = IkiHaneliDonemNumarasiOlustur(donemNumarasi);

            string query = $@"SELECT LOGICALREF
                                    ,TRCODE
                                    ,FICHENO
                                    ,DATE_
                                    ,TIME_
                                    ,SPECODE
                                    ,DOCODE
                                    ,CLIENTREF
                                    ,DOCTRACKINGNR
                                    ,CUSTORDNO
                                    ,GENEXP1
                                    ,GENEXP2
                                    ,GENEXP3
                                    ,GENEXP4
                                    ,GENEXP5
                                    ,GENEXP6
                              FROM LG_{ucHaneliFirmaNumarasi}_{ikiHaneliDonemNumarasi}_ORFICHE WHERE LOGICALREF = {logicalref}";

            return Database.Read<LOGOSiparis>(query).FirstOrDefault();
        }


        /// <summary>
        /// Pass the header's LOGICALREF as siparisLogicalref. An order with no lines yields an
        /// empty list, and each line carries its item (STOCKREF), unit (UOMREF) and due date.
        /// </summary>
        public List<LogoSiparisSatiriViewModel> SiparisSatirlariniBul(int firmaNumarasi, int donemNumarasi, int siparisLogicalref)
        {
            string ucHaneliFirmaNumarasi = UcHaneliFirmaNumarasiOlustur(firmaNumarasi);

            string ikiHaneliDonemNumarasi = IkiHaneliDonemNumarasiOlustur(donemNumarasi);

            string query = $@"SELECT LOGICALREF
                                 ,STOCKREF
                                 ,ORDFICHEREF
                                 ,LINETYPE
                                 ,AMOUNT
                                 ,LINEEXP
                                 ,DUEDATE
                                 ,UOMREF
                          FROM LG_{ucHaneliFirmaNumarasi}_{ikiHaneliDonemNumarasi}_ORFLINE WHERE ORDFICHEREF = {siparisLogicalref}";

            return Database.Read<LogoSiparisSatiriViewModel>(query);
        }
    }

}
