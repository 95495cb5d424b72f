/*
 * Coordinates demand slips (DEMANDFICHE) and their lines (DEMANDLINE) through the repositories on
 * a PeriodContext. Reading combines a header with its lines. Every write method throws unless the
 * context's database already has an open transaction, since each one issues several separate
 * inserts, updates or deletes that belong together. This class never begins or commits that
 * transaction; the caller does.
 */
using System;
using System.Collections.Generic;
using SOLRETOR.Logo.DTO;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Repositories;

namespace SOLRETOR.Logo.Services
{
    public class TalepFisiService
    {
        private readonly PeriodContext _periodContext;

        public TalepFisiService(PeriodContext periodContext)
        {
            Check.NotNull(periodContext, nameof(periodContext));

            _periodContext = periodContext;
        }

        /// <summary>
        /// Identity değerine göre talep fişini bulur.
        /// </summary>
        /// <param name="logicalref">Identity değeri.</param>
        /// <returns><see cref="LG_FFF_PP_DEMANDFICHE"/> nesnesi.</returns>
        public LG_FFF_PP_DEMANDFICHE IdIleBul(int logicalref)
        {
            Check.Reference(logicalref, nameof(logicalref));

            var talepFisi = _periodContext.DEMANDFICHE.IdIleBul(logicalref);

            // When the header is missing, the method returns null without querying the lines.
            if (talepFisi == null)
                return null;

            talepFisi.Satirlar = _periodContext.DEMANDLINE.FisIdIleBul(logicalref);

            return talepFisi;
        }

        /// <summary>
        /// Talep fişi ekler.
        /// </summary>
        /// <param name="demandfiche"><see cref="LG_FFF_PP_DEMANDFICHE"/> nesnesi.</param>
        public void Ekle(LG_FFF_PP_DEMANDFICHE demandfiche)
        {
            if (!_periodContext.Database.HasTransaction)
                throw new InvalidOperationException("Talep fişi ekleme işlemi yapılabilmesi için transaction gerekir");

            // The header is inserted first. The loop then copies demandfiche.LOGICALREF into each
            // line's DEMANDFICHEREF, so it relies on that identity being set once Ekle returns.
            _periodContext.DEMANDFICHE.Ekle(demandfiche);

            foreach (var satir in demandfiche.Satirlar)
            {
                satir.DEMANDFICHEREF = demandfiche.LOGICALREF;
                _periodContext.DEMANDLINE.Ekle(satir);
            }
        }

        /// <summary>
        /// Talep fişini günceller.
        /// </summary>
        /// <param name="demandfiche"><see cref="LG_FFF_PP_DEMANDFICHE"/> nesnesi.</param>
        public void Guncelle(LG_FFF_PP_DEMANDFICHE demandfiche)
        {
            if (!_periodContext.Database.HasTransaction)
                throw new InvalidOperationException("Talep fişi güncelleme işlemi yapılabilmesi için transaction gerekir");

            // A single timestamp is split into the date field and the short hour, minute and
            // second fields so that all four agree. For example, 14:05:09 stores 14, 5 and 9.
            var date = DateTime.Now;

            demandfiche.CAPIBLOCK_MODIFIEDDATE = date;
            demandfiche.CAPIBLOCK_MODIFIEDHOUR = (short)date.Hour;
            demandfiche.CAPIBLOCK_MODIFIEDMIN = (short)date.Minute;
            demandfiche.CAPIBLOCK_MODIFIEDSEC = (short)date.Second;

            _periodContext.DEMANDFICHE.Guncelle(demandfiche);

            // Only lines already in Satirlar are updated here. Lines added to or removed from the
            // list are neither inserted nor deleted.
            foreach (var satir in demandfiche.Satirlar)
            {
                _periodContext.DEMANDLINE.Guncelle(satir);
            }
        }

