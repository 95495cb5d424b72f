using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.ApplicationCore.Utils
{
    /// <summary>
    /// Hesaplanmış bir MRP ağacındaki satırları belirtilen fiş türüne göre
    /// gruplar: satınalma siparişleri tedarikçiye, diğer fişler ambara göre.
    /// </summary>
    public static class MrpTedarikFisiGruplayici
    {
        /// <param name="satirlar">Fişe dönüştürülecek satırlar.</param>
        /// <param name="bilgiler">Fiş türü ve karşılama ambarı bilgileri.</param>
        public static List<MrpTedarikFisiDTO> Grupla(IEnumerable<MrpSatiriDTO> satirlar,
                                                     MrpTedarikFisiBilgileriDTO bilgiler)
        {
            if (satirlar == null)
                throw new ArgumentNullException(nameof(satirlar));
            if (bilgiler == null)
                throw new ArgumentNullException(nameof(bilgiler));

            var fiş_edilecekler = new List<MrpSatiriDTO>();
            foreach (var satır in satirlar)
            {
                // Every line is checked; a skipped line gets its reason written into Sonuc, so the
                // caller's objects are changed even though they don't appear in the result.
                var neden = AtlanmaNedeni(satır, bilgiler);
                if (string.IsNullOrEmpty(neden))
                {
                    fiş_edilecekler.Add(satır);
                }
                else
                {
                    // Fişe girmeyen satırın gerekçesi sonucuna yazılır.
                    satır.Sonuc = neden;
                }
            }

            // Purchase orders group by supplier, and one order can span several warehouses; its
            // header warehouse is picked by majority.
            if (bilgiler.Tur == MrpTedarikFisiTuru.SatinalmaSiparisi)
            {
                // Groups keep the order in which each supplier first appears, because no sorting
                // is applied here, unlike the warehouse branch.
                return fiş_edilecekler
                    .GroupBy(x => x.TedarikciId)
                    .Select(x => new MrpTedarikFisiDTO
                    {
                        Tur = bilgiler.Tur,
                        TedarikciId = x.Key,
                        AmbarNo = EnCokGecenAmbar(x),
                        Satirlar = x.ToList()
                    })
                    .ToList();
            }

            // Diğer tüm fiş türleri ambara göre gruplanır
            return fiş_edilecekler
                .GroupBy(x => x.AmbarNo)
                .OrderBy(x => x.Key)
                .Select(x => new MrpTedarikFisiDTO
                {
                    Tur = bilgiler.Tur,
                    AmbarNo = x.Key,
                    Satirlar = x.ToList()
                })
                .ToList();
        }

        /// <summary>
        /// Satır fişe DAHİL EDİLMEMELİ İSE gerekçesini verir; dahil edilmeli
        /// ise boş döner.
        ///
        /// Malzeme olmayan satırlar her fiş türünde atlanır.
        /// Ambar talebi fişlerinde karşılama ambarıyla aynı olan satırlar
        /// ATLANIR.
        /// </summary>
        static string AtlanmaNedeni(MrpSatiriDTO satir, MrpTedarikFisiBilgileriDTO bilgiler)
        {
            // Order matters: the first failing rule decides which reason the line shows.
            if (satir.Tur != SarfTuru.Malzeme)
                return "Masraf satırı için tedarik fişi oluşturulmaz.";

            // Zero and negative quantities are both skipped.
            if (satir.IslemMiktari <= 0)
                return "Miktar sıfır; fiş oluşturulmadı.";

            if (bilgiler.Tur == MrpTedarikFisiTuru.SatinalmaSiparisi)
            {
                // Supplier ids of 0 or below count as not chosen; this only matters for purchase
                // orders.
                if (satir.TedarikciId <= 0)
                    return "Tedarikçi seçilmemiş; sipariş oluşturulmadı.";
            }
            else
            {
                // Ambarı tanımsız satır atlanır.
                if (satir.AmbarNo < 0)
                    return "Satırın ambarı tanımsız; talep fişi oluşturulmadı.";

                // Only warehouse requests compare against the supplying warehouse; other
                // non-purchase slip types accept a line in any defined warehouse.
                if (bilgiler.Tur == MrpTedarikFisiTuru.AmbarTalebi &&
                    satir.AmbarNo == bilgiler.KarsilamaAmbarNo)
                {
                    return "Karşılama ambarı satırın ambarıyla aynı; ambar talebi oluşturulmadı.";
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Fiş başlığının ambarı: en çok satırın gittiği ambar.
        /// </summary>
        static short EnCokGecenAmbar(IEnumerable<MrpSatiriDTO> satirlar)
        {
            // Ties go to the lowest warehouse number; if no line has a warehouse of 0 or more, the
            // result is the default 0.
            return satirlar
                .Where(x => x.AmbarNo >= 0)
                .GroupBy(x => x.AmbarNo)
                .OrderByDescending(x => x.Count())
                .ThenBy(x => x.Key)
                .Select(x => x.Key)
                .FirstOrDefault();
        }
    }
}
