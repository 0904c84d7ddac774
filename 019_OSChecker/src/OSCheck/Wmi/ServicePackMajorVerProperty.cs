/*
 * Reads ServicePackMajorVersion from the first Win32_OperatingSystem instance through
 * WmiPropertyBase and converts it to UInt32. A null value becomes a ManagementException that the
 * base stores as the fault. Value then reads 0, so callers test IsFaulted before trusting it.
 */
using System;
using System.Management;

namespace OSChecker.OSCheck.Wmi
{
    public class ServicePackMajorVerProperty : WmiPropertyBase<UInt32>
    {
        private const string OsClassName = "Win32_OperatingSystem";
        private const string ServicePackMajorVerPropertName = "ServicePackMajorVersion";

        protected override bool useClass
        {
            get { return true; }
        }

        protected override string generateManagementPath()
        {
            return OsClassName;
        }

        protected override UInt32 getValueFromObject(ManagementObject mngmt)
        {
            PropertyData prop = mngmt.Properties[ServicePackMajorVerPropertName];
            if (prop.Value == null)
                throw new ManagementException(string.Format("Property '{0}' value of class '{1}' is undefined.", 
                    ServicePackMajorVerPropertName, 
                    OsClassName));

            return Convert.ToUInt32(prop.Value);

        }

    }
}
