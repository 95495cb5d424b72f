/*
 * Builds the header record of a stock fiche from a count order, and maps a line currency type to
 * the general currency type written on that header. The header's own date and time come from the
 * order, while the shipment, document and creation stamps all share one clock read taken at the
 * start. The line list starts empty for the caller to fill.
 */
using SOLRETOR.Logo.Core.Extensions;
using SOLRETOR.Logo.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Converters
{
    public static class SayimEmriStokFisi
    {
        public static LG_FFF_PP_STFICHE BaslikOlustur(SayimEmri emir, STFICHE_TRCODE trcode, IOCODE iocode, DovizTuruSatirlar dovizTuruSatirlar, KullaniciParametreleri kullaniciParametreleri)
        {
            // One clock read, so the shipment, document and creation stamps agree to the second.
            DateTime simdi = DateTime.Now;
            // GENEXCTYP goes through DovizTuruGenelBul, so a line currency type with no mapping
            // throws here and no header is returned. LINEEXCTYP is the raw enum value cast to
            // short.
            LG_FFF_PP_STFICHE stFis = new()
            {
                GRPCODE = STFICHE_GRPCODE.HAREKET,
                TRCODE = trcode,
                IOCODE = iocode,
                FICHENO = emir.EmirNo,
                DATE_ = emir.Tarih.Date,
                FTIME = emir.Tarih.TimeOfDay.ToLogoInt32(),
                SHIPDATE = simdi.Date,
                SHIPTIME = simdi.TimeOfDay.ToLogoInt32(),
                GUID = Guid.NewGuid().ToString().ToUpper(),
                DOCDATE = simdi.Date,
                DOCTIME = simdi.TimeOfDay.ToLogoInt32(),
                BRANCH = emir.IsyeriNo,
                SOURCEINDEX = emir.AmbarNo,
                SOURCECOSTGRP = emir.AmbarNo,
                GENEXCTYP = (short)DovizTuruGenelBul(dovizTuruSatirlar),
                LINEEXCTYP = (short)dovizTuruSatirlar,
                CAPIBLOCK_CREATEDBY = kullaniciParametreleri.ERPKullaniciNo,
                CAPIBLOCK_CREADEDDATE =simdi,
                CAPIBLOCK_CREATEDHOUR = (short)simdi.Hour,
                CAPIBLOCK_CREATEDMIN = (short)simdi.Minute,
                CAPIBLOCK_CREATEDSEC = (short)simdi.Second,
                RECSTATUS = 1,
                STLINES = []
            };

            return stFis;
        }

        public static DovizTuruGenel DovizTuruGenelBul(DovizTuruSatirlar dovizTuruSatirlar)
        {
            // Each listed line currency type maps to one general type. Any other value throws
            // NotImplementedException with that value in the message.
            return dovizTuruSatirlar switch
            {
                DovizTuruSatirlar.YerelParaBirimi => DovizTuruGenel.YerelParaBirimi,
                DovizTuruSatirlar.RaporlamaDovizi => DovizTuruGenel.RaporlamaDovizi,
                DovizTuruSatirlar.IslemDovizi => DovizTuruGenel.YerelParaBirimi,
                DovizTuruSatirlar.EURO => DovizTuruGenel.IslemDovizi,
                _ => throw new System.NotImplementedException($"{dovizTuruSatirlar} satır döviz türü tanımlı değil")
            };
        }
    }
}
