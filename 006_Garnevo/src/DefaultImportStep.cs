/*
 * Report entry that, when created, records the machine's total physical memory, formatted, at Info
 * level.
 */
using ___codefort;
internal class DefaultImportStep : ReportEntryBase
{
    public DefaultImportStep()
    {
        SetEntry(StringDecoder.Decode("~I^VS^]SZ\u001FOWFLV\\^S\u001FRZRPMF"), ReportEntryBase.FormatValue(ValueFormatter.Format(SystemInfo.EnvironmentInfo.TotalPhysicalMemory())), LogLevel.Info);
    }
}
