using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Xunit;

namespace Publisher2.Tests
{
    public class OSCheckerTests
    {
        /// <summary>
        /// Shows CheckResultForm for a failing result, as Main does when a check fails (no checker applies on
        /// Linux): the code's own TestOSChecker result plus a message and a link, as the real checkers add.
        /// Prints the title and the label texts once the form is shown, then closes it.
        /// </summary>
        private const string FormHost = @"
using System; using System.Linq; using System.Reflection; using System.Windows.Forms;
static class FormHost {
    static void Main(string[] args) {
        var asm = Assembly.LoadFrom(args[0]);
        Func<string, object[], object> make = (type, a) => Activator.CreateInstance(asm.GetType(type), a);
        var checker = make(""OSChecker.OSCheck.Checkers.TestOSChecker"", new object[0]);
        var result = checker.GetType().GetMethod(""CheckOS"").Invoke(checker, null);
        Action<object> add = m => result.GetType().GetMethod(""AddMessage"").Invoke(result, new[] { m });
        add(make(""OSChecker.OSCheck.Messages.RegularMessage"", new object[] { ""Please install Service Pack 3."" }));
        add(make(""OSChecker.OSCheck.Messages.MessageWithLink"", new object[] { ""Follow this link to download it."", 7, 9, ""https://example.invalid/sp3"" }));
        var form = (Form)make(""OSChecker.CheckResultForm"", new[] { result });
        form.Shown += (s, e) => {
            Console.WriteLine(form.Text + ""|"" + string.Join(""|"", form.Controls.OfType<Label>().Select(l => l.Text)));
            form.Close();
        };
        Application.Run(form);
    }
}";

        private readonly string m_Dir = ExeRunner.NewFolder();

        private static string OSChecker => EnvExeRunner.Built("OSChecker.exe");

        private string FormHostExe()
        {
            File.WriteAllText(Path.Combine(m_Dir, "host.cs"), FormHost);
            var mcs = Process.Start(new ProcessStartInfo("mcs", "-r:System.Windows.Forms.dll -out:host.exe host.cs") { WorkingDirectory = m_Dir, UseShellExecute = false });
            mcs.WaitForExit();
            Assert.Equal(0, mcs.ExitCode);
            return Path.Combine(m_Dir, "host.exe");
        }

        /// <summary>Mono's file registry: a key is a folder (under HOME for HKCU, MONO_REGISTRY_PATH else), its values are in values.xml.</summary>
        private void SetValue(string root, string key, string name, string value)
        {
            var folder = Path.Combine(root, key.Replace('\\', '/'));
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "values.xml"), "<values><value name=\"" + name + "\" type=\"string\">" + value + "</value></values>");
        }

        private Dictionary<string, string> Env(XServer x) => new Dictionary<string, string>
        {
            ["DISPLAY"] = x.Name,
            ["HOME"] = Path.Combine(m_Dir, "home"),
            ["MONO_REGISTRY_PATH"] = Path.Combine(m_Dir, "reg"),
            ["MONO_PATH"] = AppDomain.CurrentDomain.BaseDirectory, // the form host finds OSChecker's libraries there
        };

        [Fact]
        public void SystemThatNoCheckerHandlesPasses()
        {
            var run = EnvExeRunner.Run(OSChecker, "", m_Dir, new Dictionary<string, string>());
            Assert.Equal(0, run.ExitCode);
        }

        [Fact]
        public void OsSwitchShowsVersionBoxBeforeTheCheck()
        {
            using (var x = new XServer())
            {
                var run = EnvExeRunner.Run(OSChecker, "/os", m_Dir, Env(x), p =>
                {
                    var box = x.WaitForWindow("OS Detected");
                    Assert.False(p.HasExited);
                    x.Close(box);
                });
                Assert.Equal(0, run.ExitCode);
            }
        }

        [Fact]
        public void ResultFormShowsMessagesAndOpensFirstLinkInRegisteredBrowser()
        {
            var opened = Path.Combine(m_Dir, "opened.txt");
            var browser = ExeRunner.Script(Path.Combine(m_Dir, "browser.exe"), opened);
            SetValue(Path.Combine(m_Dir, "home", ".mono", "registry", "CurrentUser"),
                @"software\microsoft\windows\shell\associations\urlassociations\http\userchoice", "ProgId", "P2Browser");
            SetValue(Path.Combine(m_Dir, "reg", "ClassesRoot"), @"p2browser\shell\open\command", "", "&quot;" + browser + "&quot; -- &quot;%1&quot;");

            using (var x = new XServer())
            {
                var run = EnvExeRunner.Run(FormHostExe(), OSChecker, m_Dir, Env(x));
                Assert.Equal(0, run.ExitCode);
                Assert.Equal("Message Title|Please install Service Pack 3.|Follow|this link|to download it.",
                    run.Output.Split('\n')[0]); // Mono may add X warnings on stderr after it
            }
            for (int i = 0; i < 100 && !File.Exists(opened); i++)
                Thread.Sleep(100);
            Assert.Equal("ran https://example.invalid/sp3", File.ReadAllText(opened).Trim());
        }

