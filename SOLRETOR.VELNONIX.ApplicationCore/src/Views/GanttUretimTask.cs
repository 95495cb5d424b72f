/*
 * Carries one task row keyed by Id and UretimId, with dates, quantities and a SiralamaNo. The
 * DisplayName attributes from System.ComponentModel supply the column labels that property grids
 * and data-bound controls read.
 */
using System;
using System.ComponentModel;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class GanttUretimTask
    {
        public int Id { get; set; }
        public int UretimId { get; set; }
        /// <summary>
        /// ParentId is nullable, so a task can carry no parent id. StartDate and FinishDate are not
        /// nullable and read as DateTime.MinValue until set, while Termin stays null.
        /// </summary>
        [DisplayName("Üst Görev")]
        public int? ParentId { get; set; }
        [DisplayName("Açıklama")]
        public string Text { get; set; }
        [DisplayName("Başlangıç Tarihi")]
        public DateTime StartDate { get; set; }
        [DisplayName("Bitiş Tarihi")]
        public DateTime FinishDate { get; set; }
        [DisplayName("Miktar")]
        public double Miktar { get; set; }
        [DisplayName("Tamamlanan Miktar")]
        public double TamamlananMiktar { get; set; }
        [DisplayName("Termin Tarihi")]
        public DateTime? Termin { get; set; }
        [DisplayName("Sıralama No")]
        public int SiralamaNo { get; set; }

        /// <summary>
        /// Only Text needs setting here; every other member is a value type and starts at its
        /// default.
        /// </summary>
        public GanttUretimTask()
        {
            Text = string.Empty;
        }
    }
}
