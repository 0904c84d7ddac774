using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace LocalizationViewModels
{
    /// <summary>
    /// The cultures the program's texts come in: English, its own, and each translation installed
    /// beside the program (a folder named after the culture that holds the program's resources).
    /// </summary>
    internal class LocaleCatalog : IEnumerable<CultureInfo>
    {
        private readonly List<CultureInfo> cultures = new List<CultureInfo> { CultureInfo.GetCultureInfo("en") };

        public LocaleCatalog()
        {
            string program = typeof(LocaleCatalog).Assembly.Location;
            string folder = Path.GetDirectoryName(program);
            string resources = Path.GetFileNameWithoutExtension(program) + ".resources.dll";
            foreach (string name in Directory.GetDirectories(folder).Select(Path.GetFileName))
            {
                if (!File.Exists(Path.Combine(folder, name, resources))) continue;
                try
                {
                    cultures.Add(CultureInfo.GetCultureInfo(name));
                }
                catch (CultureNotFoundException)
                {
                }
            }
        }

        /// <summary>
        /// The catalog's cultures for a culture name: the one of that name, then that of its
        /// language (de for de-DE).
        /// </summary>
        public IEnumerable<CultureInfo> FindByName(string name)
        {
            if (string.IsNullOrEmpty(name)) return Enumerable.Empty<CultureInfo>();
            return cultures.Where(culture => culture.Name == name)
                .Concat(cultures.Where(culture => name.StartsWith(culture.Name + "-")));
        }

        public IEnumerator<CultureInfo> GetEnumerator()
        {
            return cultures.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
