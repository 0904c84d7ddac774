namespace Garnevo.Publisher2.Publ.Client.Lang
{
    /// <summary>
    /// The texts the portal client puts into its error messages.
    /// </summary>
    public static class Str
    {
        public static string Input006 { get { return "Invalid input"; } }

        public static string Error060 { get { return "The portal reported an error"; } }
    }
}
