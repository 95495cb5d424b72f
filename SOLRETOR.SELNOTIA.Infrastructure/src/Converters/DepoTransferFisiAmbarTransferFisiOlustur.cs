/*
 * Converts a DepoTransferFisi into an LG_FFF_PP_STFICHE of type AmbarTransferFisi and returns it
 * with two dictionaries that link each source serial/lot entry to the LG_FFF_PP_SLTRANS built from
 * it. StokFisiOlustur fills the header from the slip and the current time, and adds e-despatch
 * details when eIrsaliye is set. It then turns every source line into a pair of STLINE records: an
 * outgoing one (IOCODE Gider), followed by an incoming one (IOCODE Gelir) with the source and
 * destination warehouses swapped. Each record of a pair gets its own serial/lot movements,
 * recorded in the Cikis and Giris maps respectively.
 */
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Core.Extensions;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Converters
{
    /// <summary>
    /// Result of StokFisiOlustur: the built slip, plus lookups from each source serial/lot entry to
    /// its outgoing and incoming movement. The keys are the same DepoTransferiFisSatiriSeriLot
    /// objects found in the input lines.
    /// </summary>
    public class DepoTransferFisiAmbarTransferFisiOlusturSonuc
    {
        public required LG_FFF_PP_STFICHE AmbarTransferFisi { get; set; }
        /// <summary>
        /// Holds only entries that pass the SeriLotId/ERPCikisStokYeriId test, so an input entry
        /// with both values at 0 has no key here.
        /// </summary>
        public Dictionary<DepoTransferiFisSatiriSeriLot, LG_FFF_PP_SLTRANS> MapDepoTransferFisSatiriSeriLotCikis { get; set; }
        public Dictionary<DepoTransferiFisSatiriSeriLot, LG_FFF_PP_SLTRANS> MapDepoTransferFisSatiriSeriLotGiris { get; set; }
        /// <summary>
        /// Both maps start empty rather than null, so StokFisiOlustur can add to them directly, and
        /// a slip without serial/lot entries returns two empty maps.
        /// </summary>
        public DepoTransferFisiAmbarTransferFisiOlusturSonuc ()
        {
            MapDepoTransferFisSatiriSeriLotCikis = new Dictionary<DepoTransferiFisSatiriSeriLot, LG_FFF_PP_SLTRANS> ();
            MapDepoTransferFisSatiriSeriLotGiris = new Dictionary<DepoTransferiFisSatiriSeriLot, LG_FFF_PP_SLTRANS> ();
        }
    }
    public static class DepoTranseferiStokFisi
    {
        /// <summary>
        /// Reads only fis, the two flags and the user's ERPKullaniciNo, and cariEIrsaliyeMukellefi
        /// matters only when eIrsaliye is true. Each call builds a new result with fresh GUIDs on
        /// the header, on each outgoing line and on each movement.
        /// </summary>
        public static DepoTransferFisiAmbarTransferFisiOlusturSonuc StokFisiOlustur (DepoTransferFisi fis, bool eIrsaliye, bool cariEIrsaliyeMukellefi, KullaniciParametreleri kullaniciParametreleri)
        {
            LG_FFF_PP_STFICHE ambarTransferFisi = new LG_FFF_PP_STFICHE ();
            DepoTransferFisiAmbarTransferFisiOlusturSonuc sonuc = new DepoTransferFisiAmbarTransferFisiOlusturSonuc
            {
                AmbarTransferFisi = ambarTransferFisi,
            };

            DateTime simdi = DateTime.Now;
            // With e-despatch the slip is dated now; otherwise it keeps fis.FisTarihi. This date
            // and time flow into every line's DATE_, FTIME, MONTH_ and YEAR_ and into each
            // movement's DATE_, while the ship and document dates always use now.
            DateTime irsaliyeTarihi = eIrsaliye ? simdi : fis.FisTarihi;
            ambarTransferFisi.GRPCODE = STFICHE_GRPCODE.Sevk;
            ambarTransferFisi.TRCODE = STFICHE_TRCODE.AmbarTransferFisi;
            ambarTransferFisi.IOCODE = IOCODE.Gelir;
            ambarTransferFisi.FICHENO = fis.FisNo;
            ambarTransferFisi.DATE_ = irsaliyeTarihi.Date;
            ambarTransferFisi.FTIME = irsaliyeTarihi.TimeOfDay.ToLogoInt32 ();
            ambarTransferFisi.DOCODE = fis.BelgeNo;
            ambarTransferFisi.SPECODE = fis.OzelKod;
            ambarTransferFisi.CLIENTREF = fis.CariId;
            ambarTransferFisi.SHIPDATE = simdi.Date;
            ambarTransferFisi.SHIPTIME = simdi.TimeOfDay.ToLogoInt32 ();
            ambarTransferFisi.GUID = Guid.NewGuid ().ToString ().ToUpper ();
            ambarTransferFisi.DOCDATE = simdi.Date;
            ambarTransferFisi.DOCTIME = simdi.TimeOfDay.ToLogoInt32 ();
            // The Cikis side fills BRANCH, SOURCEINDEX and SOURCECOSTGRP, and the Giris side fills
            // COMPBRANCH, DESTINDEX and DESTCOSTGRP. Each warehouse number serves as both index
            // and cost group.
            ambarTransferFisi.BRANCH = fis.CikisIsyeriNo;
            ambarTransferFisi.SOURCEINDEX = fis.CikisAmbarNo;
            ambarTransferFisi.SOURCECOSTGRP = fis.CikisAmbarNo;
            ambarTransferFisi.COMPBRANCH = fis.GirisIsyeriNo;
            ambarTransferFisi.DESTINDEX = fis.GirisAmbarNo;
            ambarTransferFisi.DESTCOSTGRP = fis.GirisAmbarNo;
            ambarTransferFisi.GENEXCTYP = (short)fis.DovizTuruGenel;
            ambarTransferFisi.LINEEXCTYP = (short)fis.DovizTuruSatirlar;
            ambarTransferFisi.SHPAGNCOD = fis.TasiyiciKodu;

            // The creation stamp uses the same single DateTime.Now read as the ship and document
            // fields, so date, hour, minute and second all agree with them.
            ambarTransferFisi.CAPIBLOCK_CREATEDBY = kullaniciParametreleri.ERPKullaniciNo;
            ambarTransferFisi.CAPIBLOCK_CREADEDDATE = simdi;
            ambarTransferFisi.CAPIBLOCK_CREATEDHOUR = (short)simdi.Hour;
            ambarTransferFisi.CAPIBLOCK_CREATEDMIN = (short)simdi.Minute;
            ambarTransferFisi.CAPIBLOCK_CREATEDSEC = (short)simdi.Second;
            ambarTransferFisi.RECSTATUS = 1;

            // eIrsaliye selects the e-despatch path. The customer flag then decides whether the
            // driver, plate and trailer data go into EINVOICEDET (with profile TEMEL_IRSALIYE) or
            // into EARCHIVEDET. Without eIrsaliye, neither detail object is created.
            if (eIrsaliye)
            {
                ambarTransferFisi.EDESPATCH = 1;
                ambarTransferFisi.PROFILEID = STFICHE_PROFILEID.TICARIFATURA;
                if (cariEIrsaliyeMukellefi)
                {
                    ambarTransferFisi.EINVOICE = INVOICE_EINVOICE.E_FATURA_MUKELLEFI;
                    ambarTransferFisi.EINVOICEDET = new LG_FFF_PP_EINVOICEDET ();
                    ambarTransferFisi.EINVOICEDET.PROFILEID = INVOICE_PROFILEID.TEMEL_IRSALIYE;
                    ambarTransferFisi.EINVOICEDET.DRIVERNAME1 = fis.SurucuAd;
                    ambarTransferFisi.EINVOICEDET.DRIVERSURNAME1 = fis.SurucuSoyad;
                    ambarTransferFisi.EINVOICEDET.DRIVERTCKNO1 = fis.SurucuTCNo;
                    ambarTransferFisi.EINVOICEDET.PLATENUM1 = fis.Plaka;
                    ambarTransferFisi.EINVOICEDET.CHASSISNUM1 = fis.DorseNo;
                }
                else
                {
                    ambarTransferFisi.EINVOICE = INVOICE_EINVOICE.E_ARSIV_FATURA_MUKELLEFI;
                    ambarTransferFisi.EARCHIVEDET = new LG_FFF_PP_EARCHIVEDET ();
                    ambarTransferFisi.EARCHIVEDET.DRIVERNAME1 = fis.SurucuAd;
                    ambarTransferFisi.EARCHIVEDET.DRIVERSURNAME1 = fis.SurucuSoyad;
                    ambarTransferFisi.EARCHIVEDET.DRIVERTCKNO1 = fis.SurucuTCNo;
                    ambarTransferFisi.EARCHIVEDET.PLATENUM1 = fis.Plaka;
                    ambarTransferFisi.EARCHIVEDET.CHASSISNUM1 = fis.DorseNo;
                }
            }

            ambarTransferFisi.STLINES = new List<LG_FFF_PP_STLINE> ();
            // The outgoing record reads this counter and the incoming record post-increments it.
            // Both records of the first pair therefore get STFICHELNNO 1, the second pair 2, and
            // so on.
            short satirSayaci = 1;
            foreach (DepoTransferFisSatiri satir in fis.Satirlar)
            {
                // Outgoing record: moves satir.Miktar from the line's CikisAmbarNo towards its
                // GirisAmbarNo. The warehouses come from satir rather than the header, so they may
                // differ from the slip's.
                LG_FFF_PP_STLINE ambarCikisFisSatiri = new LG_FFF_PP_STLINE
                {
                    STOCKREF = satir.MalzemeId,
                    TRCODE = (short)ambarTransferFisi.TRCODE,
                    DATE_ = ambarTransferFisi.DATE_,
                    FTIME = ambarTransferFisi.FTIME,
                    GLOBTRANS = satir.FisAltSatiri ? STLINE_GLOBTRANS.Var : STLINE_GLOBTRANS.Yok,
                    IOCODE = IOCODE.Gider,
                    STFICHELNNO = satirSayaci,
                    CLIENTREF = ambarTransferFisi.CLIENTREF,
                    AMOUNT = satir.Miktar,
                    DISTEXP = 0,
                    UOMREF = satir.BirimId,
                    USREF = satir.BirimSetiId,
                    UINFO1 = satir.Carpan1,
                    UINFO2 = satir.Carpan2,
                    SOURCEINDEX = satir.CikisAmbarNo,
                    SOURCECOSTGRP = satir.CikisAmbarNo,
                    DESTINDEX = satir.GirisAmbarNo,
                    DESTCOSTGRP = satir.GirisAmbarNo,
                    MONTH_ = (short)ambarTransferFisi.DATE_.Month,
                    YEAR_ = (short)ambarTransferFisi.DATE_.Year,
                    OUTPUTIDCODE = satir.GirisCikisIzlemeNumarasi,
                    SPECODE = satir.HareketOzelKodu,
                    SPECODE2 = satir.HareketOzelKodu2,
                    VARIANTREF = satir.VaryantId ?? 0,
                    GUID = Guid.NewGuid().ToString().ToUpper(),
                    LINEEXP = satir.SatirAciklamasi
                };
                ambarTransferFisi.STLINES.Add(ambarCikisFisSatiri);
                for (int i = 0; i < satir.SeriLotlar.Count; i++)
                {
                    DepoTransferiFisSatiriSeriLot seriLot = satir.SeriLotlar[i];
                    // An entry becomes a movement only if it has a serial/lot id or an outgoing
                    // location. The incoming loop uses the same test, so both maps end up with the
                    // same keys.
                    if (seriLot.SeriLotId != 0 || seriLot.ERPCikisStokYeriId != 0)
                    {
                        // The outgoing movement points back to the receipt line and movement the
                        // stock came from (INTRANSREF, INSLTRANSREF) and uses the outgoing
                        // location. LINENR is the index in the full list plus one, so a skipped
                        // entry leaves a gap: if entry 0 is skipped, the first movement gets
                        // LINENR 2. MAINAMOUNT rescales by the line's factors; for example, Miktar
                        // 10, Carpan1 2 and Carpan2 5 give (10 / 2) * 5 = 25.
                        LG_FFF_PP_SLTRANS cikisSeriLotHareketi = new LG_FFF_PP_SLTRANS
                        {
                            INTRANSREF = seriLot.GirisStokFisSatiriId,
                            INSLTRANSREF = seriLot.GirisSeriLotHareketiId,
                            LINENR = (short)(i + 1),
                            ITEMREF = seriLot.MalzemeId,
                            DATE_ = ambarCikisFisSatiri.DATE_,
                            IOCODE = ambarCikisFisSatiri.IOCODE,
                            INVENNO = ambarCikisFisSatiri.SOURCEINDEX,
                            FICHETYPE = ambarCikisFisSatiri.TRCODE,
                            SLTYPE = (SERILOTN_SLTYPE)seriLot.SeriLotTuru,
                            SLREF = seriLot.SeriLotId,
                            LOCREF = seriLot.ERPCikisStokYeriId,
                            MAINAMOUNT = (seriLot.Miktar / satir.Carpan1) * satir.Carpan2,
                            UOMREF = seriLot.BirimId,
                            AMOUNT = seriLot.Miktar,
                            EXPDATE = seriLot.SonKullanmaTarihi.Date,
                            GUID = Guid.NewGuid().ToString().ToUpper(),
                            VARIANTREF = satir.VaryantId ?? 0
                        };
                        // UINFO1 and UINFO2 copy AMOUNT and MAINAMOUNT, so they are set only after
                        // the initializer has computed those values.
                        cikisSeriLotHareketi.UINFO1 = cikisSeriLotHareketi.AMOUNT;
                        cikisSeriLotHareketi.UINFO2 = cikisSeriLotHareketi.MAINAMOUNT;
                        ambarCikisFisSatiri.SLTRANS.Add(cikisSeriLotHareketi);
                        // Dictionary.Add throws ArgumentException if an equal entry is already a
                        // key, for example when the same entry object is listed under two lines.
                        sonuc.MapDepoTransferFisSatiriSeriLotCikis.Add(seriLot, cikisSeriLotHareketi);
                    }
                }
                // Incoming record: the same quantity and units, but with source and destination
                // swapped and IOCODE Gelir. It reuses the outgoing record's GUID.
                LG_FFF_PP_STLINE ambarGirisFisSatiri = new LG_FFF_PP_STLINE
                {
                    STOCKREF = satir.MalzemeId,
                    TRCODE = (short)ambarTransferFisi.TRCODE,
                    DATE_ = ambarTransferFisi.DATE_,
                    FTIME = ambarTransferFisi.FTIME,
                    GLOBTRANS = satir.FisAltSatiri ? STLINE_GLOBTRANS.Var : STLINE_GLOBTRANS.Yok,
                    IOCODE = IOCODE.Gelir,
                    STFICHELNNO = satirSayaci++,
                    CLIENTREF = ambarTransferFisi.CLIENTREF,
                    AMOUNT = satir.Miktar,
                    DISTEXP = 0,
                    UOMREF = satir.BirimId,
                    USREF = satir.BirimSetiId,
                    UINFO1 = satir.Carpan1,
                    UINFO2 = satir.Carpan2,
                    SOURCEINDEX = satir.GirisAmbarNo,
                    SOURCECOSTGRP = satir.GirisAmbarNo,
                    DESTINDEX = satir.CikisAmbarNo,
                    DESTCOSTGRP = satir.CikisAmbarNo,
                    MONTH_ = (short)ambarTransferFisi.DATE_.Month,
                    YEAR_ = (short)ambarTransferFisi.DATE_.Year,
                    OUTPUTIDCODE = satir.GirisCikisIzlemeNumarasi,
                    SPECODE = satir.HareketOzelKodu,
                    SPECODE2 = satir.HareketOzelKodu2,
                    VARIANTREF = satir.VaryantId ?? 0,
                    GUID = ambarCikisFisSatiri.GUID,
                    LINEEXP = satir.SatirAciklamasi
                };
                ambarTransferFisi.STLINES.Add(ambarGirisFisSatiri);
                for (int i = 0; i < satir.SeriLotlar.Count; i++)
                {
                    DepoTransferiFisSatiriSeriLot seriLot = satir.SeriLotlar[i];
                    if (seriLot.SeriLotId != 0 || seriLot.ERPCikisStokYeriId != 0)
                    {
                        // The incoming movement differs from the outgoing one in three ways: it
                        // has no receipt back-references, it uses ERPGirisStokYeriId as its
                        // location, and its INVENNO is the incoming record's SOURCEINDEX, which is
                        // the Giris warehouse.
                        LG_FFF_PP_SLTRANS girisSeriLotHareketi = new LG_FFF_PP_SLTRANS
                        {
                            LINENR = (short)(i + 1),
                            ITEMREF = seriLot.MalzemeId,
                            DATE_ = ambarGirisFisSatiri.DATE_,
                            IOCODE = ambarGirisFisSatiri.IOCODE,
                            INVENNO = ambarGirisFisSatiri.SOURCEINDEX,
                            FICHETYPE = ambarGirisFisSatiri.TRCODE,
                            SLTYPE = (SERILOTN_SLTYPE)seriLot.SeriLotTuru,
                            SLREF = seriLot.SeriLotId,
                            LOCREF = seriLot.ERPGirisStokYeriId,
                            MAINAMOUNT = (seriLot.Miktar / satir.Carpan1) * satir.Carpan2,
                            UOMREF = seriLot.BirimId,
                            AMOUNT = seriLot.Miktar,
                            EXPDATE = seriLot.SonKullanmaTarihi.Date,
                            GUID = Guid.NewGuid().ToString().ToUpper(),
                            VARIANTREF = satir.VaryantId ?? 0
                        };
                        girisSeriLotHareketi.UINFO1 = girisSeriLotHareketi.AMOUNT;
                        girisSeriLotHareketi.UINFO2 = girisSeriLotHareketi.MAINAMOUNT;
                        ambarGirisFisSatiri.SLTRANS.Add(girisSeriLotHareketi);
                        sonuc.MapDepoTransferFisSatiriSeriLotGiris.Add(seriLot, girisSeriLotHareketi);
                    }
                }
            }

            return sonuc;
        }
    }
}
