/*
 * Shared file-name extension constants, each including its leading dot.
 */
namespace ExportFormats
{
    internal static class FileExtensions
    {
        public const string PDF = ".pdf";
        public const string CSV = ".csv";
        public const string TocExtension = ".p2toc";
    }
}
