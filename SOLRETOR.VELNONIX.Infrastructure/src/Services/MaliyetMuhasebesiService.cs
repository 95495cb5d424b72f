/*
 * Posts accounting journal vouchers to the ERP from two sources and can reverse them: expense
 * slips, and the cost distribution of a production run. Each posting method loads the local record
 * and refuses to run if it is already posted. It then builds the ERP voucher with a converter.
 * Inside an ERP period transaction it inserts the voucher, writes the voucher's reference back
 * locally and saves the unit of work before committing; any exception rolls back and is rethrown.
 * Each reversal deletes the ERP voucher by its stored reference and clears the local link the same
 * way.
 */
using SOLRETOR.Logo;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Services;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.Converters;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    public class MaliyetMuhasebesiService
    { 
        /// <summary>
        /// Shared unit of work. It supplies the local repositories, the ERP firm/period contexts
        /// and the settings service, and its SaveChanges persists local edits.
        /// </summary>
        private readonly VELNONIXUnitOfWork _velnonix;

        public MaliyetMuhasebesiService(VELNONIXUnitOfWork velnonix)
        {
            _velnonix = velnonix;
        }

        public void MasrafFisiMuhasebeMahsupFisiIsle(int masrafFisiId,
                        short firmaNo,short donemNo)
        {
            var fis = _velnonix.MasrafFisiDb.IdIleBul(masrafFisiId);
            var erpLogoAyari = _velnonix.ServiceContext.AyarService.ERPLogoAyarlariniAl();

            // The flag makes the method one-shot per slip; only the matching reversal clears it.
            if (fis.MuhasebeFisiIslendi)
                throw new InvalidOperationException("Masraf fişi zaten işlenmiş durumda olduğu için işlem yapılmadı");

            var service = _velnonix.ErpContext.GetFirmContext(firmaNo).GetPeriodContext(donemNo);
            var fisService = new MuhasebeFisiService(service);
            // The ERP user number is the text before the first '-' in ERPKullaniciBilgisi, so
            // "12-xyz" gives 12. short.Parse throws if that part is not numeric, and this happens
            // before any transaction is opened.
            var kullaniciId = short.Parse(_velnonix.ServiceContext.AyarService.ERPLogoAyarlariniAl().ERPKullaniciBilgisi.Split('-')[0]);
            // The voucher is built before the transaction begins, so a conversion failure needs no
            // rollback.
            var erpFis = new MasrafFisiMuhasebeMahsupFisi().FisOlustur(fis,kullaniciId);

            try
            {
                service.Database.BeginTransaction();
                fisService.Ekle(erpFis);
                // The local slip is changed only after the insert, so it stores the LOGICALREF and
                // FICHENO that erpFis carries at that point.
                fis.MuhasebeFisiIslendi = true;
                fis.ERPMuhasebeFisId = erpFis.LOGICALREF;
                fis.ERPMuhasebeFisNo = erpFis.FICHENO;
                _velnonix.MasrafFisiDb.Guncelle(fis);
                // Local changes are saved before the ERP commit, so a failure saving them still
                // rolls back the ERP insert.
                _velnonix.SaveChanges();
                service.Database.CommitTransaction();
                // The object service call runs after the commit, so an exception thrown here
                // reaches the catch block with the ERP voucher already committed.
                if (Convert.ToBoolean(erpLogoAyari.ObjectServiceKullan))
                {
                    _velnonix.ServiceContext.LObjectService.MuhasebeFisiGuncelle(firmaNo, donemNo, erpFis.LOGICALREF,erpLogoAyari);
                }
            }
            catch
            {
                service.Database.RollbackTransaction();
                throw;
            }
            finally
            {
                // EndTransaction runs on both the commit path and the rollback path.
                service.Database.EndTransaction();
            }
 
        }

        public void MasrafFisiMuhasebeMahsupFisiGeriAl(int masrafFisiId,short firmaNo,short donemNo)
        {
            var fis = _velnonix.MasrafFisiDb.IdIleBul(masrafFisiId);

            if (!fis.MuhasebeFisiIslendi)
                throw new InvalidOperationException("Masraf fişi zaten işlenmemiş durumda olduğu için işlem yapılmadı");

            var service = _velnonix.ErpContext.GetFirmContext(firmaNo).GetPeriodContext(donemNo);

            try
            {
                service.Database.BeginTransaction();
                // Deletes the ERP voucher by the stored id. The slip's fields are then reset to
                // their unposted values so it can be posted again.
                service.EMFICHE.Sil(fis.ERPMuhasebeFisId);
                fis.MuhasebeFisiIslendi = false;
                fis.ERPMuhasebeFisId = 0;
                fis.ERPMuhasebeFisNo = string.Empty;
                _velnonix.MasrafFisiDb.Guncelle(fis);
                _velnonix.SaveChanges();
                service.Database.CommitTransaction();
            }
            catch
            {
                service.Database.RollbackTransaction();
                throw;
            }
            finally
            {
                service.Database.EndTransaction();
            }
        }

        /// <summary>
        /// kullaniciId is the local user written to KULREF. It is separate from the ERP user number
        /// parsed from settings further down.
        /// </summary>
        public void MaliyetDagitimMuhasebeMahsupFisiIsle(int uretimId, 
                                                        short donemNo, DateTime? fisTarihi,int kullaniciId)

        {
            var uretim = _velnonix.UretimDb.IdIleBul(uretimId);
            var uretimMamulMasraflari = _velnonix.MaliyetDagitimUretimMamulMasrafDb.UretimIdIleBul(uretimId);
            var uretimFisleri = _velnonix.UretimFisDb.UretimIdIleBul(uretimId);
            // The stock slips used as the voucher's source are the production-entry slips, both
            // the normal and the partial kind.
            var stokFisIdler = uretimFisleri.Where(x => x.TUR == UretimFisTur.UretimdenGiris || x.TUR == UretimFisTur.UretimdenGirisParcali).ToList();
            // An existing record of this type is the marker that distribution was already posted;
            // the reversal looks up the same type.
            var maliyetDagitimFisi = uretimFisleri.FirstOrDefault(x => x.TUR == UretimFisTur.MaliyetDagitimMuhasebeMahsup);
            var erpLogoAyari = _velnonix.ServiceContext.AyarService.ERPLogoAyarlariniAl();

            // The firm number is stored as text on the production record and parsed here, so a
            // non-numeric value throws.
            var firmaNo = short.Parse(uretim.FirmaNo);

            if (maliyetDagitimFisi != null)
                throw new InvalidOperationException("Maliyet dağıtım muhasebe mahsup fişi zaten işlenmiş durumda olduğu için işlem yapılmadı");

            // If every product's EkMaliyet is zero there is nothing to distribute. A production
            // with no products also makes All true and throws.
            if (uretim.Mamuller.All(x => x.EkMaliyet == 0))
                throw new InvalidOperationException("Bu üretime maliyet dağıtımı yapılmadığı için işlem yapılmadı");

            var firmaContext = _velnonix.ErpContext.GetFirmContext(firmaNo );
            var service = firmaContext.GetPeriodContext(donemNo); 
            var fisService = new MuhasebeFisiService(service);
            var kullaniciNo = short.Parse(_velnonix.ServiceContext.AyarService.ERPLogoAyarlariniAl().ERPKullaniciBilgisi.Split('-')[0]);

            var erpStokFisler = new List<SOLRETOR.Logo.Models.LG_FFF_PP_STFICHE>();
            foreach (var stokFisId in stokFisIdler)
            {
                // An LFREF of 0 marks an entry with no ERP stock slip, so it is skipped.
                if (stokFisId.LFREF != 0)
                {
                    var fis = service.STFICHE.IdIleBul(stokFisId.LFREF);
                    // The lines are attached to the slip so that their account references can be
                    // gathered below.
                    fis.STLINES = service.STLINE.StokFisiReferansiIleBul(fis.LOGICALREF);
                    erpStokFisler.Add(fis);

                }
            }

            var hesapKartFiltre =
                new KartMuhasebeHesabiFiltre
                {
                    KartTuru = Logo.Models.CRDACREF_TRCODE.Malzeme, 
                };
            // Looks up the material-card account links for each product's ERP id.
            hesapKartFiltre.KartIdleri.AddRange(uretim.Mamuller.Select(x => x.MamulERPId));

            var erpKartHesapKodlari = firmaContext.CRDACREF.Bul(hesapKartFiltre);
            // Collects the account ids used on the stock slip lines, ignoring lines with no
            // account (ACCOUNTREF of 0 or less).
            var erpStokHesapKodIdleri = erpStokFisler.SelectMany(x => x.STLINES).Where(x => x.ACCOUNTREF > 0).Select(x => x.ACCOUNTREF).ToList();

            //Maliyet dağıtımı ile gelen stok hesabı daha stok fişinde tanımlanmadığı için ayrı geliyor
            var hesapKodFiltre =
                new MuhasebeHesabiFiltre();

            hesapKodFiltre.Idler.AddRange(erpStokHesapKodIdleri);
            // The line accounts and the card accounts are merged into one filter, so every needed
            // account is fetched with a single lookup.
            hesapKodFiltre.Idler.AddRange(erpKartHesapKodlari.Select(x => x.ACCOUNTREF));

            var erpHesapKodlari = firmaContext.EMUHACC.Bul(hesapKodFiltre);

            var erpFisi = new MaliyetDagitimMuhasebeMahsupFisi().FisOlustur(uretim, fisTarihi, uretimMamulMasraflari, erpStokFisler, erpHesapKodlari, erpKartHesapKodlari, kullaniciNo);

            try
            {
                service.Database.BeginTransaction();
                fisService.Ekle(erpFisi);

                // This local record links the production to the ERP voucher. Its presence is what
                // blocks a second posting and what the reversal deletes.
                maliyetDagitimFisi = new URETIMFIS
                {
                    UREF = uretimId,
                    TUR = UretimFisTur.MaliyetDagitimMuhasebeMahsup,
                    TARIH = DateTime.Now,
                    FISTARIH = erpFisi.DATE_,
                    ACK = string.Empty,
                    LFREF = erpFisi.LOGICALREF,
                    LFNO = erpFisi.FICHENO,
                    GUID = Guid.NewGuid().ToString().ToUpper(),
                    KULREF = kullaniciId
                };
                _velnonix.UretimFisDb.Ekle(maliyetDagitimFisi);
                _velnonix.SaveChanges();
                service.Database.CommitTransaction();
                if (Convert.ToBoolean(erpLogoAyari.ObjectServiceKullan))
                {
                    _velnonix.ServiceContext.LObjectService.MuhasebeFisiGuncelle(firmaNo, donemNo, erpFisi.LOGICALREF, erpLogoAyari);
                }
            }
            catch
            {
                service.Database.RollbackTransaction();
                throw;
            }
            finally
            {
                service.Database.EndTransaction();
            }
        }

        /// <summary>
        /// Unlike posting, the firm number comes from the caller rather than from the production
        /// record.
        /// </summary>
        public void MaliyetDagitimMuhasebeMahsupFisiGeriAl(int uretimId,short firmaNo, short donemNo)
        {
            var maliyetDagitimFisi = _velnonix.UretimFisDb
                                         .UretimIdIleBul(uretimId).FirstOrDefault(x => x.TUR == UretimFisTur.MaliyetDagitimMuhasebeMahsup);

            if (maliyetDagitimFisi == null)
                throw new InvalidOperationException("Maliyet dağıtım muhasee mahsup fişi zaten işlenmemiş durumda olduğu için işlem yapılmadı");

            var service = _velnonix.ErpContext.GetFirmContext(firmaNo).GetPeriodContext(donemNo);

            try
            {
                service.Database.BeginTransaction();
                // The ERP voucher is deleted first and the local marker removed after it; both are
                // undone if saving fails before the commit.
                service.EMFICHE.Sil(maliyetDagitimFisi.LFREF);
                _velnonix.UretimFisDb.Sil(maliyetDagitimFisi);
                _velnonix.SaveChanges();
                service.Database.CommitTransaction();
            }
            catch
            {
                service.Database.RollbackTransaction();
                throw;
            }
            finally
            {
                service.Database.EndTransaction();
            }
        }
 
    }
}
