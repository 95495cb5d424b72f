/*
 * Flattens one kalite kontrol record into a row. It holds form and KontrolYeri key, name and
 * order, an optional ProsesKaliteKontrolTuru, and uretim, IsEmri, operasyon, machine, equipment
 * and operator references. It also carries the Sonuc and Aksiyon enums, SartliKabulNedeni and
 * OlcumCihazlari texts, and who recorded or edited it and when. The constructor starts all twelve
 * strings empty.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class KaliteKontrolKaydiSatiri
    {
        public int Id { get; set; }
        public int FormId { get; set; }
        public string FormAdi { get; set; }
        public string KontrolYeriAnahtari { get; set; }
        public string KontrolYeri { get; set; }
        public int KontrolYeriSirasi { get; set; }
        /// <summary>
        /// Tur is nullable here while Sonuc and Aksiyon are not, so a row can lack a Tur but always
        /// carries some Sonuc and Aksiyon value, 0 when unset.
        /// </summary>
        public ProsesKaliteKontrolTuru? Tur { get; set; }
        public int UretimId { get; set; }
        public int IsEmriId { get; set; }
        public int OperasyonId { get; set; }
        public int MakineId { get; set; }
        public string MakineAdi { get; set; }
        public int EkipmanId { get; set; }
        public string EkipmanAdi { get; set; }
        /// <summary>
        /// MakineEkipman is its own string beside MakineAdi and EkipmanAdi; this class does not
        /// build it from them.
        /// </summary>
        public string MakineEkipman { get; set; }
        public int OperatorNo { get; set; }
        public string OperatorAdi { get; set; }
        public string LotBilgisi { get; set; }
        public ProsesKaliteKontrolFormGirisiSonuc Sonuc { get; set; }
        public KaliteKontrolAksiyonu Aksiyon { get; set; }
        public string SartliKabulNedeni { get; set; }
        public string OlcumCihazlari { get; set; }
        public DateTime KayitTarihi { get; set; }
        public string Kaydeden { get; set; }
        /// <summary>
        /// DuzenlemeTarihi is nullable and Duzenleyen starts empty, so an unedited row shows null
        /// and empty text here, while KayitTarihi and SonIslemTarihi read DateTime.MinValue until
        /// set.
        /// </summary>
        public DateTime? DuzenlemeTarihi { get; set; }
        public string Duzenleyen { get; set; }
        public DateTime SonIslemTarihi { get; set; }

        public KaliteKontrolKaydiSatiri()
        {
            FormAdi = string.Empty;
            KontrolYeriAnahtari = string.Empty;
            KontrolYeri = string.Empty;
            MakineAdi = string.Empty;
            EkipmanAdi = string.Empty;
            MakineEkipman = string.Empty;
            OperatorAdi = string.Empty;
            LotBilgisi = string.Empty;
            Kaydeden = string.Empty;
            Duzenleyen = string.Empty;
            SartliKabulNedeni = string.Empty;
            OlcumCihazlari = string.Empty;
        }
    }
}
