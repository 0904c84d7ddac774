using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace Publisher2.Tests
{
    public class PdfCreatorTunerTests
    {
        private const string PdfCreatorKey = @"software\pdfcreator";
        private const string UninstallKey = @"software\microsoft\windows\currentversion\uninstall\{0001b4fd-9ea3-4d90-a79e-fd14ba3ab01d}";

        private readonly string m_Dir = ExeRunner.NewFolder();

        private string Reg => Path.Combine(m_Dir, "reg");

        /// <summary>Mono's file registry: an HKLM key is a folder under MONO_REGISTRY_PATH, its values are in values.xml.</summary>
        private string KeyFolder(string key) => Path.Combine(Reg, "LocalMachine", key.Replace('\\', '/'));

        private void SetValue(string key, string name, string value)
        {
            Directory.CreateDirectory(KeyFolder(key));
            File.WriteAllText(Path.Combine(KeyFolder(key), "values.xml"),
                "<values><value name=\"" + name + "\" type=\"string\">" + value + "</value></values>");
        }

        /// <summary>An uninstaller stand-in: writes its arguments to ran.txt and exits with <paramref name="exitCode"/>.</summary>
        private string Uninstaller(string path, int exitCode = 0)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            ExeRunner.Script(path, Path.Combine(m_Dir, "ran.txt"));
            File.AppendAllText(path, "exit " + exitCode + "\n");
            return path;
        }

        private string EventLog => string.Concat(Directory.GetFiles(Path.Combine(m_Dir, "ev"), "*", SearchOption.AllDirectories).Select(File.ReadAllText));

        /// <summary>Runs the tuner in the scratch folder, where Mono finds the (relative) Common Files folder.</summary>
        private int Run() => EnvExeRunner.Run(EnvExeRunner.Built("PdfCreatorTuner.exe"), "", m_Dir, new Dictionary<string, string>
        {
            ["MONO_REGISTRY_PATH"] = Reg,
            ["MONO_EVENTLOG_TYPE"] = "local:" + Path.Combine(m_Dir, "ev"),
        }).ExitCode;

        [Fact]
        public void RunsPairedUninstallerSilentlyAndDeletesKey()
        {
            Uninstaller(Path.Combine(m_Dir, "PDFCreator", "unins001.exe"));
            Uninstaller(Path.Combine(m_Dir, "PDFCreator", "unins000.exe"));
            File.WriteAllText(Path.Combine(m_Dir, "PDFCreator", "unins000.dat"), "");
            SetValue(PdfCreatorKey, "Version", "1");

            Assert.Equal(0, Run());
            Assert.Equal("ran /VERYSILENT /NORESTART", File.ReadAllText(Path.Combine(m_Dir, "ran.txt")).Trim());
            Assert.False(Directory.Exists(KeyFolder(PdfCreatorKey)));
        }

        [Fact]
        public void WithoutFolderUsesUninstallStringOrFindsNothingInstalled()
        {
            Assert.Equal(0, Run());
            Assert.Contains("supposed Pdf Creator uninstalled", EventLog);
            Assert.False(File.Exists(Path.Combine(m_Dir, "ran.txt")));

            SetValue(UninstallKey, "UninstallString", Uninstaller(Path.Combine(m_Dir, "elsewhere", "uninstall.exe")));
            SetValue(PdfCreatorKey, "Version", "1");
            Assert.Equal(0, Run());
            Assert.True(File.Exists(Path.Combine(m_Dir, "ran.txt")));
            Assert.False(Directory.Exists(KeyFolder(PdfCreatorKey)));
        }

        [Fact]
        public void FailuresExitWithTwoKeepTheKeyAndLogTheError()
        {
            SetValue(PdfCreatorKey, "Version", "1");
            var uninstaller = Uninstaller(Path.Combine(m_Dir, "PDFCreator", "unins000.exe"), 3);
            Assert.Equal(2, Run());
            Assert.Contains("Failed to found valid uninstaller", EventLog);
            Assert.False(File.Exists(Path.Combine(m_Dir, "ran.txt")));

            File.WriteAllText(Path.ChangeExtension(uninstaller, ".dat"), "");
            Assert.Equal(2, Run());
            Assert.Contains("Pdf Creator uninstaller failed with code '3'", EventLog);
            Assert.Contains("Source: Publisher2", EventLog);
            Assert.True(Directory.Exists(KeyFolder(PdfCreatorKey)));
        }
    }
}
