/*
 * Supply slip kinds numbered from 1: purchase order 1, order request 2, warehouse request 3; 0 has
 * no member.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum MrpTedarikFisiTuru
    {
        [Display(Name = "Satınalma Siparişi")]
        SatinalmaSiparisi = 1,
        [Display(Name = "Sipariş Talep Fişi")]
        SiparisTalebi,
        [Display(Name = "Ambar Talep Fişi")]
        AmbarTalebi
    }
}
