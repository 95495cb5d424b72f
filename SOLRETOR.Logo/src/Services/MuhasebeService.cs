using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Services
{
    /// <summary>
    /// Base Logo içindeki muhasebe bilgileri ile ilgili işlemleri gerçekleştirir.
    /// </summary>
    public class MuhasebeService
    {
        private readonly PeriodContext _periodContext;

        /// <summary>
        /// <see cref="MuhasebeService"/> sınıfı için yeni bir nesne oluşturur.
        /// </summary>
        /// <param name="periodContext"><see cref="PeriodContext"/> nesnesi</param>
        public MuhasebeService(PeriodContext periodContext)
        {
            Check.NotNull(periodContext, nameof(periodContext));

            this._periodContext = periodContext;
        }

        /// <summary>
        /// Veritabanına muhasebe bilgisini kayıt eder.
        /// </summary>
        /// <param name="emfiche">Muhasebe fişi</param>
        public void Ekle(LG_FFF_PP_EMFICHE emfiche)
        {
            Check.NotNull(emfiche, nameof(emfiche));

            // The voucher header is inserted first so each line can take its LOGICALREF. A null
            // EMFLINES collection would throw after the header has already been written.
            this._periodContext.EMFICHE.Ekle(emfiche);
            foreach (var emfline in emfiche.EMFLINES)
            {
                emfline.ACCFICHEREF = emfiche.LOGICALREF;
                this._periodContext.EMFLINE.Ekle(emfline);
            }
        }
    }
}
