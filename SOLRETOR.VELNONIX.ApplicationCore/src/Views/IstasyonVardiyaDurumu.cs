/*
 * Pairs a VardiyaSecenegi from the DTO namespace with a Giriste flag; with no constructor, both
 * hold their type defaults until set.
 */
using SOLRETOR.VELNONIX.ApplicationCore.DTO;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class IstasyonVardiyaDurumu
    {
        public VardiyaSecenegi Vardiya { get; set; }
        public bool Giriste { get; set; }
    }
}
