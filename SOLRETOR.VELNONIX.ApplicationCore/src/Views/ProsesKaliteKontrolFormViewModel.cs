/*
 * Extends ProsesKaliteKontrolFormu with one extra short field and adds no behaviour.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class ProsesKaliteKontrolFormViewModel : ProsesKaliteKontrolFormu
    {
        //Eklenen sonuc alanı
        public short Sonuc { get; set; }

        /// <summary>
        /// Calling base() explicitly runs the same parameterless base constructor that would run
        /// anyway.
        /// </summary>
        public ProsesKaliteKontrolFormViewModel() : base()
        {

        }
    }
}
