using System;

namespace Garnevo.Publisher2
{
    /// <summary>
    /// The running application as a whole: whether it is closing, so that work such as
    /// FolderInitialization.FolderCreator starts no more. The shell window sets it when the user
    /// confirms closing.
    /// </summary>
    internal class ApplicationShell
    {
        public static readonly Lazy<ApplicationShell> Instance = new Lazy<ApplicationShell>(() => new ApplicationShell());

        public bool IsApplicationClosing { get; set; }
    }
}
