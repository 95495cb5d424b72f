/*
 * Maps a cost distribution header with state, date, code, description and total. It owns two child
 * lists, expense-slip lines in Detaylar and per-product allocations in Dagitimlar, which the
 * constructor starts empty. Nothing here keeps Tutar equal to any sum of the children.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models;

[Table("MALIYETDAGITIMFISI")]
public class MaliyetDagitimFisi
{
    [Column("ID")]
    public int Id { get; set; }

    [Column("DRM")]
    public MaliyetDagitimFisiDurum Durum { get; set; }

    [Column("TARIH")]
    public DateTime Tarih { get; set; }

    [MaxLength(50)]
    [Column("KOD")]
    public string Kod { get; set; }

    [MaxLength(150)]
    [Column("ACK")]
    public string Aciklama { get; set; }

    [Column("TUTAR")]
    public double Tutar { get; set; }

    public List<MaliyetDagitimFisiDetay> Detaylar { get; set; }
    public List<MaliyetDagitimUretimMamul> Dagitimlar { get; set; }

    public MaliyetDagitimFisi()
    {
        Kod = string.Empty;
        Aciklama = string.Empty;
        Detaylar = new List<MaliyetDagitimFisiDetay>();
        Dagitimlar = new List<MaliyetDagitimUretimMamul>();
    }
}
