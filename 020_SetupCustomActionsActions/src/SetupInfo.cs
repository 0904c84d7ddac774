using System;

namespace SetupCustomActions
{
    /// <summary>
    /// What the installer tells its actions about the product being installed.
    /// </summary>
    public class SetupInfo
    {
        public Version CurrentVersion { get; set; }
        public string CurrentEdition { get; set; }
        public string ProductName { get; set; }
        public string NewCompanyName { get; set; }
    }
}
