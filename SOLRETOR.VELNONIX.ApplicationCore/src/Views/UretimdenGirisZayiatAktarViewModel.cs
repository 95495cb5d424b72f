/*
 * Extends UretimSarf with three double quantities and no constructor, so all three start at 0
 * after the base parameterless constructor runs.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class UretimdenGirisZayiatAktarViewModel:UretimSarf
    {
        public double UretimdenGirisSarfMiktari { get; set; }
        public double UretimdenGirisFireMiktari { get; set; }
        public double EklenecekFireMiktari { get; set; }
    }
}
