/*
 * Maps serialized type names for the HTML settings tree.
 */
using System;
using System.ComponentModel.Design;
using System.Xml.Serialization;
using Naming;

namespace TypeNaming2
{
    internal class TypeNameMapper : TypeNameRegistry
    {
        public TypeNameMapper()
        {
        }

        protected override string GetNameForType(Type v)
        {
            // Gives no name for any type.
            return null;
        }
            
        protected override string GetTypeForName(string v)
        {
            // Only "PngImageFormatInfo" is recognised. It maps to "HtmlSettings", and any other
            // name gives null.
            switch (v)
            {
                case "PngImageFormatInfo":
                {
                        return "HtmlSettings";
                }

            }

            return null;
        }
    }
}
