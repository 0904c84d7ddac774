using System;
using System.Configuration;
using System.Text.RegularExpressions;
using Garnevo.Publisher2.PC.Resources.Translations;

namespace Garnevo.Publisher2.PC.Config
{
    /// <summary>
    /// The program's settings and translated texts as the sharing dialogs read them.
    /// </summary>
    internal static class Global
    {
        private static readonly GlobalConfig config = new GlobalConfig();

        public static GlobalConfig Config
        {
            get { return config; }
        }

        /// <summary>
        /// The text stored under the key in the program's string resources; the key itself when
        /// none is.
        /// </summary>
        public static string Translate(string key)
        {
            return global::Publisher2.Resources.Properties.Resources.ResourceManager.GetString(key) ?? key;
        }

        public static string TranslateMessage(string key)
        {
            return Translate(key);
        }

        public static string GetInvalidEmailMessage()
        {
            return TranslateMessage(TranslateValues.MSG_VerifyEmailAddress);
        }
    }

    /// <summary>
    /// Settings from the application configuration's appSettings.
    /// </summary>
    internal class GlobalConfig
    {
        /// <summary>
        /// True when an e-mail sent from the export must name its sender (appSettings
        /// "ExportRequireEmailSenderAddress").
        /// </summary>
        public bool ExportRequireEmailSenderAddress
        {
            get { return string.Equals(ConfigurationManager.AppSettings["ExportRequireEmailSenderAddress"], bool.TrueString, StringComparison.OrdinalIgnoreCase); }
        }
    }
}

namespace Garnevo.Publisher2.PC.Resources.Translations
{
    /// <summary>
    /// Keys of the translated messages.
    /// </summary>
    internal static class TranslateValues
    {
        public const string MSG_EnterEmailSubject = "MSG_EnterEmailSubject";
        public const string MSG_EnterEmailBody = "MSG_EnterEmailBody";
        public const string MSG_VerifyEmailAddress = "MSG_VerifyEmailAddress";
    }
}

namespace ReaderSelection
{
    /// <summary>
    /// Base of the lists a sharing dialog picks readers from (ShareLinkModelBase.Readers).
    /// </summary>
    internal abstract class ReaderSelectorBase
    {
    }
}

namespace ShareLinks
{
    internal static class RegexExtensions
    {
        /// <summary>
        /// True when the text matches the pattern; a null text throws, as Regex.IsMatch does.
        /// </summary>
        public static bool Compare(this Regex regex, string input)
        {
            return regex.IsMatch(input);
        }
    }
}