        [Fact]
        public void WithoutBrowserTheFormReportsBrowsingError()
        {
            using (var x = new XServer())
            {
                var run = EnvExeRunner.Run(FormHostExe(), OSChecker, m_Dir, Env(x), p => x.Close(x.WaitForWindow("Browsing Error")));
                Assert.Equal(0, run.ExitCode);
                Assert.StartsWith("Message Title|", run.Output);
            }
        }
    }

    /// <summary>An X server of its own (Xvfb) for WinForms programs, with top-level windows found by title and closed as a window manager would.</summary>
    internal sealed class XServer : IDisposable
    {
        private readonly Process m_Xvfb;
        private readonly IntPtr m_Display;

        public string Name { get; }

        public XServer()
        {
            m_Xvfb = Process.Start(new ProcessStartInfo("Xvfb", "-displayfd 1 -nolisten tcp") { UseShellExecute = false, RedirectStandardOutput = true });
            Name = ":" + m_Xvfb.StandardOutput.ReadLine().Trim();
            m_Display = XOpenDisplay(Name);
        }

        public IntPtr WaitForWindow(string title)
        {
            for (int attempt = 0; attempt < 300; attempt++, Thread.Sleep(100))
            {
                XQueryTree(m_Display, XDefaultRootWindow(m_Display), out _, out _, out var children, out var count);
                for (int i = 0; i < count; i++)
                {
                    var window = Marshal.ReadIntPtr(children, i * IntPtr.Size);
                    if (XFetchName(m_Display, window, out var name) != 0 && name != IntPtr.Zero)
                    {
                        var found = Marshal.PtrToStringAnsi(name) == title;
                        XFree(name);
                        if (found)
                            return window;
                    }
                }
                if (children != IntPtr.Zero)
                    XFree(children);
            }
            throw new TimeoutException("No window '" + title + "' appeared.");
        }

        /// <summary>Sends WM_DELETE_WINDOW, the request a window manager sends when the user closes the window.</summary>
        public void Close(IntPtr window)
        {
            var message = new XClientMessageEvent
            {
                type = 33, // ClientMessage
                window = window,
                message_type = XInternAtom(m_Display, "WM_PROTOCOLS", false),
                format = 32,
                data0 = XInternAtom(m_Display, "WM_DELETE_WINDOW", false),
            };
            XSendEvent(m_Display, window, false, IntPtr.Zero, ref message);
            XFlush(m_Display);
        }

        public void Dispose()
        {
            XCloseDisplay(m_Display);
            m_Xvfb.Kill();
            m_Xvfb.WaitForExit();
        }

        [StructLayout(LayoutKind.Explicit, Size = 192)]
        private struct XClientMessageEvent
        {
            [FieldOffset(0)] public int type;
            [FieldOffset(32)] public IntPtr window;
            [FieldOffset(40)] public IntPtr message_type;
            [FieldOffset(48)] public int format;
            [FieldOffset(56)] public IntPtr data0;
        }

        [DllImport("libX11.so.6")] private static extern IntPtr XOpenDisplay(string name);
        [DllImport("libX11.so.6")] private static extern int XCloseDisplay(IntPtr display);
        [DllImport("libX11.so.6")] private static extern IntPtr XDefaultRootWindow(IntPtr display);
        [DllImport("libX11.so.6")] private static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);
        [DllImport("libX11.so.6")] private static extern int XFetchName(IntPtr display, IntPtr window, out IntPtr name);
        [DllImport("libX11.so.6")] private static extern int XFree(IntPtr data);
        [DllImport("libX11.so.6")] private static extern IntPtr XInternAtom(IntPtr display, string name, bool onlyIfExists);
        [DllImport("libX11.so.6")] private static extern int XSendEvent(IntPtr display, IntPtr window, bool propagate, IntPtr mask, ref XClientMessageEvent message);
        [DllImport("libX11.so.6")] private static extern int XFlush(IntPtr display);
    }
}
