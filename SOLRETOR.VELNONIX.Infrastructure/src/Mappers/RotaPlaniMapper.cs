using System.Collections.Generic;
using System.Linq;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Views;

namespace SOLRETOR.VELNONIX.Infrastructure.Mappers
{
    /// <summary>
    /// RotaPlaniSecViewModel ve ReceteRotaPlani/IsEmri arasında dönüşüm sağlayan mapper sınıfı
    /// </summary>
    public static class RotaPlaniMapper
    {
        /// <summary>
        /// RotaPlaniSecViewModel'den ReceteRotaPlani'ye dönüşüm sağlar (Recete kaydetme için)
        /// </summary>
        /// <param name="source">Kaynak RotaPlaniSecViewModel nesnesi</param>
        /// <returns>Dönüştürülmüş ReceteRotaPlani nesnesi</returns>
        public static ReceteRotaPlani RotaPlaniViewToReceteRotaPlani(RotaPlaniSecViewModel source)
        {
            // A null view yields null, and the list mapper keeps that null in place.
            if (source == null)
                return null;

            // The explicit cast drops any fractional part of a floating or decimal order value
            // toward zero. For example, 2.7 becomes 2, so two steps can end up with the same order
            // value.
            return new ReceteRotaPlani
            {
                // RotaPlani property'leri
                Id = source.Id,
                RotaId = source.RotaId,
                RotaNo = source.RotaNo,
                RotaAdi = source.RotaAdi,
                OperasyonId = source.OperasyonId,
                OperasyonNo = source.OperasyonNo,
                OperasyonAdi = source.OperasyonAdi,
                OperasyonSirasi = (int)source.OperasyonSirasi,
                IstasyonId = source.IstasyonId,
                IstasyonNo = source.IstasyonNo,
                IstasyonAdi = source.IstasyonAdi,
                TarifId = source.TarifId,

                // Navigation properties
                Rota = source.Rota,
                Operasyon = source.Operasyon,
                Istasyon = source.Istasyon,
                Tarif = source.Tarif
            };
        }

        /// <summary>
        /// RotaPlaniSecViewModel listesini ReceteRotaPlani listesine dönüştürür
        /// </summary>
        /// <param name="source">Kaynak RotaPlaniSecViewModel listesi</param>
        /// <returns>Dönüştürülmüş ReceteRotaPlani listesi</returns>
        public static List<ReceteRotaPlani> RotaPlaniViewListToReceteRotaPlaniList(IEnumerable<RotaPlaniSecViewModel> source)
        {
            // A null sequence gives null, and an empty one gives an empty list. The input order is
            // kept, and it is not re-sorted by OperasyonSirasi.
            return source?.Select(RotaPlaniViewToReceteRotaPlani).ToList();
        }

        /// <summary>
        /// RotaPlaniSecViewModel'den IsEmriDTO'ya dönüşüm sağlar (IsEmri hesaplama için)
        /// </summary>
        /// <param name="source">Kaynak RotaPlaniSecViewModel nesnesi</param>
        /// <returns>Dönüştürülmüş IsEmriDTO nesnesi</returns>
        public static IsEmriDTO RotaPlaniViewToIsEmriDto(RotaPlaniSecViewModel source)
        {
            // A null view yields null, so the list result can contain null entries.
            if (source == null)
                return null;

            // The work order DTO reuses the plan's Id and keys as they stand. It is a projection
            // for calculation, not a new record with its own identity.
            return new IsEmriDTO
            {
                // RotaPlani property'leri
                Id = source.Id,
                RotaId = source.RotaId,
                RotaNo = source.RotaNo,
                RotaAdi = source.RotaAdi,
                OperasyonId = source.OperasyonId,
                OperasyonNo = source.OperasyonNo,
                OperasyonAdi = source.OperasyonAdi,
                OperasyonSirasi = (int)source.OperasyonSirasi,
                IstasyonId = source.IstasyonId,
                IstasyonNo = source.IstasyonNo,
                IstasyonAdi = source.IstasyonAdi,
                TarifId = source.TarifId,

                // Navigation properties
                Rota = source.Rota,
                Operasyon = source.Operasyon,
                Istasyon = source.Istasyon,
                Tarif = source.Tarif,

                // IsEmri özel property'leri
                RotaSurecTuruAciklamasi = source.SurecTur.ToDisplayString()
            };
        }

        /// <summary>
        /// RotaPlaniSecViewModel listesini IsEmriDTO listesine dönüştürür
        /// </summary>
        /// <param name="source">Kaynak RotaPlaniSecViewModel listesi</param>
        /// <returns>Dönüştürülmüş IsEmriDTO listesi</returns>
        public static List<IsEmriDTO> RotaPlaniViewListToIsEmriDtoList(IEnumerable<RotaPlaniSecViewModel> source)
        {
            // A null input gives null. Order follows the input, and no sorting by operation order
            // is done here.
            return source?.Select(RotaPlaniViewToIsEmriDto).ToList();
        }
    }
}
