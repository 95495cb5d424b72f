/*
 * Material reference, optional date bounds and optional account reference that
 * MalzemeEkstreRaporuProvider uses to build and trim its stock statement.
 */
using SOLRETOR.Logo.Models;
using System;

namespace SOLRETOR.Logo.Reports.MalzemeEkstreRaporu
{
    public class MalzemeEkstreRaporuFilter
    {
        public int MalzemeId { get; set; }
        public DateTime? TarihIlk { get; set; }
        public DateTime? TarihSon { get; set; }
        public int? CariId { get; set; }
    }
}
