using System.ComponentModel.DataAnnotations;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.ApplicationCore.DTO
{
    /// <summary>
    /// Range validation rejects any Miktar below 1.
    /// </summary>
    public class MalzemeEkleDto
    {
        public int MalzemeId { get; set; }
        // Test amaçli, normalde bu deger 1 olarak gelecektir
        [Range(1, int.MaxValue)]
        public int Miktar { get; set; }
    }
}
