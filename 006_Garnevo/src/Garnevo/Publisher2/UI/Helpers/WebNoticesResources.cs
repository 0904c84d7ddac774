using System.Collections.Generic;
using System.Text;

namespace Garnevo.Publisher2.UI.Helpers
{
    /// <summary>
    /// The resources of the downloaded web notices (pictures, icons, texts) by name. There are none
    /// until the notices' downloader hands a set over; the helpers then fill their controls.
    /// </summary>
    public class WebNoticesResources
    {
        private static WebNoticesResources current;
        private readonly IDictionary<string, byte[]> resources;

        public WebNoticesResources(IDictionary<string, byte[]> resources)
        {
            this.resources = resources;
        }

        public static WebNoticesResources GetWebNoticesResources()
        {
            return current;
        }

        public static void SetWebNoticesResources(WebNoticesResources resources)
        {
            current = resources;
        }

        public byte[] Get(string name)
        {
            byte[] data;
            return resources.TryGetValue(name, out data) ? data : null;
        }

        /// <summary>
        /// A text resource of the current set, or null.
        /// </summary>
        public static string GetString(string name)
        {
            byte[] data = current == null ? null : current.Get(name);
            return data == null ? null : Encoding.UTF8.GetString(data);
        }
    }
}
