/*
 * Groups a production id, a product line id, Adet, IcerikMiktari, three texts and
 * SonKullanmaTarihi. The constructor sets the three strings to empty, while the numbers start at 0
 * and the date at DateTime.MinValue.
 */
using System;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    public class UretimGerceklesmeSeriLotOlusturParametreler
    {
        public int UretimId { get; set; }
        public int UretimMamulId { get; set; }
        public int Adet { get; set; }
        public double IcerikMiktari { get; set; }
        public string BaslangicNo { get; set; }
        public string Aciklama { get; set; }
        public string GrupLotNo { get; set; }
        public DateTime SonKullanmaTarihi { get; set; }

        public UretimGerceklesmeSeriLotOlusturParametreler()
        {
            BaslangicNo = string.Empty;
            Aciklama = string.Empty;
            GrupLotNo = string.Empty;
        }
    }
}
