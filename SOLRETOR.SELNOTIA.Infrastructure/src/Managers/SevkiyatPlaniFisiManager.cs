/*
 * Edits a shipment plan document held in memory and keeps its amounts consistent as rows change.
 * The document is split into sub-groups whose rows are materials, promotions, discount rows and
 * document-level sub-rows. A material owns the non-material rows that follow it, up to the next
 * material or document sub-row. Most editing methods check the sub-group and row indexes, change
 * one field, then call StokSatiriHesapla, which recomputes that row, the document sub-rows of
 * every sub-group and the edited sub-group's totals. Hesapla recomputes everything.
 * BilesenleriDoldurAsync fills material components from database records or from recipes fetched
 * through the VELNONIX client, and returns any recipe choices the caller still has to make.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.Logo;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Views;
using SOLRETOR.SELNOTIA.ApplicationCore.Utils;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.DTO;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;

namespace SOLRETOR.SELNOTIA.Infrastructure.Managers
{
    /// <summary>
    /// Holds one document for its whole lifetime, and every public method mutates that same
    /// instance in place.
    /// </summary>
    public class SevkiyatPlaniFisiManager
    {
        private readonly SELNOTIAUnitOfWork _selnotia;
        private readonly string _erpVeritabani;
        private readonly short _firmaNo;
        private readonly short _donemNo;
        /// <summary>
        /// May be null. Only the recipe-based component path needs it, and that path checks for
        /// null before using it.
        /// </summary>
        private readonly SOLRETOR.VELNONIX.API.SDK.VELNONIXApiClient _velnonix;
        private readonly SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisi _sevkiyatPlaniFisi;
        private readonly SOLRETOR.Logo.FirmContext _firmContext;
        private readonly SOLRETOR.Logo.PeriodContext _periodContext;
        private readonly int _kullaniciId;

        /// <summary>
        /// The ERP database, firm and period numbers are copied from the document, so the contexts
        /// resolved here always match the document given. A null document throws at the first
        /// property read.
        /// </summary>
        public SevkiyatPlaniFisiManager(SELNOTIAUnitOfWork selnotia, SOLRETOR.VELNONIX.API.SDK.VELNONIXApiClient velnonix, SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisi sevkiyatPlaniFisi, int kullaniciId)
        {
            _selnotia = selnotia;
            _velnonix = velnonix;
            _erpVeritabani = sevkiyatPlaniFisi.ERPVeritabani;
            _firmaNo = sevkiyatPlaniFisi.FirmaNo;
            _donemNo = sevkiyatPlaniFisi.DonemNo;
            _sevkiyatPlaniFisi = sevkiyatPlaniFisi;
            _firmContext = _selnotia.GetERPContext(_erpVeritabani).GetFirmContext(_firmaNo);
            _periodContext = _firmContext.GetPeriodContext(_donemNo);
            _kullaniciId = kullaniciId;
        }

        /// <summary>
        /// Returns the rows a material owns: the rows after it up to the next material or document
        /// sub-row. For rows [M0, D1, P2, M3], asking for index 0 returns [D1, P2]. For the last
        /// row, or a row directly followed by a material, it returns an empty list.
        /// </summary>
        public List<SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisSatiri> MalzemeAltSatirlariniAl(int altGrupIndex, int satirIndex)
        {
            if (altGrupIndex >= _sevkiyatPlaniFisi.AltGruplar.Count)
            {
                throw new InvalidOperationException($"Alt grup bulunamadı. İndeks: {altGrupIndex}");
            }

            var altGrup = _sevkiyatPlaniFisi.AltGruplar[altGrupIndex];

            if (satirIndex >= altGrup.Satirlar.Count)
            {
                throw new InvalidOperationException($"Satır bulunamadı. Alt Grup İndeks: {altGrupIndex}, Satır İndeks: {satirIndex}");
            }

            var satir = altGrup.Satirlar[satirIndex];

            // Only a material row owns sub rows, so promotions and discounts cannot be asked for
            // theirs.
            if (satir.Tur != SevkiyatPlaniFisSatiriTuru.Malzeme)
            {
                throw new InvalidOperationException($"Alt satırları istenilen kayıt malzeme satırı olmalıdır. Alt Grup İndeks: {altGrupIndex}, Satır İndeks: {satirIndex}");
            }

            var altSatirlar = new List<SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisSatiri>();
            for (int i = satirIndex + 1; i < altGrup.Satirlar.Count; i++)
            {
                var altSatir = altGrup.Satirlar[i];
                // A document sub-row ends the run even when it is not a material, so
                // document-level discounts are never attached to a single material.
                if (altSatir.Tur == SevkiyatPlaniFisSatiriTuru.Malzeme || altSatir.FisAltSatiri)
                {
                    break;
                }
                altSatirlar.Add(altSatir);
            }

            return altSatirlar;
        }

        /// <summary>
        /// The sub-group decides which rate all its rows use: the reporting-currency rate when
        /// DovizTuruSatirlar is RaporlamaDovizi, otherwise the row's own DovizKuru. Indexes are not
        /// checked here, so callers validate them first.
        /// </summary>
        private double SatirDovizKuruDegeriAl(int altGrupIndex, int satirIndex)
        {
            var dovizTuruSatirlar = _sevkiyatPlaniFisi.AltGruplar[altGrupIndex].DovizTuruSatirlar;
            return dovizTuruSatirlar != DovizTuruSatirlar.RaporlamaDovizi
                ? _sevkiyatPlaniFisi.AltGruplar[altGrupIndex].Satirlar[satirIndex].DovizKuru
                : _sevkiyatPlaniFisi.AltGruplar[altGrupIndex].Satirlar[satirIndex].DovizKuruRaporlama;
        }

        /// <summary>
        /// Deleting a material also deletes the rows it owns, while deleting a promotion removes
        /// only that row. If the sub-group becomes empty, it is removed from the document, which
        /// shifts the indexes of later sub-groups.
        /// </summary>
        public void SatirSil(int altGrupIndex, int satirIndex)
        {
            if (altGrupIndex >= _sevkiyatPlaniFisi.AltGruplar.Count)
            {
                throw new InvalidOperationException($"Alt grup bulunamadı. İndeks: {altGrupIndex}");
            }

            var altGrup = _sevkiyatPlaniFisi.AltGruplar[altGrupIndex];

            if (satirIndex >= altGrup.Satirlar.Count)
            {
                throw new InvalidOperationException($"Satır bulunamadı. İndeks: {satirIndex}");
            }

            var satir = altGrup.Satirlar[satirIndex];

            if (!satir.StokSatiriMi())
            {
                throw new InvalidOperationException($"Sadece satır türü 'Malzeme' veya 'Promosyon' olan satırlar silinebilir. İndeks: {satirIndex}");
            }

            // Sub rows are collected before anything is removed. They all come after the material,
            // so removing them leaves satirIndex still pointing at the material: for [M0, D1, D2,
            // M3], deleting index 0 removes D1 and D2, then RemoveAt(0) leaves [M3].
            if (satir.Tur == SevkiyatPlaniFisSatiriTuru.Malzeme)
            {
                var altSatirlar = MalzemeAltSatirlariniAl(altGrupIndex, satirIndex);
                foreach (var altSatir in altSatirlar)
                {
                    altGrup.Satirlar.Remove(altSatir);
                }
            }

            altGrup.Satirlar.RemoveAt(satirIndex);

            if (altGrup.Satirlar.Count == 0)
            {
                _sevkiyatPlaniFisi.AltGruplar.RemoveAt(altGrupIndex);
            }
            else
            {
                // Sıra no düzeltme
                SiraNoKontrolu.SiraNoDuzelt(altGrup.Satirlar, x => x.SiraNo, (x, i) => x.SiraNo = (short)i);

                // Sıra noya göre sırala
                altGrup.Satirlar = altGrup.Satirlar.OrderBy(x => x.SiraNo).ToList();
            }

            // Document discount rows depend on the line totals, so they are recalculated after any
            // deletion. Sub-group totals are recalculated when the sub-group still exists.
            AltIndirimSatirlariniHesapla();
            // altGrup is still the local reference after removal, so a count of zero here means
            // the sub-group was dropped and has no totals left to compute.
            if (altGrup.Satirlar.Count > 0)
            {
                AltGrupToplamlariniHesapla(altGrupIndex);
            }
        }

        /// <summary>
        /// Switches a row to another unit of the same unit set and takes that unit's multipliers
        /// for the row's material.
        /// </summary>
        public void BirimDegistir(int altGrupIndex, int satirIndex, int birimId)
        {
            if (altGrupIndex >= _sevkiyatPlaniFisi.AltGruplar.Count)
            {
                throw new InvalidOperationException($"Alt grup bulunamadı. İndeks: {altGrupIndex}");
            }

            var altGrup = _sevkiyatPlaniFisi.AltGruplar[altGrupIndex];

            if (satirIndex >= altGrup.Satirlar.Count)
            {
                throw new InvalidOperationException($"Satır bulunamadı. İndeks: {satirIndex}");
            }

            var satir = altGrup.Satirlar[satirIndex];
            // The firm context is looked up again from the unit of work rather than read from the
            // field.
            var firmContext = _selnotia.GetERPContext(_erpVeritabani).GetFirmContext(_firmaNo);
            var unitSetLine = firmContext.UNITSETL.IdIleBul(birimId) ?? throw new InvalidOperationException($"Birim bulunamadı. Id: {birimId}");

            // The new unit must belong to the same unit set as the row, so a unit from another set
            // is rejected even though it exists.
            if (satir.BirimSetiId != unitSetLine.UNITSETREF)
            {
                throw new InvalidOperationException($"Birim seti referansları uyuşmuyor. Satır Birim Seti Id: {satir.BirimSetiId}. Birim Id: {birimId}");
            }

            // Multipliers are specific to the material and unit. Every check throws before any
            // assignment, so a failure leaves the row unchanged.
            var birimCarpani = firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(satir.UrunId, birimId) ?? throw new InvalidOperationException($"Birim çarpanları bilgisi bulunamadı. Malzeme Id: {satir.UrunId}. Id: {birimId}");

            // Only the unit fields and the two multipliers are written. This method recalculates
            // no amounts or totals.
            satir.BirimId = unitSetLine.LOGICALREF;
            satir.Birim = unitSetLine.CODE;
            satir.Carpan1 = birimCarpani.Carpan1;
            satir.Carpan2 = birimCarpani.Carpan2;
        }

        /// <summary>
        /// Sets the rate of a discount row, then recomputes every stock row in the sub-group. The
        /// discount may belong to any preceding material, and a document sub-row's rate applies to
        /// every material in the group.
        /// </summary>
        public void OranDegistir(int altGrupIndex, int satirIndex, double oran)
        {
            if (altGrupIndex >= _sevkiyatPlaniFisi.AltGruplar.Count)
            {
                throw new InvalidOperationException($"Alt grup bulunamadı. İndeks: {altGrupIndex}");
            }

            var altGrup = _sevkiyatPlaniFisi.AltGruplar[altGrupIndex];

            if (satirIndex >= altGrup.Satirlar.Count)
            {
                throw new InvalidOperationException($"Satır bulunamadı. İndeks: {satirIndex}");
            }

            var satir = altGrup.Satirlar[satirIndex];

            if (satir.Tur != SevkiyatPlaniFisSatiriTuru.Indirim)
            {
                throw new InvalidOperationException($"Satır türü İndirim olmalıdır. İndeks: {satirIndex}");
            }

            satir.Oran = oran;

            // Each recomputation also refreshes the document sub-rows and the sub-group totals, so
            // the last one leaves everything current.
            for (int i = 0; i < altGrup.Satirlar.Count; i++)
            {
                if (altGrup.Satirlar[i].StokSatiriMi())
                {
                    StokSatiriHesapla(altGrupIndex, i);
                }
            }
        }

        /// <summary>
        /// Switches a stock row between material and promotion while keeping the ownership of the
        /// following rows consistent.
        /// </summary>
        public void SatirTuruDegistir(int altGrupIndex, int satirIndex, SevkiyatPlaniFisSatiriTuru yeniTur)
        {
            if (altGrupIndex >= _sevkiyatPlaniFisi.AltGruplar.Count)
            {
                throw new InvalidOperationException($"Alt grup bulunamadı. İndeks: {altGrupIndex}");
            }

            var altGrup = _sevkiyatPlaniFisi.AltGruplar[altGrupIndex];

            if (satirIndex >= altGrup.Satirlar.Count)
            {
                throw new InvalidOperationException($"Satır bulunamadı. İndeks: {satirIndex}");
            }

            var satir = altGrup.Satirlar[satirIndex];

            if (!satir.StokSatiriMi())
            {
                throw new InvalidOperationException($"Yalnızca malzeme ve promosyon satırlarının türleri değiştirilebilir. İndeks: {satirIndex}");
            }

            // Choosing the row's current type returns before any further check or recalculation.
            if (satir.Tur == yeniTur)
            {
                return;
            }

            if (yeniTur != SevkiyatPlaniFisSatiriTuru.Malzeme && yeniTur != SevkiyatPlaniFisSatiriTuru.Promosyon)
            {
                throw new InvalidOperationException($"Sadece malzeme veya promosyon satır türüne değiştirebilirsiniz. Yeni Satır Türü: {yeniTur}");
            }

            if (yeniTur == SevkiyatPlaniFisSatiriTuru.Promosyon)
            {
                // A row at the top of the sub-group cannot become a promotion.
                if (satirIndex == 0)
                {
                    throw new InvalidOperationException("İlk satırın türü promosyon yapılamaz");
                }

                // Promotions own no rows, so a material that has sub rows is refused.
                var altSatirlar = MalzemeAltSatirlariniAl(altGrupIndex, satirIndex);
                if (altSatirlar.Any())
                {
                    throw new InvalidOperationException($"Alt satırı bulunan malzeme, promosyon olarak değiştirilemez. Alt Grup İndeks: {altGrupIndex}. Satır İndeks: {satirIndex}");
                }
            }
            else if (yeniTur == SevkiyatPlaniFisSatiriTuru.Malzeme)
            {
                // If the next row is a discount or promotion that is not a document sub-row,
                // MalzemeAltSatirlariniAl and StokSatiriHesapla would attach it to this row
                // instead, so the change is refused. The last row, or a row followed by a material
                // or a document sub-row, may switch.
                var sonrakiSatir = satirIndex + 1 < altGrup.Satirlar.Count ? altGrup.Satirlar[satirIndex + 1] : null;
                if (sonrakiSatir != null && !sonrakiSatir.FisAltSatiri && sonrakiSatir.Tur != SevkiyatPlaniFisSatiriTuru.Malzeme)
                {
                    throw new InvalidOperationException($"Bu satırdan sonra ana malzeme ait satırlar bulunduğu için türü değiştiremezsiniz. Alt Grup İndeks: {altGrupIndex}. Satır İndeks: {satirIndex}");
                }
            }

            satir.Tur = yeniTur;
            // A promotion gets rate 100 and a material gets 0, replacing whatever rate the row
            // had.
            satir.Oran = yeniTur == SevkiyatPlaniFisSatiriTuru.Promosyon ? 100 : 0;
            StokSatiriHesapla(altGrupIndex, satirIndex);
        }

        public void PlanlamaMiktariDegistir(int altGrupIndex, int satirIndex, double planlamaMiktari)
        {
            if (altGrupIndex >= _sevkiyatPlaniFisi.AltGruplar.Count)
            {
                throw new InvalidOperationException($"Alt grup bulunamadı. İndeks: {altGrupIndex}");
            }

            var altGrup = _sevkiyatPlaniFisi.AltGruplar[altGrupIndex];

            if (satirIndex >= altGrup.Satirlar.Count)
            {
                throw new InvalidOperationException($"Satır bulunamadı. İndeks: {satirIndex}");
            }

            var satir = altGrup.Satirlar[satirIndex];

            if (!satir.StokSatiriMi())
            {
                throw new InvalidOperationException($"Satır türü 'Malzeme' veya 'Promosyon' olmalıdır. İndeks: {satirIndex}");
            }

            // StokSatiriHesapla multiplies the quantity by both the local and the foreign unit
            // price, so both amounts change together.
            satir.PlanlamaMiktari = planlamaMiktari;
            StokSatiriHesapla(altGrupIndex, satirIndex);
        }

        public void BirimFiyatDegistir(int altGrupIndex, int satirIndex, double birimFiyat)
        {
            if (altGrupIndex >= _sevkiyatPlaniFisi.AltGruplar.Count)
            {
                throw new InvalidOperationException($"Alt grup bulunamadı. İndeks: {altGrupIndex}");
            }

            var altGrup = _sevkiyatPlaniFisi.AltGruplar[altGrupIndex];

            if (satirIndex >= altGrup.Satirlar.Count)
            {
                throw new InvalidOperationException($"Satır bulunamadı. İndeks: {satirIndex}");
            }

            var satir = altGrup.Satirlar[satirIndex];

            if (!satir.StokSatiriMi())
            {
                throw new InvalidOperationException($"Satır türü 'Malzeme' veya 'Promosyon' olmalıdır. İndeks: {satirIndex}");
            }

            satir.BirimFiyat = birimFiyat;
            // The foreign price is derived from the local one: 100 at rate 20 gives 5. A rate of 0
            // gives a foreign price of 0 instead of a division by zero.
            satir.BirimFiyatDoviz = SatirDovizKuruDegeriAl(altGrupIndex, satirIndex) == 0 ? 0 : birimFiyat / SatirDovizKuruDegeriAl(altGrupIndex, satirIndex);
            StokSatiriHesapla(altGrupIndex, satirIndex);
        }

        public void BirimFiyatDovizDegistir(int altGrupIndex, int satirIndex, double birimFiyatDoviz)
        {
            if (altGrupIndex >= _sevkiyatPlaniFisi.AltGruplar.Count)
            {
                throw new InvalidOperationException($"Alt grup bulunamadı. İndeks: {altGrupIndex}");
            }

            var altGrup = _sevkiyatPlaniFisi.AltGruplar[altGrupIndex];

            if (satirIndex >= altGrup.Satirlar.Count)
            {
                throw new InvalidOperationException($"Satır bulunamadı. İndeks: {satirIndex}");
            }

            var satir = altGrup.Satirlar[satirIndex];

            if (!satir.StokSatiriMi())
            {
                throw new InvalidOperationException($"Satır türü 'Malzeme' veya 'Promosyon' olmalıdır. İndeks: {satirIndex}");
            }

            // This is the reverse direction: a foreign price of 5 at rate 20 gives a local price
            // of 100. With rate 0 the local price becomes 0.
            satir.BirimFiyat = birimFiyatDoviz * SatirDovizKuruDegeriAl(altGrupIndex, satirIndex);
            satir.BirimFiyatDoviz = birimFiyatDoviz;
            StokSatiriHesapla(altGrupIndex, satirIndex);
        }

        public void KdvOraniDegistir(int altGrupIndex, int satirIndex, double kdvOrani)
        {
            if (altGrupIndex >= _sevkiyatPlaniFisi.AltGruplar.Count)
            {
                throw new InvalidOperationException($"Alt grup bulunamadı. İndeks: {altGrupIndex}");
            }

            var altGrup = _sevkiyatPlaniFisi.AltGruplar[altGrupIndex];

            if (satirIndex >= altGrup.Satirlar.Count)
            {
                throw new InvalidOperationException($"Satır bulunamadı. İndeks: {satirIndex}");
            }

            var satir = altGrup.Satirlar[satirIndex];

            if (!satir.StokSatiriMi())
            {
                throw new InvalidOperationException($"Satır türü 'Malzeme' veya 'Promosyon' olmalıdır. İndeks: {satirIndex}");
            }

            // The value is a percentage, so 20 means 20 %. StokSatiriHesapla applies it to the net
            // amount.
            satir.KdvOrani = kdvOrani;
            StokSatiriHesapla(altGrupIndex, satirIndex);
        }

        /// <summary>
        /// Recomputes one stock row from its price, quantity and rates and from the discounts it
        /// receives. It then refreshes the document sub-rows of every sub-group and this
        /// sub-group's totals. OranDegistir and Hesapla also call it for rows they did not change.
        /// </summary>
        public void StokSatiriHesapla(int altGrupIndex, int satirIndex)
        {
            if (altGrupIndex >= _sevkiyatPlaniFisi.AltGruplar.Count)
            {
                throw new InvalidOperationException($"Alt grup bulunamadı. İndeks: {altGrupIndex}");
            }

            var altGrup = _sevkiyatPlaniFisi.AltGruplar[altGrupIndex];

            if (satirIndex >= altGrup.Satirlar.Count)
            {
                throw new InvalidOperationException($"Satır bulunamadı. İndeks: {satirIndex}");
            }

            var satir = altGrup.Satirlar[satirIndex];

            // Malzeme veya promosyon satırının tutarlarını hesapla
            satir.Tutar = satir.BirimFiyat * satir.PlanlamaMiktari;
            // Only the foreign amount is rounded to two decimals. The local amount keeps full
            // precision until the VAT step.
            satir.TutarDoviz = Math.Round(satir.BirimFiyatDoviz * satir.PlanlamaMiktari, 2);

            // Dağıtılacak indirim tutarını sıfırla
            satir.DagitilanIndirimTutari = 0;

            // Satır türü malzeme ise indirimleri dağıt
            if (satir.Tur == SevkiyatPlaniFisSatiriTuru.Malzeme)
            {
                // Discount rows after the material cascade, each one applying to what the earlier
                // ones left. With Tutar 1000 and rows at 10 and 5, the first gets 100 and the
                // second (1000 - 100) * 5 / 100 = 45, so 145 is distributed. Promotions inside the
                // run are skipped, and any other row or a document sub-row ends it. The Tutar
                // written to the discount row here is later read by AltIndirimSatirlariniHesapla.
                for (int i = satirIndex + 1; i < altGrup.Satirlar.Count; i++)
                {
                    var altSatir = altGrup.Satirlar[i];
                    if (altSatir.Tur == SevkiyatPlaniFisSatiriTuru.Promosyon)
                    {
                        continue;
                    }
                    if (altSatir.Tur != SevkiyatPlaniFisSatiriTuru.Indirim || altSatir.FisAltSatiri)
                    {
                        break;
                    }
                    altSatir.Tutar = Math.Round((satir.Tutar - satir.DagitilanIndirimTutari) * altSatir.Oran / 100, 2);
                    satir.DagitilanIndirimTutari += altSatir.Tutar;
                }

                // Every document sub-row in the sub-group then takes a cascading share of what
                // remains: at 2 %, (1000 - 145) * 2 / 100 = 17.1, for 162.1 in all. Only the
                // material's distributed total changes here; AltIndirimSatirlariniHesapla sets the
                // sub-row's own Tutar.
                foreach (var fisAltSatir in altGrup.Satirlar.Where(x => x.FisAltSatiri))
                {
                    var tutar = Math.Round((satir.Tutar - satir.DagitilanIndirimTutari) * fisAltSatir.Oran / 100, 2);

                    // Fiş alt satırından düşen indirim payını ekle
                    satir.DagitilanIndirimTutari += tutar;
                }
            }

            // For a promotion both loops are skipped, so nothing is distributed and its net equals
            // its gross.
            satir.DagitilanMaliyetTutari = satir.DagitilanIndirimTutari;

            // Net tutarı hesapla
            satir.NetTutar = satir.Tutar - satir.DagitilanMaliyetTutari;
            // Continuing the example, the net is 1000 - 162.1 = 837.9, and at a rate of 10 the
            // foreign net is 83.79. A rate of 0 gives 0.
            satir.NetTutarDoviz = SatirDovizKuruDegeriAl(altGrupIndex, satirIndex) == 0 ? 0 : Math.Round(satir.NetTutar / SatirDovizKuruDegeriAl(altGrupIndex, satirIndex), 2);

            // KDV matrahını ve KDV tutarını hesapla
            satir.KdvMatrahi = satir.NetTutar;
            // The foreign VAT base is the rounded foreign net, not the local base converted, so
            // each VAT amount is rounded on its own.
            satir.KdvMatrahiDoviz = satir.NetTutarDoviz;
            // At 20 %, a base of 837.9 gives 167.58.
            satir.KdvTutari = Math.Round(satir.KdvMatrahi * satir.KdvOrani / 100, 2);
            satir.KdvTutariDoviz = Math.Round(satir.KdvMatrahiDoviz * satir.KdvOrani / 100, 2);

            // Alt indirim satırlarını hesapla
            AltIndirimSatirlariniHesapla();

            // Alt grup toplamlarını hesapla
            AltGrupToplamlariniHesapla(altGrupIndex);
        }

        /// <summary>
        /// Recomputes the document sub-rows of all sub-groups, not only the edited one. The base is
        /// the sum of rows that are neither document sub-rows nor promotions, with discount rows
        /// subtracted, and each sub-row reduces the base for the next. For example, material 1000
        /// and discount 100 give 900; a 10 % sub-row takes 90, leaving 810, and a following 5 %
        /// sub-row takes 40.5.
        /// </summary>
        private void AltIndirimSatirlariniHesapla()
        {
            for (int altGrupIndex = 0; altGrupIndex < _sevkiyatPlaniFisi.AltGruplar.Count; altGrupIndex++)
            {
                var altGrup = _sevkiyatPlaniFisi.AltGruplar[altGrupIndex];

                // İndirim hesaplanacak toplam kalem tutarı
                double toplamKalemTutari = altGrup.Satirlar
                    .Where(x => !x.FisAltSatiri && x.Tur != SevkiyatPlaniFisSatiriTuru.Promosyon)
                    .Sum(x => x.Tutar * (x.Tur == SevkiyatPlaniFisSatiriTuru.Indirim ? -1 : 1));

                foreach (var fisAltSatir in altGrup.Satirlar.Where(x => x.FisAltSatiri))
                {
                    fisAltSatir.Tutar = Math.Round(toplamKalemTutari * fisAltSatir.Oran / 100, 2);
                    toplamKalemTutari = toplamKalemTutari - fisAltSatir.Tutar;
                }
            }
        }

        /// <summary>
        /// Rebuilds the sub-group totals only from row fields that are already computed, so the
        /// rows must be current first. The index is not checked here.
        /// </summary>
        public void AltGrupToplamlariniHesapla(int altGrupIndex)
        {
            var altGrup = _sevkiyatPlaniFisi.AltGruplar[altGrupIndex];

            // Brüt tutarı hesapla
            altGrup.BrutTutar = altGrup.Satirlar.Where(x => x.StokSatiriMi()).Sum(x => x.Tutar);
            altGrup.BrutTutarDoviz = altGrup.Satirlar.Where(x => x.StokSatiriMi()).Sum(x => x.TutarDoviz);

            // İndirim toplamını hesapla
            altGrup.ToplamIndirim = altGrup.Satirlar.Sum(x => x.DagitilanIndirimTutari) + altGrup.Satirlar.Where(x => x.Tur == SevkiyatPlaniFisSatiriTuru.Promosyon).Sum(x => x.Tutar);
            altGrup.ToplamEkIndirim = altGrup.Satirlar.Where(x => x.FisAltSatiri).Sum(x => x.Tutar);

            // Toplam indirim dovizi hesapla
            // İndirim dövizini satırın kendi kurundan çevirip topla
            altGrup.ToplamIndirimDoviz = 0;
            // Promotions add their already computed foreign amount directly. Other rows add their
            // converted distributed discount, and rows at rate 0 add nothing.
            for (int i = 0; i < altGrup.Satirlar.Count; i++)
            {
                var satir = altGrup.Satirlar[i];
                double kur = SatirDovizKuruDegeriAl(altGrupIndex, i);
                if (satir.Tur == SevkiyatPlaniFisSatiriTuru.Promosyon)
                {
                    altGrup.ToplamIndirimDoviz += satir.TutarDoviz;
                }
                else
                {
                    altGrup.ToplamIndirimDoviz += kur == 0 ? 0 : satir.DagitilanIndirimTutari / kur;
                }
            }
            altGrup.ToplamIndirimDoviz = Math.Round(altGrup.ToplamIndirimDoviz, 2);

            // KDV toplamını hesapla
            altGrup.ToplamKdv = altGrup.Satirlar.Where(x => x.Tur == SevkiyatPlaniFisSatiriTuru.Malzeme).Sum(x => x.KdvTutari);
            altGrup.ToplamKdvDoviz = altGrup.Satirlar.Where(x => x.Tur == SevkiyatPlaniFisSatiriTuru.Malzeme).Sum(x => x.KdvTutariDoviz);

            // Toplam tutarı hesapla
            altGrup.ToplamTutar = altGrup.Satirlar.Where(x => x.Tur == SevkiyatPlaniFisSatiriTuru.Malzeme).Sum(x => x.NetTutar);

            // Net tutarı hesapla
            altGrup.NetTutar = altGrup.Satirlar.Where(x => x.Tur == SevkiyatPlaniFisSatiriTuru.Malzeme).Sum(x => x.NetTutar + x.KdvTutari);
            // The net includes VAT. Like the VAT and total sums above, it counts only material
            // rows, so promotions affect the gross and discount totals but never VAT or net.
            altGrup.NetTutarDoviz = altGrup.Satirlar.Where(x => x.Tur == SevkiyatPlaniFisSatiriTuru.Malzeme).Sum(x => x.NetTutarDoviz + x.KdvTutariDoviz);
        }

        /// <summary>
        /// Recomputes every stock row of every sub-group, then each sub-group's totals. A row's
        /// calculation reads only its own fields and the rates of the rows it covers. The explicit
        /// totals call also covers sub-groups without stock rows, which StokSatiriHesapla never
        /// reaches.
        /// </summary>
        public void Hesapla()
        {
            for (int altGrupIndex = 0; altGrupIndex < _sevkiyatPlaniFisi.AltGruplar.Count; altGrupIndex++)
            {
                var altGrup = _sevkiyatPlaniFisi.AltGruplar[altGrupIndex];

                for (int satirIndex = 0; satirIndex < altGrup.Satirlar.Count; satirIndex++)
                {
                    var satir = altGrup.Satirlar[satirIndex];
                    if (satir.StokSatiriMi())
                    {
                        StokSatiriHesapla(altGrupIndex, satirIndex);
                    }
                }

                AltGrupToplamlariniHesapla(altGrupIndex);
            }
        }

        /// <summary>
        /// Returns the live instance the manager edits, so later calls keep changing what the
        /// caller already holds.
        /// </summary>
        public SOLRETOR.SELNOTIA.ApplicationCore.Models.SevkiyatPlaniFisi Get()
        {
            return _sevkiyatPlaniFisi;
        }

        /// <summary>
        /// The system parameters for this document select the component source, and an unrecognised
        /// mode fills nothing and returns an empty list. Only the recipe-based source can return
        /// pending choices.
        /// </summary>
        public async Task<List<SevkiyatPlaniFisSatiriReceteSecimIstegiDto>> BilesenleriDoldurAsync(List<SevkiyatPlaniFisSatiriSecilenReceteDto> secilenReceteler)
        {
            var sistemParametreleri = _selnotia.SistemParametreleriniAl(_sevkiyatPlaniFisi);

            switch (sistemParametreleri.BilesenKontrolTuru)
            {
                case BilesenKontrolTuru.SevkiyatBileseni:
                    return await SevkiyatBilesenleriniDoldurAsync(secilenReceteler);
                case BilesenKontrolTuru.MalzemeBileseni:
                    MalzemeBilesenleriniDoldur();
                    // Malzeme bileşenleri bilgisinde reçete seçimi listesi olmaz
                    return new List<SevkiyatPlaniFisSatiriReceteSecimIstegiDto>();
                default:
                    return new List<SevkiyatPlaniFisSatiriReceteSecimIstegiDto>();
            }
        }

        /// <summary>
        /// Rows that already have components are left alone, so repeated calls never add components
        /// twice. One query fetches the active components of all distinct materials, and each row
        /// then receives those whose parent matches its material.
        /// </summary>
        public void MalzemeBilesenleriniDoldur()
        {
            // Bileşeni olmayan ve satır türü Malzeme olan satırları filtrele
            var satirlar = _sevkiyatPlaniFisi.AltGruplar.SelectMany(x => x.Satirlar).Where(x => x.Tur == SevkiyatPlaniFisSatiriTuru.Malzeme && !x.Bilesenler.Any()).ToList();
            if (satirlar.Count == 0)
            {
                return;
            }

            var malzemeIdler = satirlar.Select(x => x.UrunId).Distinct().ToList();
            var tumBilesenler = _selnotia.MalzemeBilesenDb.Bul(_erpVeritabani, _firmaNo, new MalzemeBilesenFiltre
            {
                AnaMalzemeIdler = malzemeIdler,
                Aktif = true
            });

            foreach (var satir in satirlar)
            {
                var satirBilesenleri = tumBilesenler.Where(x => x.AnaMalzemeId == satir.UrunId);

                foreach (var bilesen in satirBilesenleri)
                {
                    // A component without a material id is stored with MalzemeId 0, and its unit
                    // is copied by code only.
                    satir.Bilesenler.Add(new SevkiyatPlaniFisSatiriBilesen
                    {
                        MalzemeId = bilesen.BilesenMalzemeId ?? 0,
                        MalzemeBilesenId = bilesen.Id,
                        MalzemeKodu = bilesen.BilesenMalzemeKodu,
                        MalzemeAciklamasi = bilesen.BilesenMalzemeAciklamasi,
                        Birim = bilesen.Birim,
                        BilesenMiktari = bilesen.BilesenMiktari
                    });
                }
            }
        }

        /// <summary>
        /// Fills components row by row from the product's recipes. A single recipe is taken
        /// directly. With several, a choice the caller sent for the same sub-group and row index is
        /// used; otherwise a selection request is returned and the row stays empty. A later call
        /// with those choices fills the rows and skips ones already filled, so rows must keep their
        /// positions between calls.
        /// </summary>
        public async Task<List<SevkiyatPlaniFisSatiriReceteSecimIstegiDto>> SevkiyatBilesenleriniDoldurAsync(List<SevkiyatPlaniFisSatiriSecilenReceteDto> secilenReceteler)
        {
            // The recipe source needs an VELNONIX client; the other component mode does not.
            if (_velnonix == null)
            {
                throw new InvalidOperationException("Bileşenler bilgileri alınamaz. VELNONIX api ayarları yapılmalıdır.");
            }

            // One control manager, built with an empty control DTO, serves every row and is used
            // here only to look up recipes.
            var sevkiyatBilesenKontrolManager = new SevkiyatBilesenKontrolManager(_selnotia, _erpVeritabani, _firmaNo, _donemNo, _velnonix, new SevkiyatBilesenKontrolDto());
            var receteSecimIstekleri = new List<SevkiyatPlaniFisSatiriReceteSecimIstegiDto>();

            for (int altGrupIndex = 0; altGrupIndex < _sevkiyatPlaniFisi.AltGruplar.Count; altGrupIndex++)
            {
                var altGrup = _sevkiyatPlaniFisi.AltGruplar[altGrupIndex];

                for (int satirIndex = 0; satirIndex < altGrup.Satirlar.Count; satirIndex++)
                {
                    var satir = altGrup.Satirlar[satirIndex];

                    // Bileşeni olmayan ve satır türü malzeme olanları al
                    if (satir.Tur != SevkiyatPlaniFisSatiriTuru.Malzeme || satir.Bilesenler.Any())
                    {
                        continue;
                    }

                    // Mamulün tüm reçetelerini alt sistemden al
                    var bilesenKontrolReceteleri = await sevkiyatBilesenKontrolManager.MamulReceteleriniBulAsync(satir.UrunId);

                    // Reçete bileşenleri yoksa devam et
                    if (bilesenKontrolReceteleri.Count == 0)
                    {
                        continue;
                    }

                    // Seçilecek reçeteyi bul
                    int? secilecekReceteId = null;
                    if (bilesenKontrolReceteleri.Count == 1)
                    {
                        // Eğer mamulün reçetesi varsa ve reçete sayısı 1 ise reçeteyi seç
                        secilecekReceteId = bilesenKontrolReceteleri.First().Id;
                    }
                    else
                    {
                        // Daha önce seçilmiş reçete var mı
                        if (secilenReceteler?.Any(x => x.AltGrupIndeks == altGrupIndex && x.SatirIndeks == satirIndex) == true)
                        {
                            // If the caller sent several choices for the same row, the first one
                            // is used.
                            secilecekReceteId = secilenReceteler.First(x => x.AltGrupIndeks == altGrupIndex && x.SatirIndeks == satirIndex).ReceteId;
                        }
                        else
                        {
                            // Satıra reçete seçenekleri ekle ve sonraki satıra geç
                            receteSecimIstekleri.Add(new SevkiyatPlaniFisSatiriReceteSecimIstegiDto
                            {
                                AltGrupIndeks = altGrupIndex,
                                SatirIndeks = satirIndex,
                                MalzemeId = satir.UrunId,
                                MalzemeKodu = satir.Kod,
                                MalzemeAciklamasi = satir.Aciklama,
                                Receteler = bilesenKontrolReceteleri
                            });
                            continue;
                        }
                    }

                    // Seçilen reçetenin bilgilerini al
                    var bilesenKontrolReceteSecilen = bilesenKontrolReceteleri.FirstOrDefault(x => x.Id == secilecekReceteId) ?? throw new InvalidOperationException($"Reçete bulunamadı. Seçilecek Reçete Id: {secilecekReceteId}. Satır İndeksi: {satirIndex}");

                    // Reçetenin bileşenlerini ekle
                    foreach (var sarf in bilesenKontrolReceteSecilen.Sarflar)
                    {
                        // A chosen id that is not among the product's recipes throws before
                        // anything is added to the row. Otherwise each consumption line of the
                        // recipe becomes a component with its unit id and quantity.
                        satir.Bilesenler.Add(new SevkiyatPlaniFisSatiriBilesen
                        {
                            MalzemeId = sarf.MalzemeId,
                            MalzemeKodu = sarf.MalzemeKodu,
                            MalzemeAciklamasi = sarf.MalzemeAciklamasi,
                            BirimId = sarf.BirimId,
                            Birim = sarf.Birim,
                            BilesenMiktari = sarf.Miktar
                        });
                    }
                }
            }

            // The rows listed here still have no components. Every other material row was either
            // filled or has no recipe at all.
            return receteSecimIstekleri;
        }
    }
}
