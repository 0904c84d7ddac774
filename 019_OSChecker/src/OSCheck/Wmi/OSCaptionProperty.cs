/*
 * Reads the Caption of the first Win32_OperatingSystem instance through WmiPropertyBase's class
 * enumeration. A null Caption becomes a ManagementException, which the base class records as the
 * fault, so callers see IsFaulted instead of a null value.
 */
using System.Management;

namespace OSChecker.OSCheck.Wmi
{
    internal class OSCaptionProperty : WmiPropertyBase<string>
    {
        private const string OsClassName = "Win32_OperatingSystem";
        private const string CaptionPropertyName = "Caption";
        
        protected override bool useClass
        {
            get { return true; }
        }

        protected override string generateManagementPath()
        {
            return OsClassName;
        }

        protected override string getValueFromObject(ManagementObject mngmt)
        {
            PropertyData prop = mngmt.Properties[CaptionPropertyName];
            if (prop.Value == null)
                throw new ManagementException(string.Format("Property '{0}' value of class '{1}' is undefined.",
                    CaptionPropertyName,
                    OsClassName));

            return prop.Value.ToString(); ;

        }
    }
}
