/*
 * Describes one coil in a layout: its SiraNo, its strips in Seritler and its width totals, with
 * centimetre views of four of those totals.
 */
using System.Collections.Generic;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
    {
    public class DilimlemeBobinDTO
        {
        public int SiraNo { get; set; }
        public List<DilimlemeSeritDTO> Seritler { get; set; }

        /// <summary>
        /// SeritSayisi is set on its own and is not derived from Seritler.
        /// </summary>
        public int SeritSayisi { get; set; }
        public double MamulEniToplami { get; set; }
        public double BicakPayiToplami { get; set; }
        public double KenarFire { get; set; }
        public double KalanEn { get; set; }
        public double Randiman { get; set; }

        /// <summary>
        /// Each Cm property is the stored value times 100 and is recomputed on each read. For
        /// example, 0.25 gives 25, so the stored totals are in metres.
        /// </summary>
        public double MamulEniToplamiCm { get { return this.MamulEniToplami * 100.0; } }
        public double BicakPayiToplamiCm { get { return this.BicakPayiToplami * 100.0; } }
        public double KenarFireCm { get { return this.KenarFire * 100.0; } }
        public double KalanEnCm { get { return this.KalanEn * 100.0; } }

        public string DizilimAciklamasi { get; set; }

        public DilimlemeBobinDTO()
            {
            Seritler = new List<DilimlemeSeritDTO>();
            DizilimAciklamasi = string.Empty;
            }
        }
    }
