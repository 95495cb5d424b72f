/*
 * Int-backed kinds numbered in bands, e.g. Short 11, Int 12 and List 30.
 */
using System;
using System.Collections.Generic;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Views;

public enum ParametreTuru : int
{
    String = 0,
    Bool = 1,

    Short = 11,
    Int = 12,
    Double = 20,

    List = 30,
}
