/*
 * Options for a planning run: whether special shifts are used (on by default), one optional work
 * order id to leave out, and a list of special shift ids to exclude, which starts empty.
 */
using System.Collections.Generic;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    public class PlanlamaSecenekleri
    {
        public bool OzelVardiyalariKullan { get; set; } = true;

        public int? HaricTutulacakIsEmriId { get; set; }

        public List<int> HaricTutulacakOzelVardiyaIdleri { get; set; } = new List<int>();
    }
}
