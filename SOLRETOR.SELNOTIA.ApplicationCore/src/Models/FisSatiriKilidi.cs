/*
 * Links one MalCikisFisSatiriId to a FisTaslagi through FisTaslagiId, tagged with a
 * FisTaslagiTuru; the FisTaslagi reference starts null.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class FisSatiriKilidi
    {
        public int Id { get; set; }
        public int FisTaslagiId { get; set; }
        public FisTaslagiTuru Tur { get; set; }
        public int MalCikisFisSatiriId { get; set; }

        public FisTaslagi FisTaslagi { get; set; }

        public FisSatiriKilidi()
        {
            this.FisTaslagi = null;
        }
    }
}
