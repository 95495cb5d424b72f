/*
 * Creates serial or lot numbers for tracked materials, deletes ones that have no movements, and
 * lists a material's entry movements together with their costs. Every method works through the
 * shared PeriodContext. Number generation wraps all of its inserts in one database transaction.
 * The listing first queries the movements, then batch-loads their serial/lot, location, stock
 * slip, account and cost records into dictionaries keyed by reference, and finally builds one
 * result row per movement.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.Logo.Core.Text;
using SOLRETOR.Logo.DTO;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Views;

namespace SOLRETOR.Logo.Services
{
    public class SeriLotService
    {
        /// <summary>
        /// Gives access to period tables, the firm context and the other services this class calls.
        /// </summary>
        private readonly PeriodContext _periodContext;

        public SeriLotService(PeriodContext periodContext)
        {
            _periodContext = periodContext;
        }
        /// <summary>
        /// Produces Adet new serial/lot records for one material, starting from BaslangicNo and
        /// skipping codes that already exist. It returns them in insertion order.
        /// </summary>
        public List<LG_FFF_PP_SERILOTN> SeriLotNoUret(SeriLotNumarasiUretDto parametreler)
        {
            Check.NotNull(parametreler, nameof(parametreler));
            Check.Reference(parametreler.MalzemeId, nameof(parametreler.MalzemeId));
            Check.NotNull(parametreler.BaslangicNo, nameof(parametreler.BaslangicNo));
            // Adet is checked against the range 1 to 100 before any database lookup runs.
            Check.Range(parametreler.Adet, nameof(parametreler.Adet), 1, 100);
            Check.NotNull(parametreler.Aciklama, nameof(parametreler.Aciklama));

            LG_FFF_ITEMS malzeme = _periodContext.FirmContext.ITEMS.IdIleBul(parametreler.MalzemeId);

            if (malzeme == null)
            {
                throw new InvalidOperationException($"Referans ile malzeme bulunamadı. Id: {parametreler.MalzemeId}");
            }

            // Only serial-tracked or lot-tracked materials pass this check. The same track type
            // later decides each record's SLTYPE.
            if (malzeme.TRACKTYPE != ITEMS_TRACKTYPE.SeriNumarasi && malzeme.TRACKTYPE != ITEMS_TRACKTYPE.LotNumarasi)
            {
                throw new InvalidOperationException($"Malzeme takibi yapılmadığı için seri/lot üretme işlemi yapılamaz. Id: {parametreler.MalzemeId}");
            }

            TextHelper textHelper = new TextHelper();

            string seriLotKodu = parametreler.BaslangicNo;

            var sonuc = new List<LG_FFF_PP_SERILOTN>();

            try
            {
                // All inserts share one transaction, so a failure partway through leaves none of
                // the generated records behind.
                _periodContext.Database.BeginTransaction();

                for (int i = 0; i < parametreler.Adet; i++)
                {
                    // The code is not advanced after an insert. The next iteration moves past the
                    // code just added only because this lookup finds it and calls IncrementText
                    // until it reaches a free code.
                    while (_periodContext.SERILOTN.MalzemeIdVeKodIleBul(parametreler.MalzemeId, seriLotKodu) != null)
                    {
                        seriLotKodu = textHelper.IncrementText(seriLotKodu);
                    }

                    // Every generated record gets the same NAME and GROUPLOTNO from the parameters
                    // and starts with STATE 0. Only CODE differs between records.
                    var serilotn = new LG_FFF_PP_SERILOTN
                    {
                        ITEMREF = parametreler.MalzemeId,
                        SLTYPE = malzeme.TRACKTYPE == ITEMS_TRACKTYPE.SeriNumarasi ? SERILOTN_SLTYPE.SeriNumarasi : SERILOTN_SLTYPE.LotNumarasi,
                        CODE = seriLotKodu,
                        NAME = parametreler.Aciklama,
                        STATE = 0,
                        GROUPLOTNO = parametreler.GrupLotNo,
                    };

                    _periodContext.SERILOTN.Ekle(serilotn);

                    sonuc.Add(serilotn);
                }

                _periodContext.Database.CommitTransaction();
            }
            catch
            {
                // The rollback runs before the exception is rethrown unchanged to the caller.
                _periodContext.Database.RollbackTransaction();
                throw;
            }
            finally
            {
                // EndTransaction runs after both commit and rollback, so the transaction is closed
                // on every path.
                _periodContext.Database.EndTransaction();
            }

            return sonuc;
        }

        /// <summary>
        /// A serial/lot can be removed only when no SLTRANS rows reference it.
        /// </summary>
        public void HareketsizSeriLotuSil(int id)
        {
            Check.Reference(id, nameof(id));

            if (_periodContext.SLTRANS.SeriLotIdIleBul(id).Count > 0)
            {
                throw new InvalidOperationException($"Hareket görmüş seri/lot silinemez. Id: {id}");
            }

            _periodContext.SERILOTN.Sil(id);
        }

        /// <summary>
        /// Lists entry movements for one material. Quantities are expressed in the unit birimId,
        /// and costs are requested for that unit, with netMaliyet passed through to the cost
        /// service.
        /// </summary>
        public List<SeriLotGirisHareketi> SeriLotStokYeriGirisHareketleriniBul(int malzemeId, int birimId, short? ambarNo, double minimumLotMiktari, bool netMaliyet)
        {
            Check.Reference(malzemeId, nameof(malzemeId));
            Check.Reference(birimId, nameof(birimId));

            var slTransFiltre = new SeriLotHareketiFiltre();

            slTransFiltre.MalzemeId = malzemeId;
            slTransFiltre.IptalEdildi = false;
            // The filter keeps non-cancelled entry movements dated up to now, optionally limited
            // to one warehouse. It also sets fixed status and type values and the minimum lot
            // amount.
            slTransFiltre.TarihSon = DateTime.Now;
            slTransFiltre.IOKodlari.Add(IOCODE.Giris);
            slTransFiltre.AmbarNo = ambarNo;
            slTransFiltre.LPRODSTAT = 0;
            slTransFiltre.STATUS = 0;
            slTransFiltre.EXIMFCTYPE.Add(0);
            slTransFiltre.EXIMFCTYPE.Add(4);
            slTransFiltre.EXIMFCTYPE.Add(7);
            slTransFiltre.MinimumLotMiktari = minimumLotMiktari;

            List<LG_FFF_PP_SLTRANS> slTrans = _periodContext.SLTRANS.Bul(slTransFiltre);

            var sonuc = new List<SeriLotGirisHareketi>();

            // Returning here skips the unit checks, so a missing unit conversion or unit throws
            // only when there are movements to convert.
            if (slTrans.Count == 0)
            {
                return sonuc;
            }

            MalzemeBirimCarpani birimCarpani = _periodContext.FirmContext.Services.Malzeme.MalzemeBirimCarpaniBul(malzemeId, birimId);

            if (birimCarpani == null)
            {
                throw new InvalidOperationException($"Malzeme birim çarpanı bulunamadı. Malzeme Id: {malzemeId}. Birim Id: {birimId}");
            }

            LG_FFF_UNITSETL birim = _periodContext.FirmContext.UNITSETL.IdIleBul(birimId);

            if (birim == null)
            {
                throw new InvalidOperationException($"Birim bulunamadı. Birim Id: {birimId}");
            }

            var serilotFiltre = new SeriLotFiltre();
            // Related records are loaded with one query per table instead of one per movement.
            // When no positive reference exists, the query is skipped and an empty dictionary is
            // used.
            serilotFiltre.Idler.AddRange(slTrans.Select(x => x.SLREF).Where(x => x > 0).Distinct());
            Dictionary<int, LG_FFF_PP_SERILOTN> seriLotIdVeSeriLot = serilotFiltre.Idler.Count == 0 ? new Dictionary<int, LG_FFF_PP_SERILOTN>() :
                _periodContext.SERILOTN.Bul(serilotFiltre).ToDictionary(x => x.LOGICALREF);

            var lokasyonFiltre = new LokasyonFiltre();
            lokasyonFiltre.Idler.AddRange(slTrans.Select(x => x.LOCREF).Where(x => x > 0).Distinct());
            Dictionary<int, LG_FFF_LOCATION> lokasyonIdVeLokasyon = lokasyonFiltre.Idler.Count == 0 ? new Dictionary<int, LG_FFF_LOCATION>() :
                _periodContext.FirmContext.LOCATION.Bul(lokasyonFiltre).ToDictionary(x => x.LOGICALREF);

            var stokFisiFiltre = new StokFisiFiltre();
            // Stock slip references are not filtered for zero. Every movement must therefore
            // resolve to a slip, and the loop throws if one does not.
            stokFisiFiltre.Idler.AddRange(slTrans.Select(x => x.STFICHEREF).Distinct());
            Dictionary<int, LG_FFF_PP_STFICHE> stokFisiIdveStokFisi = _periodContext.STFICHE.Bul(stokFisiFiltre).ToDictionary(x => x.LOGICALREF);

            var cariFiltre = new CariFiltre();
            // Account ids come from the loaded slips rather than from the movements, because the
            // supplier is recorded on the entry slip.
            cariFiltre.Idler.AddRange(stokFisiIdveStokFisi.Values.Select(x => x.CLIENTREF).Where(x => x > 0).Distinct());
            Dictionary<int, LG_FFF_CLCARD> cariIdVeCari = cariFiltre.Idler.Count == 0 ? new Dictionary<int, LG_FFF_CLCARD>() :
                _periodContext.FirmContext.CLCARD.Bul(cariFiltre).ToDictionary(x => x.LOGICALREF);

            // ToDictionary throws if the cost service returns two results for the same movement
            // id.
            Dictionary<int, SeriLotHareketiMaliyetSonuc> seriLotHareketiIdVeMaliyet =
                _periodContext.Services.Maliyet.SeriLotHareketiMaliyetleriAl(slTrans.Select(x => x.LOGICALREF), birimId, netMaliyet).
                ToDictionary(x => x.SeriLotHareketiId);

            foreach (LG_FFF_PP_SLTRANS slTran in slTrans)
            {
                LG_FFF_PP_SERILOTN serilot = null;
                // A zero SLREF means no serial/lot is linked, and the row gets id 0 and empty
                // strings. A positive reference that is missing from the loaded set throws.
                if (slTran.SLREF > 0 && !seriLotIdVeSeriLot.TryGetValue(slTran.SLREF, out serilot))
                {
                    throw new InvalidOperationException($"Seri/lot hareketine bağlı seri/lot bulunamadı. Seri/Lot Hareketi Id: {slTran.LOGICALREF}, Seri/Lot Id: {slTran.SLREF}");
                }

                LG_FFF_LOCATION lokasyon = null;
                if (slTran.LOCREF > 0 && !lokasyonIdVeLokasyon.TryGetValue(slTran.LOCREF, out lokasyon))
                {
                    throw new InvalidOperationException($"Seri/lot hareketine bağlı stok yeri bulunamadı. Seri/Lot Hareketi Id: {slTran.LOGICALREF}, Stok Yeri Id: {slTran.LOCREF}");
                }

                LG_FFF_PP_STFICHE stokFisi;
                if (!stokFisiIdveStokFisi.TryGetValue(slTran.STFICHEREF, out stokFisi))
                {
                    throw new InvalidOperationException($"Seri/lot hareketine bağlı stok fişi bulunamadı. Seri/Lot Hareketi Id: {slTran.LOGICALREF}, Stok Fişi Id: {slTran.STFICHEREF}");
                }

                LG_FFF_CLCARD cari = null;
                if (stokFisi.CLIENTREF > 0 && !cariIdVeCari.TryGetValue(stokFisi.CLIENTREF, out cari))
                {
                    throw new InvalidOperationException($"Seri/lot hareketinin giriş fişine bağlı cari bulunamadı. Seri/Lot Hareketi Id: {slTran.LOGICALREF}, Stok Fişi Id: {stokFisi.LOGICALREF}, Cari Id: {stokFisi.CLIENTREF}");
                }

                // When the movement was recorded in the requested unit, its own amount and
                // remaining amount are used directly. Otherwise the main-unit amounts are
                // converted through the unit multiplier.
                bool malzemeBirimiVeTransBirimiAyni = slTran.UOMREF == birimId;

                // Maliyet uses the dictionary indexer, so a movement without a cost result raises
                // KeyNotFoundException instead of getting a default cost.
                sonuc.Add(new SeriLotGirisHareketi
                {
                    Id = slTran.LOGICALREF,
                    GirisFisId = stokFisi.LOGICALREF,
                    GirisFisTuru = stokFisi.TRCODE,
                    GirisFisNo = stokFisi.FICHENO ?? string.Empty,
                    GirisFisTarihi = stokFisi.DATE_,
                    GirisFisSatiriId = slTran.STTRANSREF,
                    AmbarNo = slTran.INVENNO,
                    SeriLotTuru = slTran.SLTYPE,
                    SeriLotId = serilot?.LOGICALREF ?? 0,
                    SeriLotKodu = serilot?.CODE ?? string.Empty,
                    SeriLotAciklamasi = serilot?.NAME ?? string.Empty,
                    VaryantId = slTran.VARIANTREF,
                    StokYeriId = slTran.LOCREF,
                    StokYeriKodu = lokasyon?.CODE ?? string.Empty,
                    StokYeriAciklamasi = lokasyon?.NAME ?? string.Empty,
                    TedarikciId = cari?.LOGICALREF ?? 0,
                    TedarikciKodu = cari?.CODE ?? string.Empty,
                    TedarikciUnvani = cari?.DEFINITION_ ?? string.Empty,
                    SonKullanmaTarihi = slTran.EXPDATE,
                    BirimId = birim.LOGICALREF,
                    Birim = birim.CODE ?? string.Empty,
                    AnaBirimMiktari = slTran.MAINAMOUNT,
                    AnaBirimKalanMiktari = slTran.REMAMOUNT,
                    Miktar = malzemeBirimiVeTransBirimiAyni ? slTran.AMOUNT : birimCarpani.AltBirimMiktariniHesapla(slTran.MAINAMOUNT),
                    KalanMiktar = malzemeBirimiVeTransBirimiAyni ? slTran.REMLNUNITAMNT : birimCarpani.AltBirimMiktariniHesapla(slTran.REMAMOUNT),
                    Maliyet = seriLotHareketiIdVeMaliyet[slTran.LOGICALREF].Maliyet
                });
            }

            return sonuc;
        }
    }
}
