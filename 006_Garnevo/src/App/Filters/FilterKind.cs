/*
 * Flags enum in which None is zero and All is 3, setting both low bits.
 */
using System;

namespace App.Filters
{
[System.FlagsAttribute]
public enum FilterKind
{
None = 0,
All = 3
}
}
