namespace Garnevo.Publisher2.ViewModels.Main.StartPage
{
    /// <summary>
    /// Thrown by the trial check of QuickStartItemVM when a trial book has more pages than the trial
    /// allows.
    /// </summary>
    internal class TrialCrackedException : System.ApplicationException, ___codefort.IExceptionType
    {
        public string Type
        {
            get { return ___codefort.StringDecoder.qfy(GetType().Name); }
        }
    }
}
