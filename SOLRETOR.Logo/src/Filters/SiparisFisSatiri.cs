/*
 * Builds the WHERE conditions for a query over individual order lines, using order header
 * (ORFICHE) and line (ORFLINE) columns together with customer, salesman, project, item, brand and
 * stock-total aliases. A caller fills the optional properties and passes the filter to code that
 * calls ApplyFilters with a QueryContext and a SqlConditionBuilder, and each criterion is handed
 * to the builder in turn. Shipping-address and region rules are delegated to the static helper on
 * SiparisFisiFiltre, so both order filters apply them the same way. The paged subclass adds a page
 * number and a row limit through IPaginationInfo.
 */
using SOLRETOR.Logo.Core.Sql;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.Logo.Filters
{
    public class SiparisFisSatiriFiltre : IQueryFilter
    {
        public DateTime? BaslangicTarihi { get; set; }
        public DateTime? BitisTarihi { get; set; }
        public DateTime? TerminTarihiIlk { get; set; }
        public DateTime? TerminTarihiSon { get; set; }
        public string BelgeNo { get; set; }
        public List<ORFICHE_TRCODE> Turler { get; set; }
        public List<ORFLINE_LINETYPE> SatirTurleri { get; set; }
        public List<int> FisIdleri { get; set; }
        public List<int> TalepFisSatiriIdleri { get; set; }
        public int? CariId { get; set; }
        public List<int> CariIdler { get; set; }
        public string CariKod { get; set; }
        public string CariUnvan { get; set; }
        public string CariOzelKod { get; set; }
        public string CariOzelKod2 { get; set; }
        public string CariOzelKod3 { get; set; }
        public string CariOzelKod4 { get; set; }
        public string CariOzelKod5 { get; set; }
        public int? SevkiyatAdresiId { get; set; }
        public string SevkiyatAdresiKod { get; set; }
        public string SevkiyatAdresiAciklama { get; set; }
        public string Il { get; set; }
        public string Ilce { get; set; }
        public List<SiparisIlIlceFiltre> IlIlceler { get; set; }
        public List<SiparisCariSevkiyatAdresi> CariSevkiyatAdresleri { get; set; }
        public short? AmbarNo { get; set; }
        public List<short> AmbarNolari { get; set; }
        public List<short> IsyeriNolari { get; set; }
        public string OzelKod { get; set; }
        public string HareketOzelKodu { get; set; }
        public string HareketOzelKodu2 { get; set; }
        public int? ProjeId { get; set; }
        public string ProjeKodu { get; set; }
        public ORFICHE_STATUS? OnayBilgisi { get; set; }
        public List<ORFICHE_STATUS> OnayBilgileri { get; set; }
        public int? SatisElemaniId { get; set; }
        public List<int> SatisElemaniIdleri { get; set; }
        public string SatisElemaniKodu { get; set; }
        public string SatisElemaniAciklamasi { get; set; }
        public bool? Kapandi { get; set; }
        public bool? IptalEdildi { get; set; }
        public int? MalzemeId { get; set; }
        public List<int> MalzemeIdleri { get; set; }
        public List<int> HaricMalzemeIdleri { get; set; }
        public string MalzemeKodu { get; set; }
        public string MalzemeAciklamasi { get; set; }
        public string MalzemeOzelKod { get; set; }
        public string MalzemeOzelKod2 { get; set; }
        public string MalzemeOzelKod3 { get; set; }
        public string MalzemeOzelKod4 { get; set; }
        public string MalzemeOzelKod5 { get; set; }
        public string MalzemeGrupKodu { get; set; }
        public string MalzemeMarkaKodu { get; set; }
        public StokKarsilamaDurumu? StokKarsilamaDurumu { get; set; }
        public string MusteriSiparisNo { get; set; }
        public string FisNo { get; set; }

        /// <summary>
        /// Every list property starts empty because ApplyFilters calls Cast, and the shared helper
        /// calls Any, on these lists without null checks. A caller that sets Turler, SatirTurleri,
        /// OnayBilgileri, IlIlceler or CariSevkiyatAdresleri to null makes ApplyFilters throw.
        /// </summary>
        public SiparisFisSatiriFiltre()
        {
            Turler = new List<ORFICHE_TRCODE>();
            CariIdler = new List<int>();
            SatirTurleri = new List<ORFLINE_LINETYPE>();
            FisIdleri = new List<int>();
            TalepFisSatiriIdleri = new List<int>();
            AmbarNolari = new List<short>();
            IsyeriNolari = new List<short>();
            OnayBilgileri = new List<ORFICHE_STATUS>();
            MalzemeIdleri = new List<int>();
            HaricMalzemeIdleri = new List<int>();
            IlIlceler = new List<SiparisIlIlceFiltre>();
            CariSevkiyatAdresleri = new List<SiparisCariSevkiyatAdresi>();
            SatisElemaniIdleri = new List<int>();
        }

        /// <summary>
        /// The raw SQL fragments below refer to the aliases ORFICHE, ORFLINE, SLSMAN, CLCARD,
        /// PROJECT, ITEMS, MARK and GNTOTST, so the query this filter is used with must define all
        /// of them for the text to be valid.
        /// </summary>
        public void ApplyFilters(QueryContext context, SqlConditionBuilder builder)
        {
            builder.AddMin("ORFICHE.DATE_", BaslangicTarihi);
            builder.AddMax("ORFICHE.DATE_", BitisTarihi);
            builder.AddMin("ORFLINE.DUEDATE", TerminTarihiIlk);
            builder.AddMax("ORFLINE.DUEDATE", TerminTarihiSon);

            // Enum lists are cast to short so the builder receives numeric codes rather than enum
            // values.
            builder.AddIn("ORFICHE.TRCODE", Turler.Cast<short>());
            builder.AddIn("ORFLINE.LINETYPE", SatirTurleri.Cast<short>());
            builder.AddIn("ORFICHE.LOGICALREF", FisIdleri);
            builder.AddIn("ORFLINE.DEMTRANSREF", TalepFisSatiriIdleri);

            // The single id and the id list are passed to the builder independently, and the same
            // holds for status and salesman below.
            builder.AddId("ORFICHE.CLIENTREF", CariId);
            builder.AddIn("ORFICHE.CLIENTREF", CariIdler);

            builder.AddLike("ORFICHE.FICHENO", FisNo, false);
            builder.AddLike("ORFICHE.DOCODE", BelgeNo, false);
            builder.AddLike("ORFICHE.SPECODE ", OzelKod, false);
            builder.AddLike("ORFICHE.CUSTORDNO", MusteriSiparisNo, false);

            builder.AddEqual("ORFICHE.SOURCEINDEX", AmbarNo);

            builder.AddEqual("ORFICHE.PROJECTREF", ProjeId);

            builder.AddIn("ORFICHE.SOURCEINDEX", AmbarNolari);
            builder.AddIn("ORFICHE.BRANCH", IsyeriNolari);

            builder.AddEqual("ORFICHE.STATUS", OnayBilgisi);
            builder.AddIn("ORFICHE.STATUS", OnayBilgileri.Cast<short>());
            builder.AddId("ORFICHE.SALESMANREF", SatisElemaniId);
            builder.AddIn("ORFICHE.SALESMANREF", SatisElemaniIdleri);
            builder.AddId("ORFICHE.SHIPINFOREF", SevkiyatAdresiId);
            // Shipping-address code and name, city, district, city/district pairs and
            // customer/address pairs are handled by the helper shared with the header filter. That
            // helper writes only ORFICHE columns and subqueries.
            SiparisFisiFiltre.SevkiyatVeBolgeKosullariniEkle(context, builder, SevkiyatAdresiKod, SevkiyatAdresiAciklama, Il, Ilce, IlIlceler, CariSevkiyatAdresleri);
            builder.AddLike("SLSMAN.CODE", SatisElemaniKodu, false);
            builder.AddLike("SLSMAN.DEFINITION_", SatisElemaniAciklamasi, false);

            // A lifted comparison on a null int is false, so no condition is added when MalzemeId
            // is null, zero or negative. The item match is limited to line types 0, 1 and 5.
            if (MalzemeId > 0)
            {
                builder.Add($@"(ORFLINE.LINETYPE IN (0,1,5) AND ORFLINE.STOCKREF = '{MalzemeId}')");
            }

            // The ids are joined into a literal list; for example, [5, 9] gives ORFLINE.STOCKREF
            // IN (5,9).
            if (MalzemeIdleri != null && MalzemeIdleri.Count > 0)
            {
                builder.Add($@"(ORFLINE.LINETYPE IN (0,1,5) AND ORFLINE.STOCKREF IN ({String.Join(",", MalzemeIdleri)}))");
            }

            // Exclusion is the logical negation of the inclusion condition. With [5, 9], a line is
            // kept when its type is outside 0, 1 and 5 or its STOCKREF is neither 5 nor 9, so
            // lines of any other type are never removed by this list.
            if (HaricMalzemeIdleri != null && HaricMalzemeIdleri.Count > 0)
            {
                builder.Add($@"(ORFLINE.LINETYPE NOT IN (0,1,5) OR ORFLINE.STOCKREF NOT IN ({String.Join(",", HaricMalzemeIdleri)}))");
            }

            // A null Kapandi adds nothing. True keeps lines whose shipped amount equals the
            // ordered amount or that are flagged closed; false keeps lines with more ordered than
            // shipped that are not flagged closed.
            if (Kapandi == true)
            {
                builder.Add("(ORFLINE.AMOUNT = ORFLINE.SHIPPEDAMOUNT OR ORFLINE.CLOSED = 1)");
            }

            if (Kapandi == false)
            {
                builder.Add("(ORFLINE.AMOUNT > ORFLINE.SHIPPEDAMOUNT AND ORFLINE.CLOSED = 0)");
            }

            // The bool is written into the SQL as the literal 1 or 0 for CANCELLED.
            if (IptalEdildi.HasValue)
            {
                builder.Add($"ORFLINE.CANCELLED = {(IptalEdildi.Value ? 1 : 0)}");
            }

            builder.AddLike("CLCARD.CODE", CariKod, false);
            builder.AddLike("CLCARD.DEFINITION_", CariUnvan, false);
            builder.AddLike("CLCARD.SPECODE", CariOzelKod, false);
            builder.AddLike("CLCARD.SPECODE2", CariOzelKod2, false);
            builder.AddLike("CLCARD.SPECODE3", CariOzelKod3, false);
            builder.AddLike("CLCARD.SPECODE4", CariOzelKod4, false);
            builder.AddLike("CLCARD.SPECODE5", CariOzelKod5, false);

            builder.AddLike("ORFLINE.SPECODE", HareketOzelKodu, false);
            builder.AddLike("ORFLINE.SPECODE2", HareketOzelKodu2, false);
            builder.AddLike("PROJECT.CODE", ProjeKodu, false);

            builder.AddLike("ITEMS.CODE", MalzemeKodu, false);
            builder.AddLike("ITEMS.NAME", MalzemeAciklamasi, false);
            builder.AddLike("ITEMS.SPECODE", MalzemeOzelKod, false);
            builder.AddLike("ITEMS.SPECODE2", MalzemeOzelKod2, false);
            builder.AddLike("ITEMS.SPECODE3", MalzemeOzelKod3, false);
            builder.AddLike("ITEMS.SPECODE4", MalzemeOzelKod4, false);
            builder.AddLike("ITEMS.SPECODE5", MalzemeOzelKod5, false);
            builder.AddLike("ITEMS.STGRPCODE", MalzemeGrupKodu, false);
            builder.AddLike("MARK.CODE", MalzemeMarkaKodu, false);

            // Each line is classified by its reserve and on-hand stock. With AMOUNT 10,
            // RESERVEAMOUNT 0 and ONHAND 4, the line is not fully covered (0 ≠ 10 and 4 < 10) and
            // not uncovered (ONHAND > 0), so it matches only KismiKarsiliyor. A value other than
            // the three handled adds no condition.
            if (StokKarsilamaDurumu.HasValue)
            {
                var tamKarsiliyorKosulu = "(ORFLINE.RESERVEAMOUNT = ORFLINE.AMOUNT OR GNTOTST.ONHAND >= ORFLINE.AMOUNT)";
                var karsilamiyorKosulu = "(ORFLINE.RESERVEAMOUNT = 0 AND GNTOTST.ONHAND <= 0)";

                if (StokKarsilamaDurumu.Value == SOLRETOR.Logo.Filters.StokKarsilamaDurumu.TamKarsiliyor)
                {
                    builder.Add(tamKarsiliyorKosulu);
                }
                else if (StokKarsilamaDurumu.Value == SOLRETOR.Logo.Filters.StokKarsilamaDurumu.KismiKarsiliyor)
                {
                    builder.Add("NOT " + tamKarsiliyorKosulu + " AND NOT " + karsilamiyorKosulu);
                }
                else if (StokKarsilamaDurumu.Value == SOLRETOR.Logo.Filters.StokKarsilamaDurumu.Karsilamiyor)
                {
                    builder.Add(karsilamiyorKosulu);
                }
            }
        }
    }

    /// <summary>
    /// Adds the page number and per-page row limit for paged queries; the filtering itself is
    /// inherited unchanged.
    /// </summary>
    public class SiparisFisSatiriSayfaFiltre : SiparisFisSatiriFiltre, IPaginationInfo
    {
        public int SayfaNo { get; set; }
        public int SatirLimiti { get; set; }
    }
}
