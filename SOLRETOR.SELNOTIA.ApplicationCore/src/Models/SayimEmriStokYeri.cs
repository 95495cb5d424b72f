/*
 * Joins one SayimEmri to one SELNOTIAStokYeri by their ids. The constructor leaves both references
 * null behind null!, so they hold null until they are assigned.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class SayimEmriStokYeri
    {
        public int Id { get; set; }
        public int SayimEmriId { get; set; }
        public int SELNOTIAStokYeriId { get; set; }
        public SayimEmri SayimEmri { get; set; }
        public StokYeri SELNOTIAStokYeri { get; set; }

        public SayimEmriStokYeri()
        {
            SayimEmri = null!;
            SELNOTIAStokYeri = null!;
        }
    }
}
