using SOLRETOR.Logo.Models;
using System;
using System.Linq;

namespace SOLRETOR.Logo.Services
{
    /// <summary>
    /// Base Logo içindeki malzeme kartlarını ile ilgili işlemleri gerçekleştirir.
    /// </summary>
    public class ItemService
    {
        private readonly FirmContext _firmContext;

        /// <summary>
        /// <see cref="ItemService"/> sınıfı için yeni bir nesne oluşturur.
        /// </summary>
        /// <param name="firmContext"><see cref="FirmContext"/> nesnesi</param>
        public ItemService(FirmContext firmContext)
        {
            Check.NotNull(firmContext, nameof(firmContext));

            this._firmContext = firmContext;
        }

        /// <summary>
        /// Malzeme alt birimi ve birimin alt birim karşılığını bulur.
        /// </summary>
        /// <param name="malzemeId">Malzeme Referans Kodu</param>
        /// <param name="birimId">Birim Referans Kodu</param>
        /// <returns>Bir çift. Birincisi alt birim, ikincisi ise alt birimin birim karşılığı</returns>
        public Tuple<double, double> MalzemeBirimCarpaniBul(int malzemeId, int birimId)
        {
            Check.Reference(malzemeId, nameof(malzemeId));
            Check.Reference(birimId, nameof(birimId));

            // An item-specific conversion row takes precedence over the unit set line, so
            // item-level overrides win over the generic unit definition.
            var itmunita = this._firmContext.ITMUNITA
                .MalzemeIdIleBul(malzemeId)
                .FirstOrDefault(x => x.UNITLINEREF == birimId);
            if (itmunita != null)
            {
                return Tuple.Create(itmunita.CONVFACT1, itmunita.CONVFACT2);
            }

            var unitsetl = this._firmContext.UNITSETL
                .IdIleBul(birimId);
            if (unitsetl != null)
            {
                return Tuple.Create(unitsetl.CONVFACT1, unitsetl.CONVFACT2);
            }

            // With neither an item row nor a unit set line, the conversion is treated as 1:1, so
            // callers always get a usable pair and never null.
            return Tuple.Create(1d, 1d);
        }
    }
}
