/*
 * Marker attribute, allowed only on fields, with no properties or logic.
 */
using System;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class VarsayilanAcikAttribute : Attribute
    {
        public VarsayilanAcikAttribute()
        {

        }
    }
}
