/*
 * Copies a production serial or lot record into a new ERP serial/lot record, stamped as created
 * now by the given ERP user. The object is only built and returned here, not stored.
 */
using System;
using SOLRETOR.Logo.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.Infrastructure.Converters
{
    /// <summary>
    /// VELNONIX serilotundan ERP serilotu oluşturur.
    /// </summary>
    public class VELNONIXSeriLotERPSeriLot
    {
        public LG_FFF_PP_SERILOTN Olustur(UretimSeriLot uretimSeriLot, int erpKullaniciId)
        {
            DateTime kayitZamani = DateTime.Now;
            var erpSeriLot = new LG_FFF_PP_SERILOTN()
            {
                ITEMREF = uretimSeriLot.MalzemeId,
                SLTYPE = (uretimSeriLot.SeriLotTuru == SeriNoLotTuru.LotNumarasi) ? SERILOTN_SLTYPE.LotNumarasi : SERILOTN_SLTYPE.SeriNumarasi,
                CODE = uretimSeriLot.SeriLotKodu,
                NAME = uretimSeriLot.SeriLotAciklamasi,
                GROUPLOTNO = uretimSeriLot.GrupLotNumarasi,
                CAPIBLOCK_CREATEDBY = (short)erpKullaniciId,
                CAPIBLOCK_CREADEDDATE = kayitZamani,
                CAPIBLOCK_CREATEDHOUR = (short)kayitZamani.Hour,
                CAPIBLOCK_CREATEDMIN = (short)kayitZamani.Minute,
                CAPIBLOCK_CREATEDSEC = (short)kayitZamani.Second
            };
            return erpSeriLot;
        }
    }
}
