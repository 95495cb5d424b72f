/*
 * Reports OlusanSatirSayisi, which starts at zero, with an Uyarilar list that starts empty.
 */
using System.Collections.Generic;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class ZayiatAktarSonucu
    {
        public int OlusanSatirSayisi { get; set; }
        public List<string> Uyarilar { get; set; }

        public ZayiatAktarSonucu()
        {
            Uyarilar = new List<string>();
        }
    }
}
