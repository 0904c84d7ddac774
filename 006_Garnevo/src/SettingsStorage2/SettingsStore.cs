/*
 * Holds a name and an array of string values on top of a license request, through plain getters
 * and setters.
 */
namespace SettingsStorage2
{
    using LicenseCredentials;
    
    internal class SettingsStore : LicenseRequest
    {
        private string name;
        private string[] values;

        public string GetName()
        {
            return this.name;
        }

        public void SetName(string value)
        {
            this.name = value;
        }

        public string[] GetValues()
        {
            return this.values;
        }

        /// <summary>
        /// Stores the caller's array itself, so later changes to that array show through GetValues.
        /// </summary>
        public void SetValues(string[] values)
        {
            this.values = values;
        }
    }
}