        /// <summary>
        /// Talep fişini siler.
        /// </summary>
        /// <param name="id">Talep fişi id.</param>
        public void SilTx(int id)
        {
            if (!_periodContext.Database.HasTransaction)
                throw new InvalidOperationException("Talep fişi silme işlemi yapılabilmesi için transaction gerekir");

            var fis = _periodContext.DEMANDFICHE.IdIleBul(id);

            if (fis == null)
                throw new InvalidOperationException($"Talep fişi bulunamadı. Id: {id}");

            var satirlar = _periodContext.DEMANDLINE.FisIdIleBul(id);

            // If any line has a MEETAMNT above zero or a status of Karsilaniyor or Karsilandi, the
            // whole deletion throws before anything is removed. Otherwise the lines are deleted
            // one by one before the header.
            if (satirlar.Exists(x =>
                x.MEETAMNT > 0 ||
                x.STATUS == DEMANDFICHE_STATUS.Karsilaniyor ||
                x.STATUS == DEMANDFICHE_STATUS.Karsilandi
            ))
                throw new InvalidOperationException($"Karşılanmaya başlamış talep fişi silinemez. Fiş No: {fis.FICHENO}, Id: {id}");

            foreach (var satir in satirlar)
            {
                _periodContext.DEMANDLINE.Sil(satir.LOGICALREF);
            }

            _periodContext.DEMANDFICHE.Sil(id);
        }

        /// <summary>
        /// Talep fişi durumunu günceller.
        /// </summary>
        /// <param name="istekDto">Güncellemek için kullanılacak değerler.</param>
        public void DurumGuncelle(TalepFisiDurumGuncelleIstekDto istekDto)
        {
            if (!_periodContext.Database.HasTransaction)
                throw new InvalidOperationException("Talep fişi durum güncelleme işlemi yapılabilmesi için transaction gerekir");

            LG_FFF_PP_DEMANDFICHE talepFisi = null;
            List<LG_FFF_PP_DEMANDLINE> satirlar;

            // TalepFisiId is nullable, and the > 0 test is false for null, so the header is loaded
            // here only when a positive id is given.
            if (istekDto.TalepFisiId > 0)
            {
                talepFisi = _periodContext.DEMANDFICHE.IdIleBul(istekDto.TalepFisiId.Value);

                if (talepFisi == null)
                    throw new InvalidOperationException($"Talep fişi bulunamadı. Id: {istekDto.TalepFisiId}");
            }

            // An empty SatirIdleri list skips the repository call and yields no lines.
            satirlar = istekDto.SatirIdleri.Count > 0
                ? _periodContext.DEMANDLINE.IdlerIleBul(istekDto.SatirIdleri)
                : new List<LG_FFF_PP_DEMANDLINE>();

            if (talepFisi == null && satirlar.Count == 0)
                throw new InvalidOperationException("Güncellemek için bir kayıt bulunamadı");

            // When only line ids are given, the header is taken from the first line's
            // DEMANDFICHEREF. That header only receives the modified timestamp below; its STATUS
            // stays unchanged.
            if (talepFisi == null)
                talepFisi = _periodContext.DEMANDFICHE.IdIleBul(satirlar[0].DEMANDFICHEREF);

            foreach (var satir in satirlar)
            {
                satir.STATUS = istekDto.Durum;
                _periodContext.DEMANDLINE.Guncelle(satir);
            }

            // The header's STATUS changes only when its id was passed in directly.
            if (istekDto.TalepFisiId > 0)
            {
                talepFisi.STATUS = istekDto.Durum;
            }

            var now = DateTime.Now;

            talepFisi.CAPIBLOCK_MODIFIEDDATE = now;
            talepFisi.CAPIBLOCK_MODIFIEDHOUR = (short)now.Hour;
            talepFisi.CAPIBLOCK_MODIFIEDMIN = (short)now.Minute;
            talepFisi.CAPIBLOCK_MODIFIEDSEC = (short)now.Second;

            _periodContext.DEMANDFICHE.Guncelle(talepFisi);
        }
    }
}
