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
        /// The text in the program's language; the program ships its texts in one language, so
        /// the text comes back as given.
        /// </summary>
        public static string Translate(string text)
        {
            return text;
        }

        public static string TranslateMessage(string text)
        {
            return Translate(text);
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
    /// The messages that are translated before they are shown.
    /// </summary>
    internal static class TranslateValues
    {
        public const string MSG_EnterEmailSubject = "Please enter the e-mail's subject.";
        public const string MSG_EnterEmailBody = "Please enter the e-mail's message.";
        public const string MSG_VerifyEmailAddress = "Please check the e-mail address.";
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
