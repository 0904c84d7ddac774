/*
 * Report entry with three Info-level properties: the version, the edition and a status text chosen
 * by the converter count.
 */
namespace ___codefort
{
    internal class VersionInfo : ReportEntryBase
    {
        #region Constructors
        public VersionInfo(string version, string edition, int convertorsCount)
        {
            AddProperty(StringDecoder.Decode(""), version, LogLevel.Info);
            AddProperty(StringDecoder.Decode("oMPUZ\\K\u001FZ[VKVPQ"), edition, LogLevel.Info);
            // A count of exactly zero selects the first decoded text. Any other value, negative
            // ones included, selects the second.
            AddProperty(StringDecoder.Decode(""), convertorsCount == 0 ? StringDecoder.Decode("") : StringDecoder.Decode(""), LogLevel.Info);
        }
        #endregion
    }
}
