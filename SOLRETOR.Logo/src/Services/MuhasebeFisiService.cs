/*
 * Saves an accounting slip header and its lines through the period context. The header is added
 * first, then each line is linked to it and added in the order the slip lists them.
 */
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Services
{
    public class MuhasebeFisiService
    {
        private readonly PeriodContext _periodContext;

        public MuhasebeFisiService(PeriodContext periodContext)
        {
            Check.NotNull(periodContext, nameof(periodContext));

            _periodContext = periodContext;
        }

        public void Ekle(LG_FFF_PP_EMFICHE emfiche)
        {
            Check.NotNull(emfiche, nameof(emfiche));

            _periodContext.EMFICHE.Ekle(emfiche);

            foreach (LG_FFF_PP_EMFLINE emflin in emfiche.EMFLINES)
            {
                // The line reads the header's LOGICALREF after the header's Ekle call, so the
                // header must be added before any line that references it.
                emflin.ACCFICHEREF = emfiche.LOGICALREF;

                _periodContext.EMFLINE.Ekle(emflin);
            }
        }
    }
}
