using System.Collections.Generic;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    /// <summary>
    /// Groups what the exit control form needs.
    /// </summary>
    public class CikisKontrolFormGirisiSablon
    {
        /// <summary>
        /// SOLRETORProje, Uretim and Giris start as null. Only the lists are created empty.
        /// </summary>
        public SOLRETORProje SOLRETORProje { get; set; }
        public Uretim Uretim { get; set; }
        public CikisKontrolFormGirisi Giris { get; set; }
        public List<CikisKontrolFormGirisiSevk> Sevkler { get; set; }
        public List<TanimliPaketV2> Paketler { get; set; }

        public CikisKontrolFormGirisiSablon()
        {
            Sevkler = new List<CikisKontrolFormGirisiSevk>();
            Paketler = new List<TanimliPaketV2>();
        }
    }
}
