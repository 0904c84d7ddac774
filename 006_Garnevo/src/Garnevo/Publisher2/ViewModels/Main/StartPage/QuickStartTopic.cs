namespace Garnevo.Publisher2.ViewModels.Main.StartPage
{
    /// <summary>
    /// A topic of the start page's quick start, that a quick-start link opens (StartPageLink.Topic).
    /// </summary>
    internal class QuickStartTopic
    {
    }
}
