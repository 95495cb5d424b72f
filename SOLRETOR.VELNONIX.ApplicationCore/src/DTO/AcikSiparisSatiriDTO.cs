/*
 * Carries one open order line with its header, customer, material, warehouse and quantity data,
 * plus the pair of multipliers, Carpan1 and Carpan2, that the quantities are expressed in.
 * AnaBirimCarpani turns that pair into one factor through AnaBirimCarpaniHesapla. BirimeCevir uses
 * the ratio of the old factor to the new one to rescale every quantity, and only then stores the
 * new pair. Kopyala copies every stored property into a new instance of this type or a subclass.
 * The constructor sets all string properties to empty, so a new line never holds null text.
 */
using System;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
    {
    public class AcikSiparisSatiriDTO
        {
        public int SiparisId { get; set; }
        public int SiparisSatiriId { get; set; }
        public string SiparisNo { get; set; }
        public string BelgeNo { get; set; }
        public DateTime SiparisTarihi { get; set; }
        public DateTime? TerminTarihi { get; set; }
        public string CariKodu { get; set; }
        public string CariUnvani { get; set; }
        public string MusteriSiparisNo { get; set; }
        public string DokumanIzlemeNo { get; set; }
        public string FisAciklamasi1 { get; set; }
        public string FisAciklamasi2 { get; set; }
        public string FisAciklamasi3 { get; set; }
        public string FisAciklamasi4 { get; set; }
        public string SatirAciklamasi { get; set; }
        public short AmbarNo { get; set; }
        public int MalzemeId { get; set; }
        public string MalzemeKodu { get; set; }
        public string MalzemeAciklamasi { get; set; }
        public string VaryantKodu { get; set; }
        public string SiparisBirimi { get; set; }
        public double SiparisMiktari { get; set; }
        public double SevkEdilenMiktar { get; set; }
        public double BekleyenMiktar { get; set; }

        public double UretilenMiktar { get; set; }

        public double RezerveMiktar { get; set; }

        public double UretilecekMiktar { get; set; }

        public double UretimMiktari { get; set; }

        public double AmbarStokMiktari { get; set; }

        public double Carpan1 { get; set; }
        public double Carpan2 { get; set; }

        /// <summary>
        /// Recomputed on each read from the current Carpan1 and Carpan2, so it changes as soon as
        /// either of them is set.
        /// </summary>
        public double AnaBirimCarpani
            {
            get
                {
                return AnaBirimCarpaniHesapla(Carpan1, Carpan2);
                }
            }

        public static double AnaBirimCarpaniHesapla(double carpan1, double carpan2)
            {
            // Written as a negated greater-than, so zero, negative values and NaN all take the
            // fallback. For example, 0 and 5 give 1, and so do NaN and 5.
            if (!(carpan1 > 0) || !(carpan2 > 0))
                {
                // Ana birimde sabit değer dönüşümü olmayabilir
                return 1;
                }

            // For example, carpan1 = 2 and carpan2 = 10 give 5. The guard above keeps the divisor
            // from being zero.
            return carpan2 / carpan1;
            }

        /// <summary>
        /// Rescales the quantities from the unit described by the current multipliers to the unit
        /// described by the arguments, then stores the arguments. Calling it twice with the same
        /// pair leaves the quantities unchanged on the second call, because the ratio is then 1.
        /// </summary>
        public virtual void BirimeCevir(double carpan1, double carpan2)
            {
            // This must run before Carpan1 and Carpan2 are overwritten, because AnaBirimCarpani
            // reads them. For example, a current pair of 1 and 12 gives 12 and a new pair of 1 and
            // 1 gives 1, so the ratio is 12 and an order quantity of 3 becomes 36. The divisor is
            // never zero, since AnaBirimCarpaniHesapla falls back to 1.
            double birimCarpaniFarki = this.AnaBirimCarpani / AnaBirimCarpaniHesapla(carpan1, carpan2);

            // SiparisMiktari, SevkEdilenMiktar and AmbarStokMiktari are converted along with the
            // other quantities.
            SiparisMiktari *= birimCarpaniFarki;
            SevkEdilenMiktar *= birimCarpaniFarki;
            AmbarStokMiktari *= birimCarpaniFarki;
            BekleyenMiktar *= birimCarpaniFarki;
            UretilenMiktar *= birimCarpaniFarki;
            RezerveMiktar *= birimCarpaniFarki;
            UretilecekMiktar *= birimCarpaniFarki;
            UretimMiktari *= birimCarpaniFarki;

            Carpan1 = carpan1; //Kullanıcı Arayüz Birim Çarpanı
            Carpan2 = carpan2;
            }

        public AcikSiparisSatiriDTO()
            {
            SiparisNo = string.Empty;
            BelgeNo = string.Empty;
            CariKodu = string.Empty;
            CariUnvani = string.Empty;
            MusteriSiparisNo = string.Empty;
            DokumanIzlemeNo = string.Empty;
            FisAciklamasi1 = string.Empty;
            FisAciklamasi2 = string.Empty;
            FisAciklamasi3 = string.Empty;
            FisAciklamasi4 = string.Empty;
            SatirAciklamasi = string.Empty;
            MalzemeKodu = string.Empty;
            MalzemeAciklamasi = string.Empty;
            VaryantKodu = string.Empty;
            SiparisBirimi = string.Empty;
            }

        /// <summary>
        /// Creates a T through its parameterless constructor and copies only the properties
        /// declared in this class. Any extra property a subclass adds keeps whatever value that
        /// subclass's constructor gives it. Strings are copied by reference, which is harmless
        /// because strings are immutable.
        /// </summary>
        public T Kopyala<T>() where T : AcikSiparisSatiriDTO, new()
            {
            T target = new T();
            target.SiparisId = this.SiparisId;
            target.SiparisSatiriId = this.SiparisSatiriId;
            target.SiparisNo = this.SiparisNo;
            target.BelgeNo = this.BelgeNo;
            target.SiparisTarihi = this.SiparisTarihi;
            target.TerminTarihi = this.TerminTarihi;
            target.CariKodu = this.CariKodu;
            target.CariUnvani = this.CariUnvani;
            target.MusteriSiparisNo = this.MusteriSiparisNo;
            target.DokumanIzlemeNo = this.DokumanIzlemeNo;
            target.FisAciklamasi1 = this.FisAciklamasi1;
            target.FisAciklamasi2 = this.FisAciklamasi2;
            target.FisAciklamasi3 = this.FisAciklamasi3;
            target.FisAciklamasi4 = this.FisAciklamasi4;
            target.SatirAciklamasi = this.SatirAciklamasi;
            target.AmbarNo = this.AmbarNo;
            target.MalzemeId = this.MalzemeId;
            target.MalzemeKodu = this.MalzemeKodu;
            target.MalzemeAciklamasi = this.MalzemeAciklamasi;
            target.VaryantKodu = this.VaryantKodu;
            target.SiparisBirimi = this.SiparisBirimi;
            target.SiparisMiktari = this.SiparisMiktari;
            target.SevkEdilenMiktar = this.SevkEdilenMiktar;
            target.BekleyenMiktar = this.BekleyenMiktar;
            target.UretilenMiktar = this.UretilenMiktar;
            target.RezerveMiktar = this.RezerveMiktar;
            target.UretilecekMiktar = this.UretilecekMiktar;
            target.UretimMiktari = this.UretimMiktari;
            target.AmbarStokMiktari = this.AmbarStokMiktari;
            target.Carpan1 = this.Carpan1;
            target.Carpan2 = this.Carpan2;
            return target;
            }
        }
    }
