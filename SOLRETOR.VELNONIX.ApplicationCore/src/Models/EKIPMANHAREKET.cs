/*
 * Maps the EKIPMANHAREKET table. For each of route, operation, station, machine and equipment, a
 * row stores an ID, a number or code, and required text. It also stores URTREF-style references, a
 * MakineDurum ISLEM value, a TARIH time, four SURE integers, and the DEVIRHIZI and URETIMCARPANI
 * doubles that EKIPMAN and MAKINE also carry.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("EKIPMANHAREKET")]
    public class EKIPMANHAREKET
    {
        [Column("ID")]
        public int ID { get; set; }
        [Column("URTREF")]
        public int URTREF { get; set; }
        [Column("URTROYREF")]
        public int URTROYREF { get; set; }
        [Column("URTROYMAKINEREF")]
        public int URTROYMAKINEREF { get; set; }
        [Column("ROTAID")]
        public int ROTAID { get; set; }
        [Column("ROTANO")]
        public int ROTANO { get; set; }
        /// <summary>
        /// Every Required string here fails annotation validation when it is null, empty or
        /// whitespace-only. So each row must carry text for ROTA, OPRS, IST, the machine and the
        /// equipment.
        /// </summary>
        [Column("ROTA"), Required, MaxLength(200)]
        public string ROTA { get; set; }
        [Column("OPRSID")]
        public int OPRSID { get; set; }
        [Column("OPRSNO")]
        public int OPRSNO { get; set; }
        [Column("OPRS"), Required, MaxLength(200)]
        public string OPRS { get; set; }
        [Column("OPRSSIRA")]
        public int OPRSSIRA { get; set; }
        [Column("ISTID")]
        public int ISTID { get; set; }
        [Column("ISTNO")]
        public int ISTNO { get; set; }
        [Column("IST"), Required, MaxLength(200)]
        public string IST { get; set; }
        [Column("MAKINEID")]
        public int MAKINEID { get; set; }
        [Column("MAKINEKOD"), Required, MaxLength(100)]
        public string MAKINEKOD { get; set; }
        [Column("MAKINEACK"), Required, MaxLength(300)]
        public string MAKINEACK { get; set; }
        [Column("EKIPMANID")]
        public int EKIPMANID { get; set; }
        
        [Column("EKIPMANKOD"), Required, MaxLength(100)]
        public string EKIPMANKOD { get; set; }
        
        [Column("EKIPMANACK"), Required, MaxLength(300)]
        public string EKIPMANACK { get; set; }
        
        /// <summary>
        /// ISLEM is stored through the MakineDurum enum type, so the column holds that enum's
        /// numeric values.
        /// </summary>
        [Column("ISLEM")]
        public MakineDurum ISLEM { get; set; }
        
        /// <summary>
        /// TARIH is not nullable, so a row built without setting it holds DateTime.MinValue.
        /// </summary>
        [Column("TARIH")]
        public DateTime TARIH { get; set; }
        
        /// <summary>
        /// The four SURE columns are separate integers, and the annotations put no range on any of
        /// them.
        /// </summary>
        [Column("SUREGUN")]
        public int SUREGUN { get; set; }
        
        [Column("SURESAAT")]
        public int SURESAAT { get; set; }
        
        [Column("SUREDAKIKA")]
        public int SUREDAKIKA { get; set; }
        
        [Column("SURESANIYE")]
        public int SURESANIYE { get; set; }
        
        [Column("DEVIRHIZI")]
        public double DEVIRHIZI { get; set; }
        
        [Column("URETIMCARPANI")]
        public double URETIMCARPANI { get; set; }
    }
}
