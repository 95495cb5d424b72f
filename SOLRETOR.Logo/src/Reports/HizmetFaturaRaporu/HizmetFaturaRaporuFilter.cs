/*
 * Optional criteria for the service invoice report: two bounds on INVOICE.DATE_ and five code
 * strings, each handed to the SQL condition builder.
 */
using System;

namespace SOLRETOR.Logo.Reports.HizmetFaturaRaporu
{
    public class HizmetFaturaRaporuFilter
    {
        public DateTime? TarihIlk { get; set; }
        public DateTime? TarihSon { get; set; }
        public string HizmetOzelKodu { get; set; }
        public string FisOzelKodu { get; set; }
        public string MasrafMerkeziKodu { get; set; }
        public string ProjeKodu { get; set; }
        public string SatisElemaniKodu { get; set; }
    }
}
