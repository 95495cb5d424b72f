/*
 * One Deger of up to 500 characters attached to a KaliteKontrolFormAlani through
 * KaliteKontrolFormAlaniId; Deger starts empty, which its Required attribute rejects.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class KaliteKontrolFormAlanSecenegi
    {
        public int Id { get; set; }
        public int KaliteKontrolFormAlaniId { get; set; }
        [Required, MaxLength(500)] public string Deger { get; set; }

        public KaliteKontrolFormAlani KaliteKontrolFormAlani { get; set; }

        public KaliteKontrolFormAlanSecenegi()
        {
            this.Deger = string.Empty;
            this.KaliteKontrolFormAlani = null;
        }
    }
}
