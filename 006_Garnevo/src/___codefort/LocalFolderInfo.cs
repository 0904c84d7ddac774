/*
 * Report entry that adds two Info-level values: the given folder name and the content length
 * formatted by FormatSize.
 */
namespace ___codefort
{
    internal class LocalFolderInfo : ReportEntryBase
    {
        public LocalFolderInfo(string localFolderName, long contentLength)
        {
            AddValue(StringDecoder.Decode("sP\\^S\u001FsPXL\u001FyPS[ZM\u001Fq^RZ"), localFolderName, LogLevel.Info);
            // A raw byte count is passed in and converted to readable text by FormatSize.
            AddValue(StringDecoder.Decode("lZQ[\u001FsPXL\u001F|PQKZQK\u001FsZQXKW"), ReportEntryBase.FormatSize(contentLength), LogLevel.Info);
        }
    }
}
