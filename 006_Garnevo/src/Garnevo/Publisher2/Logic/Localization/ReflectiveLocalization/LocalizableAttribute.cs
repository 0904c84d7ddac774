/*
 * Attribute that can be applied once to a class or struct and is inherited by derived types.
 */
using System;

namespace Garnevo.Publisher2.Logic.Localization.ReflectiveLocalization
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, AllowMultiple = false, Inherited = true)]
    internal class LocalizableAttribute : Attribute
    {
    }
}
