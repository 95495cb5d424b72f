/*
 * Loads, creates, deletes, cancels and edits order fiches, each an ORFICHE header with its ORFLINE
 * lines, through a PeriodContext that also reaches firm-level and shared tables. IdIleBul builds a
 * full fiche with its customer card, division, warehouse, lines and each line's item and unit
 * records. Every public method that writes first requires an open transaction on the context's
 * database, so callers must begin one before the call and commit or roll back after it. The two
 * line-editing methods load the fiche, apply changes in memory through a SiparisManager, then pass
 * the result to DegisiklikleriKaydet, which compares it with the stored lines and deletes, updates
 * and inserts to match.
 */
using SOLRETOR.Logo.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.Logo.Services
{
    public class SiparisService
    {
        /// <summary>
        /// Set once in the constructor and used by every method for all reads and writes.
        /// </summary>
        PeriodContext _periodContext;

        public SiparisService(PeriodContext periodContext)
        {
            Check.NotNull(periodContext, nameof(periodContext));
            _periodContext = periodContext;
        }

        /// <summary>
        /// Returns null when no header has this id; otherwise fills the header's related records
        /// and its lines before returning it.
        /// </summary>
        public LG_FFF_PP_ORFICHE IdIleBul(int logicalref)
        {
            Check.Reference(logicalref, nameof(logicalref));
            LG_FFF_PP_ORFICHE orfiche = _periodContext.ORFICHE.IdIleBul(logicalref);
            if (orfiche == null)
                return null;
            // Division and warehouse lists are read for the whole firm and matched in memory:
            // BRANCH is matched against division NR and SOURCEINDEX against warehouse NR, and no
            // match leaves the property null.
            List<L_CAPIDIV> capiDivList = _periodContext.LogoContext.CAPIDIV.FirmaNoIleBul(_periodContext.FirmNumber);
            List<L_CAPIWHOUSE> capiWHouseList = _periodContext.LogoContext.CAPIWHOUSE.FirmaNoIleBul(_periodContext.FirmNumber);
            // A CLIENTREF of zero or less leaves CLCARD unset.
            if (orfiche.CLIENTREF > 0)
                orfiche.CLCARD = _periodContext.FirmContext.CLCARD.IdIleBul(orfiche.CLIENTREF);
            orfiche.CAPIDIV = capiDivList.FirstOrDefault(x => x.NR == orfiche.BRANCH);
            orfiche.CAPIWHOUSE = capiWHouseList.FirstOrDefault(x => x.NR == orfiche.SOURCEINDEX);
            orfiche.Satirlar = _periodContext.ORFLINE.FisIdIleBul(logicalref);
            // Item cards are loaded only for these line types; a line of any other type keeps
            // ITEMS unset even when STOCKREF is positive.
            List<ORFLINE_LINETYPE> stokKodlu = new List<ORFLINE_LINETYPE>()
                { ORFLINE_LINETYPE.Normal, ORFLINE_LINETYPE.PerakendeSalis, ORFLINE_LINETYPE.Maci, ORFLINE_LINETYPE.IthalatSiparisi, ORFLINE_LINETYPE.Gider };
            foreach (LG_FFF_PP_ORFLINE item in orfiche.Satirlar)
            {
                if (item.STOCKREF > 0 && stokKodlu.Contains(item.LINETYPE))
                    item.ITEMS = _periodContext.FirmContext.ITEMS.IdIleBul(item.STOCKREF);
                if (item.UOMREF > 0)
                    item.UNITSETL = _periodContext.FirmContext.UNITSETL.IdIleBul(item.UOMREF);
            }
            return orfiche;
        }

        /// <summary>
        /// The header is inserted first, and each line takes the header's LOGICALREF as it stands
        /// after ORFICHE.Ekle.
        /// </summary>
        public void Ekle(LG_FFF_PP_ORFICHE orfiche)
        {
            if (!_periodContext.Database.HasTransaction) throw new InvalidOperationException("Sipariş ekleme işlemi yapılabilmesi için transaction gerekir");
            _periodContext.ORFICHE.Ekle(orfiche);
            var satirEslesmeleri = new Dictionary<short, int>();
            foreach (var item in orfiche.Satirlar.OrderBy(x => x.LINENO_))
            {
                item.ORDFICHEREF = orfiche.LOGICALREF;
                if (item.PREVLINENO > 0 && satirEslesmeleri.TryGetValue(item.PREVLINENO, out int onceki))
                    item.PREVLINEREF = onceki;
                _periodContext.ORFLINE.Ekle(item);
                // When two lines share a LINENO_, the later insert replaces the earlier mapping.
                satirEslesmeleri[item.LINENO_] = item.LOGICALREF;
            }
        }

        /// <summary>
        /// Throws when the header is missing, and refuses a fiche that IslemGorduMu reports as
        /// processed; lines are deleted before the header.
        /// </summary>
        public void SilTx(int id)
        {
            if (!_periodContext.Database.HasTransaction) throw new InvalidOperationException("Sipariş silme işlemi yapılabilmesi için transaction gerekir");
            var orfiche = _periodContext.ORFICHE.IdIleBul(id);
            if (orfiche == null)
                throw new InvalidOperationException($"Sipariş bulunamadı. Id: {id}");
            orfiche.Satirlar = _periodContext.ORFLINE.FisIdIleBul(id);
            // With no lines the IslemGorduMu check is skipped and only the header is deleted.
            if (orfiche.Satirlar.Count > 0 && orfiche.IslemGorduMu())
                throw new InvalidOperationException($"İşlem gören (sevk edilmiş ya da kapatılmış satırı olan) sipariş silinemez. Fiş No: {orfiche.FICHENO}, Id: {id}");
            foreach (var item in orfiche.Satirlar)
                _periodContext.ORFLINE.Sil(item.LOGICALREF);
            _periodContext.ORFICHE.Sil(id);
        }

        /// <summary>
        /// Cancels without deleting: IdIleBul loads the lines, then the header and every line get
        /// SevkEdilemez and Iptal, and only the header gets the modifier stamp.
        /// </summary>
        public void IptalEtTx(int id, short kullaniciNo)
        {
            if (!_periodContext.Database.HasTransaction) throw new InvalidOperationException("Sipariş ekleme işlemi yapılabilmesi için transaction gerekir");
            var orfiche = IdIleBul(id);
            if (orfiche == null)
                throw new InvalidOperationException($"Sipariş bulunamadı. Id: {id}");
            if (orfiche.IslemGorduMu())
                throw new InvalidOperationException($"İşlem gören sipariş iptal edilemez. Id: {id}");
            // A single clock read keeps date, hour, minute and second consistent; 14:05:09 gives
            // 14, 5 and 9.
            var date = DateTime.Now;
            orfiche.STATUS = ORFICHE_STATUS.SevkEdilemez;
            orfiche.CANCELLED = (byte)CancelStatus.Iptal; 
            orfiche.CAPIBLOCK_MODIFIEDBY = kullaniciNo;
            orfiche.CAPIBLOCK_MODIFIEDDATE = date;
            orfiche.CAPIBLOCK_MODIFIEDHOUR = (short)date.Hour;
            orfiche.CAPIBLOCK_MODIFIEDMIN = (short)date.Minute;
            orfiche.CAPIBLOCK_MODIFIEDSEC = (short)date.Second;
            _periodContext.ORFICHE.Guncelle(orfiche);
            foreach (var item in orfiche.Satirlar)
            {
                item.STATUS = ORFICHE_STATUS.SevkEdilemez;
                item.CANCELLED = (byte)CancelStatus.Iptal;
                _periodContext.ORFLINE.Guncelle(item);
            }
        }

        /// <summary>Miktarı artırılan satırlarda kapasite kontrolü yapılmaz; dikkatli kullanılmalı</summary>
        public void SatirMiktarlariniDegistirTx(int id, DTO.SiparisSatirMiktarlariDegistirDto istekDto, short kullaniciNo)
        {
            if (!_periodContext.Database.HasTransaction) throw new InvalidOperationException("Sipariş satır miktarı değiştirme işlemi yapılabilmesi için transaction gerekir");
            Check.NotNull(istekDto, nameof(istekDto));
            if (istekDto.Satirlar == null || istekDto.Satirlar.Count == 0)
                throw new InvalidOperationException($"Miktarı değiştirilecek sipariş satırı belirtilmedi. Id: {id}");
            var orfiche = _periodContext.ORFICHE.IdIleBul(id);
            if (orfiche == null)
                throw new InvalidOperationException($"Sipariş bulunamadı. Id: {id}");
            orfiche.Satirlar = _periodContext.ORFLINE.FisIdIleBul(id);
            var orfManager = new Managers.SiparisManager(orfiche, 2);
            var uniqueHashset = new HashSet<short>();
            foreach (var item in istekDto.Satirlar)
            {
                // SatirIndeksiBul turns the request's row number into a position in Satirlar.
                int index = orfManager.SatirIndeksiBul(item.SatirNo);
                var satir = orfiche.Satirlar[index];
                // A duplicate is caught after earlier rows were already changed in memory, but the
                // exception comes before DegisiklikleriKaydet, so nothing is written.
                if (!uniqueHashset.Add(satir.LINENO_))
                    throw new InvalidOperationException($"Aynı sipariş satırı birden çok kez gönderildi. Fiş No: {orfiche.FICHENO}, Satır No: {satir.LINENO_}");
                orfManager.MiktarDegistir(index, item.Miktar);
            }
            // Saves the fiche as returned by the manager, not the loaded instance directly.
            DegisiklikleriKaydet(orfManager.Get(), kullaniciNo);
        }

        public void SatirlariSilTx(int id, DTO.SiparisSatirlariSilDto istekDto, short kullaniciNo)
        {
            if (!_periodContext.Database.HasTransaction) throw new InvalidOperationException("Sipariş satırı silme işlemi yapılabilmesi için transaction gerekir");
            Check.NotNull(istekDto, nameof(istekDto));
            if (istekDto.Satirlar == null || istekDto.Satirlar.Count == 0)
                throw new InvalidOperationException($"Silinecek sipariş satırı belirtilmedi. Id: {id}");
            var orfiche = _periodContext.ORFICHE.IdIleBul(id);
            if (orfiche == null)
                throw new InvalidOperationException($"Sipariş bulunamadı. Id: {id}");
            orfiche.Satirlar = _periodContext.ORFLINE.FisIdIleBul(id);
            var orfManager = new Managers.SiparisManager(orfiche, 2);
            // All rows are resolved to line objects before any deletion, because deleting would
            // shift the positions that SatirIndeksiBul returns.
            var silinecekSatirlar = istekDto.Satirlar
                .Select(x => orfiche.Satirlar[orfManager.SatirIndeksiBul(x.SatirNo)]).ToList();
            // Two request rows that resolve to the same line are rejected before anything is
            // deleted.
            if (silinecekSatirlar.Distinct().Count() != silinecekSatirlar.Count)
                throw new InvalidOperationException($"Aynı sipariş satırı birden çok kez gönderildi. Fiş No: {orfiche.FICHENO}");
            // Any line that AltSatirMi flags blocks the whole request, per the message, because
            // such lines are removed only together with their main line.
            var altSatir = silinecekSatirlar.FirstOrDefault(Managers.SiparisManager.AltSatirMi);
            if (altSatir != null)
                throw new InvalidOperationException($"İndirim, masraf ve bağlı satırlar tek başına silinemez; ana satırla birlikte silinir. Fiş No: {orfiche.FICHENO}, Satır No: {altSatir.LINENO_}");
            foreach (var item in silinecekSatirlar)
                orfManager.SatirSil(orfiche.Satirlar.IndexOf(item));
            DegisiklikleriKaydet(orfManager.Get(), kullaniciNo);
        }

        /// <summary>
        /// Reloads the stored lines keyed by LOGICALREF; a line with a positive LOGICALREF that is
        /// not among them throws before any write. Stored lines absent from the fiche are deleted,
        /// then positive ones are updated and zero ones inserted, each in LINENO_ order. Example:
        /// stored 10, 11 and 12, fiche holds 10, 12 and one new line, so 11 is deleted, 10 and 12
        /// are updated and the new line is inserted.
        /// </summary>
        void DegisiklikleriKaydet(LG_FFF_PP_ORFICHE orfiche, short kullaniciNo)
        {
            var eskiSatirlar = _periodContext.ORFLINE.FisIdIleBul(orfiche.LOGICALREF).ToDictionary(x => x.LOGICALREF);
            var mevcutSatirlar = orfiche.Satirlar.Where(x => x.LOGICALREF > 0).ToList();
            LG_FFF_PP_ORFLINE hatali = mevcutSatirlar.FirstOrDefault(x => !eskiSatirlar.ContainsKey(x.LOGICALREF));
            if (hatali != null)
                throw new InvalidOperationException($"Satır siparişe ait değil. Fiş No: {orfiche.FICHENO}, Satır Id: {hatali.LOGICALREF}");
            var silinmiş = eskiSatirlar.Keys.Except(mevcutSatirlar.Select(x => x.LOGICALREF)).ToList();
            var yeni = orfiche.Satirlar.Where(x => x.LOGICALREF == 0).ToList();
            foreach (var item in silinmiş)
                _periodContext.ORFLINE.Sil(item);
            // Kaydedilmiş, düzenlenmiş satırları kaydet
            foreach (var item in mevcutSatirlar.OrderBy(x => x.LINENO_))
                _periodContext.ORFLINE.Guncelle(item);
            // Yeni satırları ekle
            foreach (var item in yeni.OrderBy(x => x.LINENO_))
                _periodContext.ORFLINE.Ekle(item);
            // The header is stamped and updated only after all line writes succeed.
            var date = DateTime.Now;
            orfiche.CAPIBLOCK_MODIFIEDBY = kullaniciNo;
            orfiche.CAPIBLOCK_MODIFIEDDATE = date;
            orfiche.CAPIBLOCK_MODIFIEDHOUR = (short)date.Hour;
            orfiche.CAPIBLOCK_MODIFIEDMIN = (short)date.Minute;
            orfiche.CAPIBLOCK_MODIFIEDSEC = (short)date.Second;
            _periodContext.ORFICHE.Guncelle(orfiche);
        }
    }
}
