/*
 * Groups the firm's services by creating one MalzemeService, BirimService, BirimBarkodService,
 * OlcuBirimiService and EkAlanTablosuService in the constructor, each bound to the same
 * FirmContext. The properties have private setters, so the instances can be replaced only from
 * inside this class.
 */
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Services
{
    public class FirmServiceContext
    {
        private readonly FirmContext _firmContext;

        public MalzemeService Malzeme { get; private set; }

        public BirimService Birim { get; private set; }

        public BirimBarkodService BirimBarkod { get; private set; }

        public OlcuBirimiService OlcuBirimi { get; private set; }

        public EkAlanTablosuService EkAlanTablosu { get; private set; }

        public FirmServiceContext(FirmContext firmContext)
        {
            Check.NotNull(firmContext, nameof(firmContext));

            _firmContext = firmContext;

            Malzeme = new MalzemeService(_firmContext);
            Birim = new BirimService(_firmContext);
            BirimBarkod = new BirimBarkodService(_firmContext);
            OlcuBirimi = new OlcuBirimiService(_firmContext);
            EkAlanTablosu = new EkAlanTablosuService(_firmContext);
        }
    }
}
