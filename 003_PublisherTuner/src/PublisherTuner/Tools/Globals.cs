/*
 * Reads the product name, version and company name from the executing assembly's metadata on first
 * access, and returns the cached value afterwards.
 */
namespace PublisherTuner.Tools
{
    using System;
    using System.Reflection;

    static class Globals
    {
        private static string _ProductName;

        public static string ProductName
        {
            get
            {
                if (_ProductName == null)
                {
                    var attr = Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyProductAttribute)) as AssemblyProductAttribute;
                    // A missing attribute throws on every access, because nothing is cached until
                    // a value is found.
                    if (attr == null)
                        throw new Exception("Assembly product name is not set!");
                    _ProductName = attr.Product;
                }
                return _ProductName;
            }
        }

        private static Version _ProductVersion;
        public static Version ProductVersion
        {
            get
            {
                if (_ProductVersion == null)
                {
                    var ver = Assembly.GetExecutingAssembly().GetName().Version;
                    _ProductVersion = new Version(ver.Major, ver.Minor, ver.Build);
                }
                return _ProductVersion;
            }
        }

        private static String _CompanyName;

        public static String CompanyName
        {
            get
            {
                if (_CompanyName == null)
                {
                    var attr = Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyCompanyAttribute)) as AssemblyCompanyAttribute;
                    // As for the product name, a missing company attribute throws on each access
                    // and is never cached.
                    if (attr == null)
                        throw new Exception("Assembly company name is not set!");
                    _CompanyName = attr.Company;
                }
                return _CompanyName;
            }
        }
    }
}
