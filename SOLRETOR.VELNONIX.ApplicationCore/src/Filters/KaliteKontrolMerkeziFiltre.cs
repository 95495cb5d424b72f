/*
 * Holds the selection context for quality-control entry: production, work order, machine or
 * equipment, fis number and optional result criteria. This class has no query method; it only
 * carries values and answers whether the context is a machine or an equipment one.
 */
using System;

namespace SOLRETOR.VELNONIX.ApplicationCore.Filters
{
    public class KaliteKontrolMerkeziFiltre
    {
        public int UretimId { get; set; }
        public int IsEmriId { get; set; }
        public Models.ProsesKaliteKontrolTuru? MakineEkipmanTuru { get; set; }
        public int MakineEkipmanId { get; set; }
        public int FisNo { get; set; }
        
        public string KontrolYeriAnahtari { get; set; }
        public Nullable<int> KontrolFormGrubuId { get; set; }
        public Nullable<int> MakineId { get; set; }
        public Nullable<int> EkipmanId { get; set; }
        public Nullable<int> OperatorNo { get; set; }
        public Nullable<Models.ProsesKaliteKontrolFormGirisiSonuc> Sonuc { get; set; }
        public Nullable<Models.KaliteKontrolAksiyonu> Aksiyon { get; set; }
        public string LotBilgisi { get; set; }
        /// <summary>
        /// The two string properties start as empty strings, so reading them on a fresh instance
        /// gives "" instead of null. The int properties default to 0.
        /// </summary>
        public KaliteKontrolMerkeziFiltre()
        {
            KontrolYeriAnahtari = string.Empty;
            LotBilgisi = string.Empty;
        }
        /// <summary>
        /// This property is true only when MakineEkipmanTuru is Makine or Ekipman. A null value or
        /// any other kind gives false.
        /// </summary>
        public bool MakineEkipmanBaglamiMi
        {
            get
            {
                return (MakineEkipmanTuru == Models.ProsesKaliteKontrolTuru.Makine || MakineEkipmanTuru == Models.ProsesKaliteKontrolTuru.Ekipman);
            }
        }
    }
    
}
