/*
 * Int16 yes/no enum: Hayir is 0 and Evet is 1.
 */
using System;
using System.Reflection.Metadata.Ecma335;

namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    public enum OperasyonFason : Int16
    {
        Hayir = 0x00,
        Evet = 0x01
    }
}
