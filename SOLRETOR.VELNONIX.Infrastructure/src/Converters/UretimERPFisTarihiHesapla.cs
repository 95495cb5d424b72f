/*
 * Picks the date for ERP vouchers from a configured option. For a production run this is the
 * current time or one of the run's stored dates, and for a shipment it is the current time or the
 * shipping slip's own date. Any enum value without a case throws NotImplementedException, with
 * that value named in the message.
 */
using System;
using SOLRETOR.Logo.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Configuration;

namespace SOLRETOR.VELNONIX.Infrastructure.Converters
{
    public static class UretimERPFisTarihiHesapla
    {
        public static DateTime ERPFisiTarihiHesapla(ERPFisTarihi tarihParametresi, Uretim uretim)
        {
            switch (tarihParametresi)
            {
                case ERPFisTarihi.GununTarihi:
                    // Returns the current local time, including the time of day.
                    return DateTime.Now;

                case ERPFisTarihi.KayitTarihi:
                    return uretim.KayitTarihi;

                case ERPFisTarihi.BaslamaTarihi:
                    return uretim.BaslangicTarihi;

                case ERPFisTarihi.BitisTarihi:
                    return uretim.BitisTarihi;

                case ERPFisTarihi.TerminTarihi:
                    return uretim.TerminTarihi;

                default:
                    throw new NotImplementedException($"{tarihParametresi} erp fiş tarihi parametresi tanımlı değil");
            }
        }

        public static DateTime ERPSevkFisiTarihiHesapla(ERPSevkFisiTarihi tarihParametresi, URETIMFIS sevkFisi)
        {
            switch (tarihParametresi)
            {
                case ERPSevkFisiTarihi.GununTarihi:
                    return DateTime.Now;

                case ERPSevkFisiTarihi.SevkFisiTarihi:
                    return (DateTime)sevkFisi.FISTARIH;

                default:
                    throw new NotImplementedException($"{tarihParametresi} erp sevk fişi tarihi parametresi tanımlı değil");
            }
        }
    }
}
