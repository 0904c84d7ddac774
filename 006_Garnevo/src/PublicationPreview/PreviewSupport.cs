using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Abstractions;
using System.Windows.Forms;
using System.Windows.Input;
using Garnevo.Publisher2.Framework;
using PreviewCatalog;
using SiteTypes;

namespace PublicationPreview
{
    /// <summary>
    /// The host of the preview's browser; the editor session of the previewed publication.
    /// </summary>
    internal interface IBrowserNavigationHost
    {
    }

    /// <summary>
    /// The state of the open project; some preview commands run only in Preview.
    /// </summary>
    internal enum ProjectState
    {
        None,
        Preview
    }

    /// <summary>
    /// What the program knows of the open project while it runs.
    /// </summary>
    internal class ApplicationSessionContext
    {
        public static ApplicationSessionContext Instance { get; } = new ApplicationSessionContext();

        public ProjectState State { get; set; }

        public DeveloperOptions DeveloperOptions { get; } = new DeveloperOptions();

        public ProjectSessionContext ProjectSessionContext { get; } = new ProjectSessionContext();
    }

    /// <summary>
    /// Debug settings that make a preview version available whatever the publication type.
    /// </summary>
    internal class DeveloperOptions
    {
        public bool? DebugSEOVersion { get; set; }

        public bool? DebugMobileVersion { get; set; }

        public bool? DebugFlashVersion { get; set; }

        public bool? DebugHtml5Version { get; set; }
    }

    /// <summary>
    /// The open project's folders.
    /// </summary>
    internal class ProjectSessionContext
    {
        public string OutputFolderPath { get; set; }
    }

    /// <summary>
    /// A file path that must be absolute.
    /// </summary>
    internal interface IAbsoluteFilePath
    {
        string Path { get; }
    }

    internal class AbsoluteFilePath : IAbsoluteFilePath
    {
        public AbsoluteFilePath(string path)
        {
            if (!System.IO.Path.IsPathRooted(path))
                throw new ArgumentException("The path is not absolute: " + path, "path");
            Path = path;
        }

        public string Path { get; }
    }

    /// <summary>
    /// A package to publish, made from a preview version's index file.
    /// </summary>
    internal interface IPackageAssembler
    {
        IAbsoluteFilePath IndexFile { get; }
    }

    internal class PreviewPackageAssembler : IPackageAssembler
    {
        public PreviewPackageAssembler(IAbsoluteFilePath indexFile)
        {
            IndexFile = indexFile;
        }

        public IAbsoluteFilePath IndexFile { get; }
    }

    /// <summary>
    /// Navigates to a preview page inside the project's output folder; listeners may cancel.
    /// </summary>
    internal interface IProjectPreviewController
    {
        event WebBrowserNavigatingEventHandler NavigatingTo;

        Uri NavigatedTo { get; }

        void NavigateTo(string relativePath);
    }

    internal class ProjectPreviewController : IProjectPreviewController
    {
        private readonly IDirectoryInfo outputFolder;

        public ProjectPreviewController(IDirectoryInfo outputFolder)
        {
            this.outputFolder = outputFolder;
        }

        public event WebBrowserNavigatingEventHandler NavigatingTo;

        public Uri NavigatedTo { get; private set; }

        public void NavigateTo(string relativePath)
        {
            var page = new Uri(Path.Combine(outputFolder.FullName, relativePath));
            var args = new WebBrowserNavigatingEventArgs(page, null);
            NavigatingTo?.Invoke(this, args);
            if (!args.Cancel)
                NavigatedTo = page;
        }
    }

    /// <summary>
    /// The preview versions of a publication: each is written to the output folder's subfolder
    /// named after it, and opens at its index.html.
    /// </summary>
    internal static class SiteTypePreview
    {
        public static string GetPreviewIndexFile(this SiteType version)
        {
            return Path.Combine(ApplicationSessionContext.Instance.ProjectSessionContext.OutputFolderPath, GetIndexPage(version));
        }

        public static void Preview(this SiteType version, IProjectPreviewController controller, bool hasSitemap, string siteTitle)
        {
            controller.NavigateTo(GetIndexPage(version));
        }

        /// <summary>
        /// Whether the version's preview is there to show.
        /// </summary>
        public static bool Preview(this SiteType version)
        {
            return File.Exists(version.GetPreviewIndexFile());
        }

        public static void Publish(this SiteType version, IPackageAssembler package, ICommand command)
        {
            if (command.CanExecute(package))
                command.Execute(package);
        }

        private static string GetIndexPage(SiteType version)
        {
            return Path.Combine(version.ToString(), "index.html");
        }
    }

    /// <summary>
    /// A web address the user opens in the default browser.
    /// </summary>
    internal class Link
    {
        private readonly Uri address;

        private Link(Uri address)
        {
            this.address = address;
        }

        public static Link FromURL(Uri address)
        {
            return new Link(address);
        }

        public void OpenInTheBrowser()
        {
            Process.Start(new ProcessStartInfo(address.ToString()) { UseShellExecute = true });
        }
    }

    /// <summary>
    /// The commands of the publication preview screen.
    /// </summary>
    internal static class Commands
    {
        public static readonly RoutedUICommand ViewInDefaultTyebrowser = new RoutedUICommand("View in default browser", "ViewInDefaultBrowser", typeof(Commands));
        public static readonly RoutedUICommand PublishToPubl = new RoutedUICommand("Publish to Publ", "PublishToPubl", typeof(Commands));
        public static readonly RoutedUICommand PublishToWordPress = new RoutedUICommand("Publish to WordPress", "PublishToWordPress", typeof(Commands));
        public static readonly RoutedUICommand PublishToFtp = new RoutedUICommand("Publish to FTP", "PublishToFtp", typeof(Commands));
        public static readonly RoutedUICommand PublishToHtml = new RoutedUICommand("Publish to HTML", "PublishToHtml", typeof(Commands));
        public static readonly RoutedUICommand PublishToOffline = new RoutedUICommand("Publish offline", "PublishToOffline", typeof(Commands));

        /// <summary>
        /// Publishes the previewed publication to the portal.
        /// </summary>
        public static void PublishToPubl_Executed(object sender, PreviewCatalogView target)
        {
        }
    }

    /// <summary>
    /// Names that fill the preview screen's texts.
    /// </summary>
    internal static class Attributes
    {
        public const string PublishToPublHeader = "Publ";
    }

    /// <summary>
    /// Text helpers of the preview screen: a text in the program's language (it ships one) and a
    /// text with its values filled in.
    /// </summary>
    internal static class TextFormatting
    {
        public static string Localized(this string text)
        {
            return text;
        }

        public static string Format(this string format, params object[] args)
        {
            return string.Format(CultureInfo.CurrentCulture, format, args);
        }
    }

    /// <summary>
    /// The Flash version of a publication's preview.
    /// </summary>
    internal class FlashVersionPreviewVM : CommandBindingHostBase
    {
    }
}
