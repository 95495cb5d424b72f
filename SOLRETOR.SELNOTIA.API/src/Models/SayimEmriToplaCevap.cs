/*
 * Carries an Uyarilar list of strings that starts empty.
 */
using System.Collections.Generic;

namespace SOLRETOR.SELNOTIA.API.Models
{
    public class SayimEmriToplaCevap
    {
        public List<string> Uyarilar { get; set; } = [];
    }
}
