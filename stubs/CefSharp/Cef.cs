// Stand-in for CefSharp's global entry points (Cef, CefSettings, DependencyChecker and the cookie
// store; the library is not served by any registry): settings are kept, cookies are held in memory.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CefSharp
{
    public class CefSettings
    {
        public CefSettings() { CefCommandLineArgs = new Dictionary<string, string>(); }
        public string LogFile { get; set; }
        public LogSeverity LogSeverity { get; set; }
        public string Locale { get; set; }
        public int RemoteDebuggingPort { get; set; }
        public IDictionary<string, string> CefCommandLineArgs { get; private set; }
    }

    public class Cookie
    {
        public string Domain { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
        public DateTime? Expires { get; set; }
    }

    public interface ICookieManager
    {
        Task<bool> SetCookieAsync(string url, Cookie cookie);
    }

    /// <summary>Keeps the cookies set for each url, a later cookie of the same name replacing the earlier.</summary>
    internal class CookieManager : ICookieManager
    {
        internal readonly Dictionary<string, Dictionary<string, Cookie>> Cookies = new Dictionary<string, Dictionary<string, Cookie>>();

        public Task<bool> SetCookieAsync(string url, Cookie cookie)
        {
            lock (Cookies)
            {
                Dictionary<string, Cookie> byName;
                if (!Cookies.TryGetValue(url, out byName))
                    Cookies[url] = byName = new Dictionary<string, Cookie>();
                byName[cookie.Name] = cookie;
            }
            return Task.FromResult(true);
        }
    }

    public static class Cef
    {
        private static readonly CookieManager cookieManager = new CookieManager();

        public static bool IsInitialized { get; private set; }

        public static CefSettings Settings { get; private set; }

        /// <summary>Keeps the settings; there are no native libraries to start.</summary>
        public static bool Initialize(CefSettings settings)
        {
            Settings = settings;
            IsInitialized = true;
            return true;
        }

        public static void Shutdown()
        {
            IsInitialized = false;
        }

        public static ICookieManager GetGlobalCookieManager()
        {
            return cookieManager;
        }
    }

    public static class DependencyChecker
    {
        /// <summary>The stand-in needs none of the native browser files, so nothing can be missing.</summary>
        public static void AssertAllDependenciesPresent(string locale, string localesDirPath, string resourcesDirPath, bool packLoadingDisabled, string browserSubProcessPath)
        {
        }
    }
}
