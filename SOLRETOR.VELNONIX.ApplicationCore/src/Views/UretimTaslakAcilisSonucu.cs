/*
 * Returns an UretimDTO Taslak with a MaliyetlerSorulsun flag and an Uyarilar list; the list starts
 * empty, and Taslak stays null until it is set.
 */
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using System.Collections.Generic;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class UretimTaslakAcilisSonucu
    {
        public UretimDTO Taslak { get; set; }
        public bool MaliyetlerSorulsun { get; set; }
        public List<string> Uyarilar { get; set; }

        public UretimTaslakAcilisSonucu()
        {
            Uyarilar = new List<string>();
        }
    }
}
