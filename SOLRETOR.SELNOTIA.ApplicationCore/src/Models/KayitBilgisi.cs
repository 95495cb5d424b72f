/*
 * Base class that gives entities creator and modifier ids, timestamps and references, plus a
 * KayitStatusu counter that KayitBilgisiGuncelle maintains.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public abstract class KayitBilgisi
    {
        public int OlusturanId { get; set; }
        public DateTime OlusturmaTarihi { get; set; }
        public int? DegistirenId { get; set; }
        public DateTime? DegistirmeTarihi { get; set; }
        public int KayitStatusu { get; set; }

        public Kullanici Olusturan { get; set; }
        public Kullanici Degistiren { get; set; }

        public KayitBilgisi()
        {
            this.Olusturan = null;
        }

        /// <summary>
        /// An id of 0 sets OlusturanId and OlusturmaTarihi and sets KayitStatusu to 1; any other id
        /// sets DegistirenId and DegistirmeTarihi and adds 1, so one save and two edits end at 3.
        /// This class has no Id, so callers pass one in. Times use local DateTime.Now.
        /// </summary>
        public void KayitBilgisiGuncelle(int id, int kullaniciId)
        {
            if (id == 0)
            {
                this.OlusturanId = kullaniciId;
                this.OlusturmaTarihi = DateTime.Now;
                this.KayitStatusu = 1;
            }
            else
            {
                this.DegistirenId = kullaniciId;
                this.DegistirmeTarihi = DateTime.Now;
                this.KayitStatusu = this.KayitStatusu + 1;
            }
        }
    }
}
